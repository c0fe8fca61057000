using System;

namespace PCANToolbox
{
    /// <summary>
    /// Data must hold at least eight bytes. Identity takes 21 bits (bytes 0–1 and the low five bits
    /// of byte 2), and ManufactureCode takes 11 bits (the top three bits of byte 2 and all of byte
    /// 3). For example, Data[0..3] = 12 34 25 40 gives Identity 0x053412 and ManufactureCode 0x201.
    /// </summary>
    public class CANAddress : CANData
    {

        /// <summary>
        /// Unique identifier of a node on a J1939 bus
        /// </summary>
        /// <remarks>
        /// J1939 standard defines parts of the Identificator, which are not
        /// system default. The Identity is defined as a combination of 
        /// Identity number, Manufacturee Code and ECU Instance. Combination 
        /// of these numbers is unique to each device on J1939 network.
        /// </remarks>
        public uint Identity => ((Data[2] & 0x1Fu) << 16) + ((uint)Data[1] << 8) + Data[0];

        /// <summary>
        /// The company id
        /// </summary>
        /// <remarks>
        /// J1939 standard defines parts of the Identificator, which are not
        /// system default. The Identity is defined as a combination of 
        /// Identity number, Manufacturee Code and ECU Instance. Combination 
        /// of these numbers is unique to each device on J1939 network.
        /// </remarks>
        public uint ManufactureCode => ((((uint)Data[3]) << 8) + (Data[2] & 0b11100000u)) >> 5;

        /// <summary>
        /// The ECU instance
        /// </summary>
        /// <remarks>
        /// J1939 standard defines parts of the Identificator, which are not
        /// system default. The Identity is defined as a combination of 
        /// Identity number, Manufacturee Code and ECU Instance. Combination 
        /// of these numbers is unique to each device on J1939 network.
        /// </remarks>
        public uint ECUInstance => (uint)Data[4] & 0b111;

        /// <summary>
        /// The device function instance
        /// </summary>
        /// <remarks>
        /// J1939 standard defines parts of the Identificator, which are not
        /// system default.
        /// </remarks>
        public uint FunctionInstance => (uint)(Data[4] & 0b11111000) >> 3;

        /// <summary>
        /// The device function
        /// </summary>
        /// <remarks>
        /// J1939 standard defines parts of the Identificator, which are not
        /// system default.
        /// </remarks>
        public uint Function => Data[5];

        /// <summary>
        /// The device class
        /// </summary>
        /// <remarks>
        /// J1939 standard defines parts of the Identificator, which are not
        /// system default.
        /// </remarks>
        public uint DeviceClass => (uint)(Data[6] & 0b11111110) >> 1;

        /// <summary>
        /// The class instance
        /// </summary>
        /// <remarks>
        /// J1939 standard defines parts of the Identificator, which are not
        /// system default.
        /// </remarks>
        public uint DeviceClassInstance => (uint) Data[7] & 0b00001111;

        /// <summary>
        /// Identifier of the industry the device is used in
        /// </summary>
        /// <remarks>
        /// J1939 standard defines parts of the Identificator, which are not
        /// system default.
        /// </remarks>
        public uint IndustryGroup => (uint) (Data[7] & 0b01110000) >> 4;

        /// <summary>
        /// Indicates, if the device can be re-configured on the bus
        /// </summary>
        /// <remarks>
        /// J1939 standard defines parts of the Identificator, which are not
        /// system default.
        /// </remarks>
        public bool IsSelfConfigurable => ((Data[7] & 0b10000000) >> 7) != 0;

        public CANAddress(string ID, byte[] data) : base(ID, data) { }
        public CANAddress(string ID, string data) : base(ID, data) { }

        /// <summary>
        /// The header is formatted as eight hex digits so it can be passed back in through the
        /// string ID constructor.
        /// </summary>
        public CANAddress(CANData canData) : this (canData.Id.Header.ToString("X8"), canData.Data) { }

        public override bool Equals(object obj)
        {
            // Two addresses are equal when Identity and SA match, even if the other bytes differ.
            // A plain CANData argument falls back to the base equality.
            if (obj is CANAddress)
                return ((CANAddress)obj).Identity.Equals(Identity) && ((CANAddress)obj).SA.Equals(SA);
            else if (obj is CANData)
                return base.Equals(obj);
            return false;
        }

        /// <summary>
        /// Ordering still follows the base comparison, not Identity and SA.
        /// </summary>
        public override int CompareTo(object obj)
        {
            return base.CompareTo(obj);
        }

        /// <summary>
        /// A constant hash keeps equal instances hashing alike under either equality rule, though
        /// every instance lands in the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }
}
