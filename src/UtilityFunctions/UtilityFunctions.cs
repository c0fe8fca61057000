/*
 * Turns a byte count into text: either the exact number followed by a space, or the count scaled
 * by 1000, given a unit letter and shown with two, one or no decimals.
 */
namespace UtilityFunctions
{
    public static class UtilityFunctions
    {
        public static string GetSizeString(this ulong bytes, bool UseFullBytes)
        {
            if (UseFullBytes)
                return GetLargeSizeString(bytes);
            else
                return GetShortSizeString(bytes);
        }

        public static string GetLargeSizeString(ulong bytes)
        {
            return string.Format("{0} ", bytes);
        }

        public static string GetShortSizeString(ulong bytes)
        {
            double dBytes = bytes;
            string sBytes;
            string[] UnitOfMeasurement = { "", "k", "M", "G", "T" };
            int i;
            // Divides by 1000 until the value is under 1000 or the last unit is reached, so
            // 1,234,567 ends as 1.234567 with "M". Past "T" the value keeps growing, so 5e15 gives
            // 5000 T.
            for (i = 0; i < UnitOfMeasurement.Length - 1 && dBytes >= 1000; i++, dBytes /= 1000)
            { }
            // Decimals shrink as the value grows: 1.234567 gives "1.23 M", and 999 bytes gives
            // "999 " with an empty unit.
            if (dBytes < 10)
                sBytes = string.Format("{0:F2} {1}", dBytes, UnitOfMeasurement[i]);
            else if (dBytes < 100)
                sBytes = string.Format("{0:F1} {1}", dBytes, UnitOfMeasurement[i]);
            else
                sBytes = string.Format("{0} {1}", (int)dBytes, UnitOfMeasurement[i]);
            return sBytes;
        }
    }
}
