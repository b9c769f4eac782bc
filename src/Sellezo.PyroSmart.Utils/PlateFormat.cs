/*
 * Converts between well numbers and names such as "B2" using a plate's row and column counts; any
 * format other than 24 wells gets 8 rows of 12.
 */
using System;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>Rows, columns and well names of a plate; wells are numbered from 0, row by row.</summary>
    public static class PlateFormat
    {
        public static int NrRows(PlateFormats format)
        {
            return format == PlateFormats.Format_24Wells ? 3 : 8;
        }

        public static int NrColumns(PlateFormats format)
        {
            return format == PlateFormats.Format_24Wells ? 8 : 12;
        }

        public static string WellName(PlateFormats format, int wellNr)
        {
            if (wellNr < 0 || wellNr >= NrRows(format) * NrColumns(format))
                throw new ArgumentOutOfRangeException("wellNr");
            // The quotient gives the row letter and the remainder the 1-based column: in the
            // 96-well format, 13 gives 'B' and 2, so "B2".
            return (char)('A' + wellNr / NrColumns(format)) + (wellNr % NrColumns(format) + 1).ToString();
        }

        public static int WellNumber(PlateFormats format, string wellName)
        {
            // Case and surrounding spaces don't matter: " b2" gives row 1 and column 1, so well
            // 1*12+1 = 13.
            string name = wellName.Trim().ToUpperInvariant();
            int row = name[0] - 'A';
            int column = int.Parse(name.Substring(1)) - 1;
            if (row < 0 || row >= NrRows(format) || column < 0 || column >= NrColumns(format))
                throw new ArgumentOutOfRangeException("wellName");
            return row * NrColumns(format) + column;
        }
    }
}
