/*
 * Describes how a CAN data payload is cut into a key followed by a sequence of values, and
 * extracts them as unsigned numbers. KeyData is the key length and KeyValueLengths holds the
 * lengths of the values after it, counted in bits in AsBit mode and in bytes otherwise.
 * GenerateKey and GenerateDataIndex work out a field's start and length and pass them to one of
 * three protected readers. KeyValueFormat prints a key as hex sized to match.
 */
using System;


namespace PCANToolbox
{
    public class ParseRequirements {

        public enum ParseType
        {
            AsBit, AsByteBigEndian, AsByteLittleEndian
        }

        public ParseType ParsedAs = ParseType.AsByteBigEndian;

        /// <summary>
        /// Key length, in bits or bytes depending on ParsedAs; 0 means no key, which GenerateKey
        /// rejects.
        /// </summary>
        public uint KeyData = 0x02;

        public int ValueLength => KeyValueLengths.Length;

        public uint[] KeyValueLengths = new uint[] { };


        public void SetKeyValues(uint[] value)
        {
            KeyValueLengths = value;
        }

        public string KeyValueFormat(UInt64 key)
        {
            if (ParsedAs == ParseType.AsBit)
            {
                // Two hex digits for each started byte. For example, KeyData 12 gives 4 digits (16
                // bits), so the key shifts left by 4 and 0xABC prints as ABC0, keeping the key's
                // top bit in the leftmost digit.
                uint size = (uint)Math.Ceiling(KeyData / 8.0) * 2;
                if (size == 0)
                    size = 2;

                // Shift the Key left so that the MSB is the key MSB (4 bits a hex digit)
                if (size * 4 > KeyData)
                    key = key << (((int)size * 4) - (int)KeyData);

                return key.ToString($"X{size}");
            }
            // In byte modes, two hex digits per key byte, e.g. KeyData 2 gives X4.
            return key.ToString($"X{KeyData * 2}");
        }

        public UInt64 GenerateKey(byte[] data)
        {
            if (KeyData == 0)
                throw new ArgumentException("Parse Requirements: No Key Data Available");
            if (data.Length == 0)
                throw new ArgumentException("Parse Requirements: Data Length (0) Invalid to parse key requirements.");

            try
            {
                // Both byte modes read the key with its first byte most significant.
                if (ParsedAs == ParseType.AsBit)
                    return ParseBits(data, 0, KeyData);
                else if (ParsedAs == ParseType.AsByteBigEndian || ParsedAs == ParseType.AsByteLittleEndian)
                    return ParseLittleEndianBytes(data, 0, KeyData);

                throw new ArgumentException("Parse Requirements: Invalid or No Parse Type Set! Cannot Compute");
            }
            catch(Exception e)
            {
                throw (e);
            }
        }

        public UInt64 GenerateDataIndex(int index, byte[] data)
        {
            if (index >= KeyValueLengths.Length)
                throw new ArgumentOutOfRangeException($"Parse Requirements: Data Index ({index}) Out of Range ({KeyValueLengths.Length})");

            if (data.Length == 0)
                throw new ArgumentException("Parse Requirements: Data Length (0) Invalid to parse key requirements.");

            // Values follow the key back to back, so a value's start is the key length plus all
            // earlier value lengths. For example, KeyData 2 with lengths {1, 2} puts value 1 at
            // offset 3 with length 2.
            uint start = KeyData;
            for (int i = 0; i < index; i++)
            {
                start += KeyValueLengths[i];
            }

            try
            {
                // # Parse as Bits #
                if (ParsedAs == ParseType.AsBit)
                    return ParseBits(data, start, KeyValueLengths[index]);
                // # Parse as Bytes Little Endian/Big Endian
                // ParseLittleEndianBytes leaves the first byte most significant, as big endian
                // reads; ParseBigEndianBytes puts it lowest, as little endian reads.
                if (ParsedAs == ParseType.AsByteBigEndian)
                    return ParseLittleEndianBytes(data, start, KeyValueLengths[index]);
                if (ParsedAs == ParseType.AsByteLittleEndian)
                    return ParseBigEndianBytes(data, start, KeyValueLengths[index]);

                throw new ArgumentException("Parse Requirements: Invalid or No Parse Type Set! Cannot Compute");
            }
            catch (Exception e)
            {
                throw (e);
            }
        }

        /// <summary>
        /// Bits are numbered from the most significant bit of byte 0 and read into the result high
        /// bit first. For example, data {0xA5} with start 0 and length 4 reads 1, 0, 1, 0 and
        /// returns 0xA.
        /// </summary>
        protected UInt64 ParseBits(byte[] data, UInt32 startIndex, UInt32 length)
        {
            UInt64 val = 0;

            // Checks that the whole field fits in the payload before any bit is read.
            if (data.Length * 8 < startIndex + length)
                throw new ArgumentOutOfRangeException($"Parse Requirements: Bits Cannot Parse Value, Length ({length}) is out side of the array ({data.Length * 8}) with start index ({startIndex})");


            for (UInt32 i = 0; i < length; i++)
            {
                UInt32 index = (startIndex + i) / 8;
                UInt32 shift = (startIndex + i) % 8;

                if (index >= data.Length)
                    throw new ArgumentOutOfRangeException($"Parse Requirements: Bits Cannot Parse Value, End Index ({index}) out of range ({data.Length})");

                byte temp = (byte)(data[index] >> (7 - (int)shift));

                val <<= 1;
                val |= (UInt64)(temp & 0x01);
            }

            return val;
        }

        /// <summary>
        /// Each byte is shifted by 8 times its position, so the first byte ends up lowest: {0x12,
        /// 0x34} gives 0x3412.
        /// </summary>
        protected UInt64 ParseBigEndianBytes(byte[] data, UInt32 startIndex, UInt32 length)
        {
            UInt64 val = 0;

            if (data.Length < startIndex + length)
                throw new ArgumentOutOfRangeException($"Parse Requirements: Big Endian Cannot Parse Value, Length ({length}) is out side of the array ({data.Length}) with start index ({startIndex})");

            for (UInt32 i = 0; i < length; i++)
            {
                if ((startIndex + i) >= data.Length)
                    throw new ArgumentOutOfRangeException($"Parse Requirements: Big Endian Cannot Parse Value, End Index ({startIndex + i}) out of range ({data.Length})");


                val |= ((UInt64)data[startIndex + i]) << (8 * ((int)i));
            }

            return val;
        }

        /// <summary>
        /// Each new byte is shifted in at the bottom, so the first byte ends up highest: {0x12,
        /// 0x34} gives 0x1234.
        /// </summary>
        protected UInt64 ParseLittleEndianBytes(byte[] data, UInt32 startIndex, UInt32 length)
        {
            UInt64 val = 0;

            if (data.Length < startIndex + length)
                throw new ArgumentOutOfRangeException($"Parse Requirements: Little Endian Cannot Parse Value, Length ({length}) is out side of the array ({data.Length}) with start index ({startIndex})");

            for (UInt32 i = 0; i < length; i++)
            {
                if ((startIndex + i) >= data.Length)
                    throw new ArgumentOutOfRangeException($"Parse Requirements: Little Endian Cannot Parse Value, End Index ({startIndex + i}) out of range ({data.Length})");
                
                val <<= 8;
                val |= data[startIndex + i];
            }

            return val;
        }
    }
}
