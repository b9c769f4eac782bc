using System.Text;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>Dispensation orders as assays write them.</summary>
    public static class DispOrder
    {
        /// <summary>
        /// The full dispensation order of a short one, in which n(XYZ) stands for XYZ n times: "A2(CT)G"
        /// gives "ACTCTG". An order without groups is returned as it is.
        /// </summary>
        /// <param name="shortDispOrder">The dispensation order with repeat groups.</param>
        /// <param name="numberOfDispensations">The length of the full order.</param>
        public static string ConvertDispOrder(string shortDispOrder, out int numberOfDispensations)
        {
            StringBuilder dispOrder = new StringBuilder();
            int repeats = 0;
            for (int i = 0; i < shortDispOrder.Length; i++)
            {
                char c = shortDispOrder[i];
                if (char.IsDigit(c))
                {
                    repeats = repeats * 10 + (c - '0');
                }
                else if (c == '(')
                {
                    int end = shortDispOrder.IndexOf(')', i);
                    string group = shortDispOrder.Substring(i + 1, end - i - 1);
                    for (int n = 0; n < repeats; n++)
                        dispOrder.Append(group);
                    repeats = 0;
                    i = end;
                }
                else
                {
                    dispOrder.Append(c);
                }
            }
            numberOfDispensations = dispOrder.Length;
            return dispOrder.ToString();
        }
    }
}
