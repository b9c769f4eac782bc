using System;
using System.Xml;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>
    /// Arrays kept as text in run files: each value followed by ';', written in XML form so that the
    /// text reads the same in every culture. Null or empty text is an empty array.
    /// </summary>
    public static class ArrayAsString
    {
        public static string ToString(decimal[] values)
        {
            return Join(values, XmlConvert.ToString);
        }

        public static string ToString(double[] values)
        {
            return Join(values, XmlConvert.ToString);
        }

        public static string ToString(int[] values)
        {
            return Join(values, XmlConvert.ToString);
        }

        public static string ToString(bool[] values)
        {
            return Join(values, XmlConvert.ToString);
        }

        public static decimal[] ToDecimals(string text)
        {
            return Array.ConvertAll(Split(text), XmlConvert.ToDecimal);
        }

        public static double[] ToDoubles(string text)
        {
            return Array.ConvertAll(Split(text), XmlConvert.ToDouble);
        }

        public static int[] ToIntegers(string text)
        {
            return Array.ConvertAll(Split(text), XmlConvert.ToInt32);
        }

        public static bool[] ToBooleans(string text)
        {
            return Array.ConvertAll(Split(text), XmlConvert.ToBoolean);
        }

        private static string Join<T>(T[] values, Converter<T, string> toString)
        {
            return values == null ? string.Empty : string.Concat(Array.ConvertAll(values, value => toString(value) + ";"));
        }

        private static string[] Split(string text)
        {
            return (text ?? string.Empty).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
