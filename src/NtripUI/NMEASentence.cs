/*
 * Reads the leading tag of one NMEA-style text line and checks its checksum. The constructor looks
 * for "$GP", then "$GN", then "$GL". It takes the text between that three-character prefix and the
 * next comma as TypeID and calls NMEAIsValid. NMEAIsValid compares GetChecksum's XOR of the
 * sentence body with the hex digits after '*'. Lines that only have some other '$' tag get a
 * TypeID but no checksum test.
 */
using System;
using System.Globalization;

namespace NtripUI
{
    public class NMEASentence
    {
        public string TypeID;
        /// <summary>
        /// Index of the matched prefix: -1 when none of the three prefixes is found, which includes
        /// the plain '$' fallback, and -2 after a failed checksum.
        /// </summary>
        public int startpos;

        public NMEASentence(string data)
        {
            TypeID = "";

            int typeStart = data.IndexOf("$GP");
            if (typeStart == -1)
            {
                typeStart = data.IndexOf("$GN");
            }

            if (typeStart == -1)
            {
                typeStart = data.IndexOf("$GL");
            }

            startpos = typeStart;

            int typeEnd = 0;

            if (typeStart > -1)
            {
                typeEnd = data.IndexOf(",", typeStart);
                if (typeEnd > -1)
                    TypeID = data.Substring(typeStart + 3, typeEnd - typeStart - 3);

                if ((TypeID != "FGPS") && (NMEAIsValid(data) == false))
                {
                    startpos = -2;
                    TypeID = "";
                    return;
                }
            }
            else  //does not start with GP
            {
                typeStart = data.IndexOf("$");
                if (typeStart > -1)
                {
                    typeEnd = data.IndexOf(",", typeStart);
                    if (typeEnd > -1)
                        TypeID = data.Substring(typeStart + 1, typeEnd - typeStart - 1);
                }
            }

        }

        #region Checksum

        public static bool NMEAIsValid(string sentence)
        {
            bool valid = false;
            try
            {
                string calculatedchecksum = GetChecksum(sentence);
                int checksumex = sentence.IndexOf("*");
                // At least as many characters as the computed checksum must follow '*': for
                // "$AB*03" the star is at 3 and 3 + 2 = 5 < 6; the text comparison is
                // case-sensitive.
                if (checksumex > -1 && (checksumex + calculatedchecksum.Length) < sentence.Length)
                {
                    string receivedchecksum = sentence.Substring(sentence.IndexOf("*") + 1, calculatedchecksum.Length);
                    if (calculatedchecksum == receivedchecksum)
                        valid = true;
                }
            }
            catch (Exception)
            {
            }
            return valid;
        }

        public static string GetChecksum(string sentence)
        {
            string checksum = "";
            try
            {
                uint sum = 0;

                foreach (char c in sentence)
                {
                    // The sum starts at the '$', so text before the sentence is left out.
                    if (c == '$')
                    {
                        sum = 0;
                        continue;
                    }

                    if (c == '*')
                    {
                        break;
                    }

                    if (sum == 0)
                    {
                        sum = Convert.ToByte(c);
                    }
                    else
                    {
                        sum = sum ^ Convert.ToByte(c);
                    }
                }

                // Example: "$AB*" gives 0x41 XOR 0x42 = 0x03, written "03"; an XOR of byte values
                // stays at or below 0xFF, so X2 gives two digits.
                checksum = sum.ToString("X2", CultureInfo.InvariantCulture);

            }
            catch (Exception)
            {
            }
            return checksum;
        }

        #endregion
    }
}
