/*
 * Writes dates as invariant-culture text with milliseconds and no time zone, and reads such text
 * back.
 */
using System;
using System.Globalization;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>Converts dates to and from the text stored in run files.</summary>
    public static class StringDate
    {
        private const string Format = "yyyy-MM-ddTHH:mm:ss.fff";

        public static string ToString(DateTime date)
        {
            return date.ToString(Format, CultureInfo.InvariantCulture);
        }

        public static DateTime ToDate(string date)
        {
            // A null or empty date reads as DateTime.MinValue instead of throwing.
            if (string.IsNullOrEmpty(date)) return DateTime.MinValue;
            return DateTime.Parse(date, CultureInfo.InvariantCulture);
        }
    }
}
