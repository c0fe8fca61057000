// Part of the NTRIP caster stand-in (stubs/CasterStandIn): builds the RTCM 3 frames it streams.
using System;
using System.Linq;
using System.Text;

namespace CasterStandIn
{
    /// <summary>
    /// RTCM 3 frames: 0xD3, 6 reserved zero bits and a 10-bit payload length, the payload, then the
    /// CRC-24Q of header and payload (3 bytes, most significant first).
    /// </summary>
    static class RtcmFrames
    {
        /// <summary>
        /// 1005 (stationary reference station ARP) or, with an antenna height, 1006. ECEF in metres.
        /// </summary>
        public static byte[] StationArp(int stationId, double x, double y, double z, double? antennaHeight)
        {
            byte[] payload = new byte[antennaHeight.HasValue ? 21 : 19];
            int pos = 0;
            PutBits(payload, ref pos, 12, antennaHeight.HasValue ? 1006 : 1005);
            PutBits(payload, ref pos, 12, stationId);
            PutBits(payload, ref pos, 6, 0);      // ITRF realization year
            PutBits(payload, ref pos, 1, 1);      // GPS
            PutBits(payload, ref pos, 1, 0);      // GLONASS
            PutBits(payload, ref pos, 1, 0);      // Galileo
            PutBits(payload, ref pos, 1, 0);      // reference station, not physical
            PutBits(payload, ref pos, 38, (long)Math.Round(x * 10000));
            PutBits(payload, ref pos, 1, 0);      // single receiver oscillator
            PutBits(payload, ref pos, 1, 0);      // reserved
            PutBits(payload, ref pos, 38, (long)Math.Round(y * 10000));
            PutBits(payload, ref pos, 2, 0);      // quarter cycle indicator
            PutBits(payload, ref pos, 38, (long)Math.Round(z * 10000));
            if (antennaHeight.HasValue)
            {
                PutBits(payload, ref pos, 16, (long)Math.Round(antennaHeight.Value * 10000));
            }
            return Frame(payload);
        }

        /// <summary>
        /// 1029 (Unicode text string) stamped with the given UTC time.
        /// </summary>
        public static byte[] Text(int stationId, DateTime utc, string text)
        {
            byte[] utf8 = Encoding.UTF8.GetBytes(text);
            byte[] payload = new byte[9 + utf8.Length];
            int pos = 0;
            PutBits(payload, ref pos, 12, 1029);
            PutBits(payload, ref pos, 12, stationId);
            PutBits(payload, ref pos, 16, (utc.Date - new DateTime(1858, 11, 17)).Days);
            PutBits(payload, ref pos, 17, (long)utc.TimeOfDay.TotalSeconds);
            PutBits(payload, ref pos, 7, text.Count(c => !char.IsLowSurrogate(c)));
            PutBits(payload, ref pos, 8, utf8.Length);
            Array.Copy(utf8, 0, payload, 9, utf8.Length);
            return Frame(payload);
        }

        public static byte[] Frame(byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 6];
            frame[0] = 0xD3;
            frame[1] = (byte)((payload.Length >> 8) & 0x03);
            frame[2] = (byte)payload.Length;
            Array.Copy(payload, 0, frame, 3, payload.Length);
            uint crc = Crc24Q(frame, payload.Length + 3);
            frame[payload.Length + 3] = (byte)(crc >> 16);
            frame[payload.Length + 4] = (byte)(crc >> 8);
            frame[payload.Length + 5] = (byte)crc;
            return frame;
        }

        /// <summary>
        /// CRC-24Q, polynomial 0x1864CFB, initial value 0, bit by bit.
        /// </summary>
        public static uint Crc24Q(byte[] data, int count)
        {
            uint crc = 0;
            for (int i = 0; i < count; i++)
            {
                crc ^= (uint)data[i] << 16;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc <<= 1;
                    if ((crc & 0x1000000) != 0)
                    {
                        crc ^= 0x1864CFB;
                    }
                }
            }
            return crc & 0xFFFFFF;
        }

        /// <summary>
        /// Writes the low <paramref name="length"/> bits of value, most significant first (two's
        /// complement for negative values).
        /// </summary>
        static void PutBits(byte[] buffer, ref int pos, int length, long value)
        {
            for (int i = length - 1; i >= 0; i--, pos++)
            {
                if (((value >> i) & 1) != 0)
                {
                    buffer[pos / 8] |= (byte)(0x80 >> (pos % 8));
                }
            }
        }
    }
}
