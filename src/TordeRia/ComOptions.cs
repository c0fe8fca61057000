/*
 * Holds the serial settings that ComConnection.StartConnection reads when it builds the port. Baud
 * rate and data bits can be set only through the enum setters, which store plain integers.
 */
using RJCP.IO.Ports;

namespace TordeRia
{
    public class ComOptions
    {
        public enum BaudRate
        {
            BR_300 = 300,
            BR_4800 = 4800,
            BR_9600 = 9600,
            BR_19200 = 19200,
            BR_38400 = 38400,
            BR_57600 = 57600,
            BR_115200 = 115200,
            BR_230400 = 230400,
            BR_460800 = 460800,
            BR_576000 = 576000,
            BR_921600 = 921600
        }

        public enum DataBits
        {
            DB_5 = 5,
            DB_6 = 6,
            DB_7 = 7,
            DB_8 = 8,
            DB_16 = 16
        }

        /// <summary>
        /// A write-only setter that stores the enum's number, so BR_9600 sets DefaultBaud to 9600.
        /// </summary>
        public BaudRate SetBaudRate
        {
            set => DefaultBaud = (int) value;
        }

        public DataBits SetDataBits
        {
            set => DefaultDataBits = (int) value;
        }

        /// <summary>
        /// Defaults to 460800 baud and 8 data bits until one of the enum setters changes them.
        /// </summary>
        public int DefaultBaud { get; protected set; } = 460800;
        public int DefaultDataBits { get; protected set; } = 8;
        public StopBits DefaultStopBits;
        public Parity DefaultParity;
        public Handshake DefaultHandshake;
    }
}
