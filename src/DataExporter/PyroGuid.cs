/*
 * Wraps a System.Guid and converts it to and from a 32-character hex string with no dashes. The
 * string constructor checks the text, then parses it two characters at a time into 16 bytes for
 * the Guid byte-array constructor. ToString walks ToByteArray in that same order, so a string read
 * in comes back out unchanged apart from letter case. The equality operators compare the wrapped
 * values through their standard string form.
 */
using System;

namespace DataExporter
{
    public class PyroGuid
    {
        private Guid memberGuid;

        public PyroGuid()
        {
            memberGuid = new Guid("00000000-0000-0000-0000-000000000000");
        }

        public PyroGuid(Guid guid)
        {
            memberGuid = guid;
        }

        /// <summary>
        /// Only length and dashes are checked, so any other non-hex character passes validation and
        /// then makes Convert.ToByte throw FormatException.
        /// </summary>
        public PyroGuid(string oracleHexString)
        {
            if (!ValidateOracleFormat(oracleHexString))
                throw new ArgumentOutOfRangeException("The format of the string isn't a valid oracle guid format");

            memberGuid = oracleStringToGuid(oracleHexString);
        }

        public Guid guid
        {
            get { return memberGuid; }
            set { memberGuid = value; }
        }

        public static PyroGuid NewGuid()
        {
            var g = new PyroGuid();
            g.memberGuid = System.Guid.NewGuid();
            return g;
        }

        public override string ToString()
        {
            String stringGuid = "";
            foreach (Byte b in this.memberGuid.ToByteArray())
            {
                string s = Convert.ToString(b, 16);

                // Convert.ToString drops leading zeros, so byte 0x0A gives "a", padding makes it
                // "0a" and the final ToUpper makes it "0A"; every byte yields exactly two
                // characters, 32 in total.
                stringGuid = stringGuid + s.PadLeft(2, '0');
            }

            return stringGuid.ToUpper();
        }

        public static bool operator == (PyroGuid obj1, PyroGuid obj2)
        {
            if (obj1.guid.ToString() == obj2.guid.ToString())
                return true;
            return false;
        }

        public static bool operator != (PyroGuid obj1, PyroGuid obj2)
        {
            if (obj1.guid.ToString() != obj2.guid.ToString())
                return true;
            return false;
        }

        public byte[] ToByteArray()
        {
            return memberGuid.ToByteArray();
        }

        private bool ValidateOracleFormat(string oracleHexString)
        {
            if (oracleHexString.Length != 32)
                return false;

            if (oracleHexString.IndexOf('-') != -1)
                return false;

            return true;
        }

        private Guid oracleStringToGuid(string oracleHexString)
        {
            if (oracleHexString.Length < 32)
                throw new ArgumentOutOfRangeException("Invalid hex-string, to short");

            byte[] guidData = new byte[16];
            int currentPos = 0;

            for (int lp = 0; lp < 32; lp = lp + 2)
            {
                // lp steps 0, 2 … 30, so character pair k becomes byte k in ToByteArray order;
                // "0A" at positions 2–3 sets guidData[1] to 10.
                String tmp = oracleHexString.Substring(lp, 2);
                guidData[currentPos++] = Convert.ToByte(tmp, 16);
            }

            return new Guid(guidData);
        }
    }
}
