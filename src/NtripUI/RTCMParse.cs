/*
 * Parses NTRIP sourcetable rows and RTCM 3 byte streams into display values. MountPoint turns one
 * split sourcetable row into named string fields, spelling out a few coded values, and sorts by
 * name. RTCMParse.ParseRTCM scans a buffer for frames that begin with 0xD3 and checks each frame's
 * CRC-24Q using the lookup table. For each frame that passes it returns an RTCM_Message, with
 * decoded text for types 1029, 1005 and 1006, and it also hands every complete frame to
 * NewRTCMMessage. RTCM_Message builds a readable name from the type number, and RTCM_Counts wraps
 * a message with a tally; both compare equal by message type, so a caller can merge frames of one
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NtripUI
{
    /// <summary>
    /// One sourcetable entry held as display strings; the constructor sets every property, and
    /// sorting looks only at Name.
    /// </summary>
    class MountPoint : IComparable
    {
        /// <summary>
        /// Positions of each field in the array given to the constructor. Position 0 is never read,
        /// and BitRate_Index is the largest index, which the constructor's length check relies on.
        /// </summary>
        public const int Name_Index = 1;
        public const int Source_Index = 2;
        public const int Format_Index = 3;
        public const int FormatDetails_Index = 4;
        public const int Carrier_Index = 5;
        public const int NavSystem_Index = 6;
        public const int Network_Index = 7;
        public const int Country_Index = 8;
        public const int Latitude_Index = 9;
        public const int Longitude_Index = 10;
        public const int NMEA_Index = 11;
        public const int Solution_Index = 12;
        public const int Generator_Index = 13;
        public const int Encryption_Index = 14;
        public const int Authentication_Index = 15;
        public const int Fees_Index = 16;
        public const int BitRate_Index = 17;

        public string Name { get; set; }
        public string Source { get; set; }
        public string Format { get; set; }
        public string FormatDetails { get; set; }
        public string Carrier { get; set; }
        public string NavSystem { get; set; }
        public string Network { get; set; }
        public string Country { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }

        public string NMEA { get; set; }
        public string Solution { get; set; }
        public string Generator { get; set; }
        public string Encryption { get; set; }
        public string Authentication { get; set; }
        public string Fees { get; set; }
        public string BitRate { get; set; }

        /// <summary>
        /// Needs at least 18 entries, because index 17 is the highest read: an array of 17 throws
        /// ArgumentException and one of 18 passes. Entries past index 17 are ignored.
        /// </summary>
        public MountPoint(string[] mountStr)
        {
            if(mountStr.Length <= BitRate_Index)
            {
                throw new ArgumentException("Cannot Create MountPoint input data too short.");
            }

            Name = mountStr[Name_Index];
            Source = mountStr[Source_Index];
            Format = mountStr[Format_Index];
            FormatDetails = mountStr[FormatDetails_Index];
            Carrier = mountStr[Carrier_Index];
            NavSystem = mountStr[NavSystem_Index];
            Network = mountStr[Network_Index];
            Country = mountStr[Country_Index];
            Latitude = mountStr[Latitude_Index];
            Longitude = mountStr[Longitude_Index];
            NMEA = mountStr[NMEA_Index];
            // "0" becomes "Single Base" and "1" becomes "Network"; any other text, such as "2", is
            // kept exactly as given.
            switch (mountStr[Solution_Index])
            {
                case "0":
                    Solution = "Single Base";
                    break;
                case "1":
                    Solution = "Network";
                    break;
                default:
                    Solution = mountStr[Solution_Index];
                    break;
            }
            Generator = mountStr[Generator_Index];
            Encryption = mountStr[Encryption_Index];
            // Matching is case-sensitive, so "B" becomes "Basic" but "b" is stored unchanged.
            switch (mountStr[Authentication_Index])
            {
                case "N":
                    Authentication = "None";
                    break;
                case "B":
                    Authentication = "Basic";
                    break;
                case "D":
                    Authentication = "Digest";
                    break;
                default:
                    Authentication = mountStr[Authentication_Index];
                    break;
            }
            BitRate = mountStr[BitRate_Index];
            // "Y" and "N" are spelled out; any other value ends up stored as the raw field text.
            switch (mountStr[Fees_Index])
            {
                case "Y":
                    Fees = "Yes";
                    break;
                case "N":
                    Fees = "No";
                    break;
                default:
                    Fees = "Error";
                    Fees = mountStr[Fees_Index];
                    break;
            }

        }


        /// <summary>
        /// Orders by Name using string.CompareTo. Passing null or any object that isn't a
        /// MountPoint throws ArgumentException, so a collection mixing types cannot be sorted with
        /// it.
        /// </summary>
        public Int32 CompareTo(Object obj)
        {
            MountPoint other = obj as MountPoint;
            if (other == null)
            {
                throw new System.ArgumentException("Error Cannot compare Mount point to obj");
            }
            return this.Name.CompareTo(other.Name);
        }
    }

    /// <summary>
    /// Pairs a parsed message with a tally that starts at 1 for the first frame of that type.
    /// </summary>
    class RTCM_Counts
    {
        public RTCM_Message rtcmMessage;
        public int count;

        public int MessageId
        {
            get { return rtcmMessage.MessageId; }
        }

        /// <summary>
        /// Reads and writes go through to the wrapped RTCM_Message, so setting Message here changes
        /// that shared object.
        /// </summary>
        public string Message
        {
            get { return rtcmMessage.Message; }
            set { rtcmMessage.Message = value; }
        }

        /// <summary>
        /// Copied once in the constructor; later changes to rtcmMessage.Length do not show up here.
        /// </summary>
        public int Length;

        public RTCM_Counts(RTCM_Message msg)
        {
            rtcmMessage = msg;
            count = 1;
            Length = rtcmMessage.Length;
        }

        /// <summary>
        /// Every instance returns the same hash, which stays consistent with Equals by message
        /// type, but places all entries in one bucket of a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return 111;
        }

        /// <summary>
        /// Equal when the wrapped messages have the same MessageId; count, Length and message text
        /// are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            RTCM_Counts other = obj as RTCM_Counts;
            if (other == null)
            {
                return false;
            }

            return (this.rtcmMessage.Equals(other.rtcmMessage));
        }
    }

    /// <summary>
    /// One parsed frame: its type number, optional decoded text, and the size of the whole frame in
    /// bytes.
    /// </summary>
    class RTCM_Message
    {
        public int MessageId;
        public string Message;
        public int Length;

        public string IdName
        {
            get { return ConvertId(MessageId); }
        }

        /// <summary>
        /// Compares MessageId only, so two frames of the same type with different text or length
        /// are equal. List lookups such as Contains or IndexOf can therefore find an existing entry
        /// by type.
        /// </summary>
        public override bool Equals(object obj)
        {
            RTCM_Message other = obj as RTCM_Message;
            if (other == null)
            {
                return false;
            }

            return (MessageId.Equals(other.MessageId));
        }

        public override int GetHashCode()
        {
            return 102;
        }

        /// <summary>
        /// length is the payload length; adding 6 counts the 3 header bytes and the 3 CRC bytes, so
        /// a 19-byte payload gives Length 25.
        /// </summary>
        public RTCM_Message(int id, string message, int length)
        {
            MessageId = id;
            Message = message;
            Length = length + 6;
        }

        /// <summary>
        /// Used for types with no decoded content; Message is the empty string.
        /// </summary>
        public RTCM_Message(int id, int len) : this(id, "", len)
        {
        }

        /// <summary>
        /// Fixed names are checked first, then number ranges, then a name built from Owner and
        /// Type. For example 4050 gives "Compressed Message", 42 gives "Experimental Message", and
        /// 1077 gives "GPS RTK (High Res)". For 1009, Owner returns empty because the number is out
        /// of range, so the result is "Unknown".
        /// </summary>
        public string ConvertId(int id)
        {
            switch (id)
            {
                case 1004:
                    return "E L1/L2 GPS";
                case 1005:
                    return "Station";
                case 1006:
                    return "Station w Antenna";
                case 1007:
                case 1008:
                    return "Antenna Descriptor";
                case 1012:
                    return "E L1/L2 GLONASS";
                case 1013:
                    return "System Param";
                case 1017:
                    return "Correction Differences";
                case 1019:
                    return "GPS Broadcast";
                case 1020:
                    return "GLONASS Broadcast";
                case 1029:
                    return "Info";
                case 1033:
                    return "Rec/Ant Descriptor";
                case 1045:
                    return "Galileo Broadcast";
                case 1230:
                    return "GLONASS L1/L2 Bias";
                default:
                    if (id >= 4001 && id <= 4095)
                    {
                        return "Compressed Message";
                    }
                    else if (id < 100)
                    {
                        return "Experimental Message";
                    }
                    else
                    {
                        string type = Type(id);
                        string owner = Owner(id);
                        if ("".Equals(type) || "".Equals(owner))
                        {
                            return "Unknown";
                        }
                        return owner + " " + type;
                    }
            }
        }

        /// <summary>
        /// Chooses by the last decimal digit: 1 gives DNGSS, 2 to 5 give RTK, and 6 or 7 give RTK
        /// (High Res). Digits 0, 8 and 9, and any negative id, give the empty string, which
        /// ConvertId reports as Unknown.
        /// </summary>
        public string Type(int id)
        {
            switch (id % 10)
            {
                case 1:
                    return "DNGSS";
                case 2:
                case 3:
                case 4:
                case 5:
                    return "RTK";
                case 6:
                case 7:
                    return "RTK (High Res)";
                default:
                    return "";

            }
        }


        /// <summary>
        /// Accepts only 1071 to 1127. It subtracts 1000 and uses the tens: 1101 becomes 101, and
        /// 101 / 10 = 10 gives SBAS; 1127 becomes 127, giving 12 and BeiDou.
        /// </summary>
        public string Owner(int id)
        {
            if (id < 1071 || id > 1127)
            {
                return "";
            }
            id -= 1000;
            switch (id / 10)
            {
                case 7:
                    return "GPS";
                case 8:
                    return "GLONASS";
                case 9:
                    return "Galileo";
                case 10:
                    return "SBAS";
                case 11:
                    return "QZSS";
                case 12:
                    return "BeiDou";
                default:
                    return "";
            }
        }

    }

    class RTCMParse
    {
        /// <summary>
        /// Called once for every complete frame, whether or not its CRC matched, with the whole
        /// frame from 0xD3 to its CRC. The second argument is the payload length.
        /// </summary>
        public static Action<byte[], int> NewRTCMMessage = null;

        // table of CRC-24Q's of 8-bit messages, ready to be used as in crc24_table(8-bit message)
        static uint[] crc24q_lookup =
        {
        0, 25578747, 42652941, 51157494, 76801761, 85305882, 102314988, 127893271, 144802105, 153603522, 170611764, 195893455, 204629976, 229911331, 246985429, 255786542,
        281366153, 289604210, 307207044, 331995007, 341223528, 366011539, 383548773, 391786910, 409259952, 434275147, 451812029, 459822662, 485960017, 493970858, 511573084, 536588455,
        537711081, 562732306, 579208420, 587221023, 614414088, 622427123, 638968325, 663990014, 682447056, 690691115, 707233245, 732023078, 742307377, 767097546, 783573820, 791818183,
        818519904, 827315099, 843270765, 868550294, 878344577, 903624058, 919645324, 928440439, 946347609, 971920034, 987941716, 996444079, 1023146168, 1031648323, 1047604661, 1073176910,
        1075422162, 1101000489, 1116960479, 1125464612, 1149912371, 1158416840, 1174442046, 1200020677, 1220027115, 1228828176, 1244854246, 1270135581, 1277936650, 1303218417, 1319178503, 1327980028,
        1356655963, 1364894112, 1381382230, 1406170285, 1414466490, 1439254337, 1455808183, 1464046156, 1484614754, 1509630105, 1526184303, 1534195092, 1559136899, 1567147640, 1583636366, 1608651637,
        1612018235, 1637039808, 1654630198, 1662643149, 1686541530, 1694554145, 1712079319, 1737100588, 1756689154, 1764933625, 1782457871, 1807248116, 1814500835, 1839290648, 1856880878, 1865124885,
        1892695218, 1901490249, 1918560703, 1943840068, 1950603859, 1975883432, 1992888158, 2001683365, 2020720011, 2046292336, 2063296646, 2071798909, 2095209322, 2103711633, 2120781415, 2146353820,
        2150844324, 2176125791, 2193199785, 2202000978, 2225119557, 2233920958, 2250929224, 2276210867, 2291320477, 2299824742, 2316833680, 2342412139, 2348884092, 2374462599, 2391537009, 2400041354,
        2432043309, 2440054230, 2457656352, 2482671835, 2489708492, 2514723639, 2532260545, 2540271162, 2555873300, 2580661487, 2598198553, 2606436834, 2630119157, 2638357006, 2655960056, 2680747779,
        2688521805, 2713311926, 2729788224, 2738032571, 2762764460, 2771008599, 2787550625, 2812340570, 2828932980, 2836945807, 2853487225, 2878508674, 2886594965, 2911616366, 2928092312, 2936105059,
        2969229508, 2977731647, 2993688009, 3019260210, 3026796069, 3052368606, 3068390184, 3076892627, 3092994557, 3118273798, 3134295280, 3143090187, 3167272732, 3176068071, 3192023569, 3217303274,
        3224036470, 3249318029, 3265278331, 3274079616, 3300459159, 3309260396, 3325286298, 3350567777, 3364578639, 3373083060, 3389108290, 3414686905, 3424158638, 3449737045, 3465696931, 3474201176,
        3505367807, 3513378308, 3529867250, 3554882313, 3564915742, 3589931237, 3606485267, 3614496232, 3629001670, 3653789501, 3670343371, 3678581296, 3705523495, 3713761756, 3730249770, 3755037905,
        3760600479, 3785390436, 3802980498, 3811224681, 3837121406, 3845365637, 3862890099, 3887680136, 3901207718, 3909220445, 3926745515, 3951766864, 3960754759, 3985776316, 4003366730, 4011379633,
        4041440022, 4049942509, 4067012123, 4092584672, 4101021175, 4126593292, 4143597818, 4152099841, 4165138991, 4190418644, 4207423266, 4216218585, 4241562830, 4250357813, 4267428291, 4292707640
        };

        /*
         * Computes the CRC-24Q checksum of BYTES[0..BYTELEN-1].
         * (CRC24Q = x^24+x^23+x^18+x^17+x^14+x^11+x^10+x^7+x^6+x^5+x^4+x^3+x+1)
         */

        static int CRC24Q_Table(Byte[] bytes, int length)
        {

            // crc is a long and is not masked inside the loop, so bits above 24 pile up and shift
            // out the top. The lookup reads only bits 16 to 23 and the final mask keeps bits 0 to
            // 23, so those upper bits never reach the result.
            long crc = 0;
            for (Int32 i = 0; i < length; i++)
            {
                // The top byte of the 24-bit register, XORed with the next input byte, picks a
                // table entry. The register is then shifted left one byte and XORed with that
                // entry, so bytes are taken in order, most significant bit first.
                crc = ((crc << 8) ^ crc24q_lookup[(bytes[i] ^ (crc >> 16)) & 255]);
            }

            // The value fits in 24 bits, so casting it to int always gives a non-negative number.
            return (int)(crc &= 0xFFFFFF);
        }

        static int[] msgCounter = new int[N_MSG_TYPES];
        static int[] msgTypeCodes = new int[N_MSG_TYPES];
        const Int32 N_MSG_TYPES = 20;
        const Int32 MSG_COUNT_INTERVAL = 10000;

        /// <summary>
        /// Decodes a 38-bit two's-complement field spread over five bytes. The low 6 bits of the
        /// first byte are the top bits, with bit 0x20 as the sign, and the next four bytes hold the
        /// lower 32 bits.
        /// </summary>
        private static long ParseECEF(UInt32 msgData0, UInt32 msgData1,  UInt32 msgData2, UInt32 msgData3, UInt32 msgData4)
        {

            bool isSignNeg = (msgData0 & 0x20) == 0x20;
            // For a negative value, OR with 0xFFFFFFC0 sets every bit above the 6 field bits, so
            // the 64-bit result keeps its sign; a first byte of 0x3F with the other four bytes at
            // 0xFF gives -1.
            UInt32 msb4 = isSignNeg ? 0xFFFFFFC0 | (msgData0 & 0x3F) : (msgData0 & 0x3F);
            UInt32 lower32 = (msgData1 << 24) + (msgData2 << 16) + (msgData3 << 8) + msgData4;

            // Puts the extended upper word above the lower 32 bits; the cast from ulong to long
            // reads those bits as a signed value.
            long higher36 = (long)(((ulong)msb4 << 32) + lower32);

            // Adds 49 in the direction of the sign, then divides by 100, which truncates toward
            // zero: 123451 gives 1235, 123450 gives 1234, and -123451 gives -1235. RTCM ECEF
            // fields count 0.0001 m, so the result is in centimetres.
            long higher36Add = higher36 + 49*(isSignNeg ? (-1) : (+1));
            return higher36Add/100;
        }

        /// <summary>
        /// Looks at buff[0..count-1] only. Parser state is local to the call, so a frame cut off at
        /// the end of the buffer is dropped and never reaches the callback.
        /// </summary>
        public static List<RTCM_Message> ParseRTCM(Byte[] buff, int count)
        {

            // Gets one entry per CRC-passing frame, in stream order, so the same message type can
            // appear many times.
            List<RTCM_Message> msgIdCounters = new List<RTCM_Message>();

            int maxNumMsgs = 0;
            int messageTypeId = -1;

            Boolean foundStart = false;
            Boolean foundLength = false;

            // The 10-bit length limits a frame to 3 + 1023 + 3 = 1029 bytes, which fits in 2048.
            Byte[] outputArr = new Byte[2048];


            int j = 0;
            int payload_length = 0;
            int current_payload_length = 0;

            // A count of zero or less returns an empty list without reading buff or calling
            // NewRTCMMessage.
            if (count <= 0)
            {
                return msgIdCounters;
            }

            for (j = 0; j < count; j++)
            {
            Byte ch = buff[j];


            /* idle state for expecting 211 */
            if ((ch == Convert.ToByte(211)) && !foundStart)   //0xD3 = 211
            {
                foundStart = true;
                foundLength = false;
                current_payload_length = 0;
            }

            /* Found a 211 or currently building in hex */
            if (foundStart)
            {
                /* Save the position of the byte, continue building */
                outputArr[current_payload_length] = ch;
                // Counts bytes of the whole frame so far, preamble included, not just the payload.
                current_payload_length++;

                /* Make sure we aren't about to go over the buffer length */
                if (current_payload_length > outputArr.Length)
                {
                    return msgIdCounters;
                }

                /* parse out the length of the payload so we know where it ends */
                if (current_payload_length >= 3)
                {
                    // The length is read once per frame, as soon as the three header bytes are in.
                    if (!foundLength)
                    {
                        /* bytes 2 and 3 contain the length */
                        payload_length = ((outputArr[1] & 3) << 8) + outputArr[2];
                        foundLength = true;
                    }

                    /* Once we have chomped past the position of the CRC they sent,
                    we know we got an entire message */
                    if (current_payload_length >= payload_length + 6)
                    {
                        // The CRC covers the preamble, the header and the payload, which is every
                        // byte except the last three.
                        int crcCalculated = CRC24Q_Table(outputArr, current_payload_length - 3);

                        // The frame's CRC is stored big-endian in its last three bytes.
                        UInt32 crcFromMsg = (UInt32)(outputArr[current_payload_length - 1] + (outputArr[current_payload_length - 2] << 8) + (outputArr[current_payload_length - 3] << 16));
                        bool crcPassed;

                        if (crcFromMsg == crcCalculated)
                        {
                            crcPassed = true;
                        }
                        else
                        {
                            crcPassed = false;
                        }

                        if (crcPassed)
                        {
                            //crc matched
                            //credit msg type:
                            if (maxNumMsgs < 8)
                            {
                                maxNumMsgs++;
                            }

                            //store msg code:
                            messageTypeId = (outputArr[3] << 4);
                            messageTypeId += (outputArr[4] & 0xF0) >> 4;

                            // Find IDs that are contained in that message
                            if (1029 == messageTypeId)
                            {
                                string message = "";
                                // The message starts at byte 12 and ends just before the CRC
                                for (int i = 12; i < (payload_length + 3); i++)
                                {
                                    message += ((Char)outputArr[i]).ToString();
                                }
                                msgIdCounters.Add(new RTCM_Message(messageTypeId, message, payload_length));
                            }
                            else if (messageTypeId == 1005 || messageTypeId == 1006)
                            {
                                // ref = https://www.use-snip.com/kb/knowledge-base/rtk-rover-and-base-minimal-installation-tutorial-with-snip-7/
                                uint referenceStationId = (uint)((outputArr[4] & 0x0F) << 8) + (uint)outputArr[5];

                                // X, Y and Z are each 38 bits, starting in the low 6 bits of bytes
                                // 7, 12 and 17. The top two bits of those bytes belong to the flag
                                // fields before them, and ParseECEF masks them out.
                                long x_ecef = ParseECEF(outputArr[7], outputArr[8], outputArr[9], outputArr[10], outputArr[11]);
                                long y_ecef = ParseECEF(outputArr[12], outputArr[13], outputArr[14], outputArr[15], outputArr[16]);
                                long z_ecef = ParseECEF(outputArr[17], outputArr[18], outputArr[19], outputArr[20], outputArr[21]);

                                long h_ant = 0;
                                if (messageTypeId == 1006)
                                {
                                    // The antenna height field of 1006 is 16 bits in bytes 22 and
                                    // 23, in units of 0.0001 m. The /10 in the format below turns
                                    // it into whole millimetres, so it stays 0 for 1005.
                                    h_ant = (((long)outputArr[22] << 8) + ((long)outputArr[23]));
                                }

                                string message = string.Format("ID:{0}, X:{1} cm, Y:{2} cm, Z:{3} cm h:{4} mm", referenceStationId, x_ecef, y_ecef, z_ecef, h_ant/10);

                                msgIdCounters.Add(new RTCM_Message(messageTypeId, message, payload_length));

                            }
                            else
                            {
                                // Other types get an empty Message; Length is still the full frame
                                // size.
                                msgIdCounters.Add(new RTCM_Message(messageTypeId, payload_length));

                            }
                        }
                        // Runs for every complete frame, including frames whose CRC failed, after
                        // any list entry is added. It receives a new array holding exactly the
                        // frame bytes.
                        NewRTCMMessage?.Invoke(outputArr.Take(current_payload_length).ToArray(), payload_length);

                        // Goes back to waiting for 0xD3 at the next byte. After a CRC failure the
                        // bytes the frame claimed are still used up, so the search starts again
                        // only after them.
                        foundStart = false;
                    }
                }
            }
        }
            return msgIdCounters;
        }
    }
}
