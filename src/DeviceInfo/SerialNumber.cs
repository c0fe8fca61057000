/*
 * Decodes a 16-character serial written in a 32-letter alphabet into a product, a manufacture time
 * and a small unit id. Each field is read by GetLetterValue from a short substring, which packs
 * the characters at five bits apiece and keeps a bit range of the result. Neighbouring fields
 * share characters, and the product is looked up through Product.GrabProduct.
 */
using DeviceInfo;
using System;
using System.Collections.Generic;

namespace DeviceInfo
{
    public class SerialNumber
    {
        public Product SerialProductNumber;
        private DateTime DOB;
        private int UID;
        private string SN;

        public int ProductID {
            get
            {
                if(SerialProductNumber == null)
                {
                    return -1;
                }
                return SerialProductNumber.ProductId;
            }
        }

        public string ProductName
        {
            get
            {
                // "Unknown" when the serial number did not map to a product.
                return SerialProductNumber?.DisplayName ?? "Unknown";
            }
        }

        /// <summary>
        /// A character's index is its five-bit value; a character not in the table gives IndexOf
        /// -1, and -1 &amp; 0xFF adds 255.
        /// </summary>
        private static List<char> _encodingTable = new List<char> { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '2', '3', '4', '5', '6', '7' };

        public SerialNumber(string sn)
        {
            // The trimmed serial must be at least 16 characters long, or a Substring call below
            // throws ArgumentOutOfRangeException.
            sn = sn.Trim();
            SN = sn;
            if (sn == "7777777777777777")
            {
                SerialProductNumber = Product.GrabProduct(-1);
                DOB = DateTime.MinValue;
                UID = 0;
                return;
            }

            // Parsing Bit Mask
            int productBits = (int)GetLetterValue(sn.Substring(0,2), 1, 9);
            // SerialProductNumber stays null when no product has the decoded id, and ProductID
            // then reports -1.
            SerialProductNumber = Product.GrabProduct(productBits);

            // Year comes from characters 10–11, day of year from 11–12 and minute of day from
            // 13–15, giving ranges 0–63, 0–511 and 0–2047.
            int ValidFromYear = (int)GetLetterValue(sn.Substring(10, 2), 4, 6);
            int ValidFromDay = (int)GetLetterValue(sn.Substring(11, 2), 0, 9);
            int ValidFromMin = (int)GetLetterValue(sn.Substring(13, 3), 4, 11);

            DOB = SetDOB(ValidFromYear, ValidFromDay, ValidFromMin);
            // The last character's low four bits give a unit id from 0 to 15.
            UID = (int)GetLetterValue(sn.Substring(15, 1), 0, 4);
        }

        /// <summary>
        /// Example: 'BA' gives (1 &lt;&lt; 5) + 0 = 32; offset 1 gives 16, and a 9-bit mask keeps
        /// 16. Empty input, or more than the six letters that fit in 30 bits, returns 0.
        /// </summary>
        private static uint GetLetterValue(string letters, int offset, int bits)
        {
            if (letters.Length > 6 || letters.Length < 1)
                return 0;

            // pushes everything to the left so our decode bits are on the top
            uint value = 0;

            for (int n = 0; n < letters.Length; n++)
            {
                value <<= 5;
                value += (uint)(_encodingTable.IndexOf(letters[n]) & 0xFF);
            }

            // shift right offset bits
            value >>= offset;
                // bit mask the bottom bits
            value &= (uint)(Math.Pow(2, bits) - 1);

            return value;
        }

        public SerialNumber(int na)
        {
            SN = "Unknown";
            SerialProductNumber = Product.GrabProduct(-1);
            DOB = DateTime.MinValue;
            UID = na;
        }

        public string GetDOB()
        {
            return DOB.ToString("MMMM dd, yyyy - hh:mm tt");
        }

        public string GetId()
        {
            return UID.ToString();
        }

        public string GetSN()
        {
            return SN;
        }

        private static DateTime SetDOB(int year, int dayOfYear, int minutesOfDay)
        {
            DateTime result = default(DateTime);
            // Starting at 01/01/0001, AddYears counts from year 1, so adding 2020+year years makes
            // year 0 fall in 2021.
            result = result.AddYears(2020 + year);
            result = result.AddDays(dayOfYear);
            result = result.AddMinutes(minutesOfDay);
            return result;
        }

    }
}
