/*
 * Holds serial-port settings as five indices into fixed tables of baud rates, stop bits, parities,
 * handshakes and data bits, kept in the base class's valueIndex. The Com* properties turn those
 * indices into values, which CreateSerialPort passes to a SerialPortStream. vWriteOptions and
 * vLoadSettingsFromFile round-trip a saved line that stores the baud rate by value and the other
 * four by index, while UpdateOptions reads a separate form made of plain values.
 */
using RJCP.IO.Ports;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GenericUILib
{
    public class ComOptions : Options
    {
        protected override string vName => "Com Port";
        public override int ProtectionLevel => 0;
        /// <summary>
        /// Baud rates are saved by value, but defaultIndex still picks entry 8 (460800), so
        /// inserting entries before it moves the default.
        /// </summary>
        private static List<int> baudRates = new List<int>() 
        { 
            300,
            4800,
            9600,
            19200,
            38400,
            57600,
            115200,
            230400,
            460800,
            576000,
            921600 
        };
        /// <summary>
        /// Stop bits, parity, handshake and data bits are saved by their position in these tables,
        /// so reordering any of them changes what existing saved lines mean.
        /// </summary>
        private static List<StopBits> stopBits = new List<StopBits>()
        {
            StopBits.One,
            StopBits.One5,
            StopBits.Two
        };
        private static List<Parity> parities = new List<Parity>()
        {
            Parity.None,
            Parity.Space,
            Parity.Even,
            Parity.Odd,
            Parity.Mark
        };
        private static List<Handshake> handShakes = new List<Handshake>()
        {
            Handshake.None,
            Handshake.XOn,
            Handshake.Rts,
            Handshake.Dtr
        };
        private static List<int> dataBits = new List<int>()
        {
            5,
            6,
            7,
            8,
            16
        };
        /// <summary>
        /// Slots 0 to 4 are baud, stop bits, parity, handshake and data bits everywhere in this
        /// class.
        /// </summary>
        public int ComBaudrate => baudRates[this.valueIndex[0]];
        public StopBits ComStopBit => stopBits[this.valueIndex[1]];
        public Parity ComParity => parities[this.valueIndex[2]];
        public Handshake ComHandshake => handShakes[this.valueIndex[3]];
        public int ComDataBits => dataBits[this.valueIndex[4]];
        /// <summary>
        /// These are counts, not last indices: a stored index is accepted only when it is below the
        /// matching count.
        /// </summary>
        protected override int[] max_index { get; } = {
           baudRates.Count,
           stopBits.Count,
           parities.Count,
           handShakes.Count,
           dataBits.Count
        };
        /// <summary>
        /// The defaults resolve to 460800 baud, one stop bit, no parity, no handshake and 8 data
        /// bits.
        /// </summary>
        protected override int[] defaultIndex { get; } = { 
            8,
            0, 0, 0, 3 };
        public ComOptions() : base()
        {
        }

        /// <summary>
        /// Expects five comma-separated numbers, and any other count changes nothing. A field that
        /// fails to parse or matches no table entry keeps that slot's current selection, so
        /// "9600,x,x,x,8" sets only slot 0 to index 2 and slot 4 to index 3.
        /// </summary>
        public void UpdateOptions(string saveFile)
        {
            string[] arr = saveFile.Trim().Split(',');
            if (arr.Length != 5)
            {
                return;
            }
            if(Int32.TryParse(arr[0], out int baudrate))
            {
                int index = baudRates.IndexOf(baudrate);
                if(index != -1)
                {
                    this.valueIndex[0] = index;
                }
                
            }
            if (Int32.TryParse(arr[1], out int stopbit))
            {
                // Stop bits, parity and handshake arrive as enum integer values, not table
                // positions, so the cast value is looked up in its table to find the index.
                StopBits s = (StopBits)stopbit;
                int index = stopBits.IndexOf(s);
                if (index != -1)
                {
                    this.valueIndex[1] = index;
                }

            }
            if (Int32.TryParse(arr[2], out int parity))
            {
                Parity p = (Parity)parity;
                int index = parities.IndexOf(p);
                if (index != -1)
                {
                    this.valueIndex[2] = index;
                }

            }
            if (Int32.TryParse(arr[3], out int handshake))
            {
                Handshake h = (Handshake)handshake;
                int index = handShakes.IndexOf(h);
                if (index != -1)
                {
                    this.valueIndex[3] = index;
                }

            }
            if (Int32.TryParse(arr[4], out int databit))
            {
                int index = dataBits.IndexOf( databit);
                if (index != -1)
                {
                    this.valueIndex[4] = index;
                }
            }
        }
        public override IEnumerable<LoadOptions> LoadOptions(int protectionLevel)
        {
            yield return new LoadOptions("Baud Rate: ", this.valueIndex[0],
                baudRates.Select(bR => String.Format("{0}", bR)).ToArray());
            // At protection level 0 only the baud rate is offered; any other level also yields the
            // remaining four settings in slot order.
            if (protectionLevel == 0)
            {
                yield break;
            }
            yield return new LoadOptions("Stop Bit: ", this.valueIndex[1],
                stopBits.Select(sb => String.Format("{0}", sb)).ToArray());
            yield return new LoadOptions("Parity: ", this.valueIndex[2],
                parities.Select(p => String.Format("{0}", p)).ToArray());
            yield return new LoadOptions("Hand Shake: ", this.valueIndex[3],
                handShakes.Select(hs => String.Format("{0}", hs)).ToArray());
            yield return new LoadOptions("Data Bits: ", this.valueIndex[4],
                dataBits.Select(db => String.Format("{0}", db)).ToArray());
            yield break;
        }
        

        /// <summary>
        /// Writes the baud rate itself followed by four indices. With the defaults this gives
        /// "460800,0,0,0,3", which vLoadSettingsFromFile reads back.
        /// </summary>
        protected override String vWriteOptions()
        {
            return String.Format("{0},{1},{2},{3},{4}", this.ComBaudrate, this.valueIndex[1], 
                this.valueIndex[2], this.valueIndex[3], this.valueIndex[4]);
        }

        public SerialPortStream CreateSerialPort(String portName)
        {
            // The constructor takes four of the settings; the handshake is assigned separately on
            // the new stream.
            SerialPortStream serial = new SerialPortStream(portName, ComBaudrate, ComDataBits, 
                ComParity, ComStopBit);
            serial.Handshake = this.ComHandshake;
            return serial;
        }

        public override void vLoadSettingsFromFile(int[] options)
        {
            // A saved line with any other field count is skipped entirely.
            if (options.Length != 5)
            {
                return;
            }
            //Check Baudrate First
            int baudrateIndex = baudRates.IndexOf(options[0]);
            // An unknown baud rate keeps the current selection, whereas an out-of-range index in
            // the other slots falls back to the default.
            if(baudrateIndex != -1)
            {
                this.valueIndex[0] = baudrateIndex;
            }
            for(int i = 1; i < options.Length; i++)
            {
                // For example, a stored parity index of 7 is not below 5, so parity resets to
                // index 0 (None).
                if(options[i] < max_index[i])
                {
                    this.valueIndex[i] = options[i];
                }
                else
                {
                    this.valueIndex[i] = defaultIndex[i];
                }
            }
        }
    }
}
