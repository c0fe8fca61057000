// Stands in for the GNSS/CAN device: the device stand-in's identity, read from a device-description
// file of key=value lines, its debug masks, and the answers to the program's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DeviceStandIn
{
    public class Device
    {
        private readonly Dictionary<string, string> _description = new Dictionary<string, string>();
        private readonly List<KeyValuePair<string, int>> _debugTags = new List<KeyValuePair<string, int>>();

        private ulong _debugMask;
        private ulong _sdDebugMask;
        private bool _sdLogging;

        /// <summary>
        /// Handlers of incoming lines by their first field ("$SN?", "$DEBUG_OUT", ...). A protocol
        /// added later registers its tag here (e.g. Handlers["$SFB"]). Lines without a handler are
        /// only printed.
        /// </summary>
        public readonly Dictionary<string, Action<Link, string[]>> Handlers = new Dictionary<string, Action<Link, string[]>>();

        /// <summary>Raised when the device restarts ($RESTART or a serial break).</summary>
        public event Action Restarted;

        public Device(string descriptionFile)
        {
            foreach (var raw in File.ReadAllLines(descriptionFile))
            {
                var line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;

                int eq = line.IndexOf('=');
                if (eq <= 0) throw new FormatException("Not a key=value line: " + line);
                _description[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }

            // debug_tags=dGPS:12,dCAN:0,... gives each tag its bit number; its mask is 1 << bit.
            foreach (var item in Get("debug_tags").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var pair = item.Split(':');
                if (pair.Length != 2 || !int.TryParse(pair[1], out int bit) || bit < 0 || bit > 63)
                    throw new FormatException("debug_tags wants name:bit items with bit 0-63, not " + item);
                _debugTags.Add(new KeyValuePair<string, int>(pair[0].Trim(), bit));
            }

            Reset();

            Handlers["$DEBUGIDREQUEST"] = (link, tags) =>
            {
                link.Reply("$DEBUGIDREQUEST," + string.Join(",", _debugTags.Select(t => t.Key + "," + t.Value)));
                Answer(link, "$SN", "serial");
                Answer(link, "$VERSION", "version");
                Answer(link, "$DEVICEMODE", "device_mode");
                Answer(link, "$RDP", "rdp");
                Answer(link, "$GPS_VERSION", "gps_version", "gps_module");
                Answer(link, "$INS_VERSION", "ins_version", "ins_module");
                Answer(link, "$HBWD", "helper_version");
                Answer(link, "$BT_NAME", "bt_name");
                Answer(link, "$SIM_ID", "sim_id");
            };
            Handlers["$SN?"] = (link, tags) => Answer(link, "$SN", "serial");
            Handlers["$GPS_VERSION?"] = (link, tags) => Answer(link, "$GPS_VERSION", "gps_version", "gps_module");
            // The OEM serial and the TerraStar subscription are the OEM719 receiver's.
            Handlers["$OEM_SN?"] = (link, tags) =>
            {
                if (Get("gps_module") == "OEM719") Answer(link, "$OEM_SN", "oem_sn");
            };
            Handlers["$GET_TERRASTAR_SUB"] = (link, tags) =>
            {
                if (Get("gps_module") == "OEM719")
                    Answer(link, "$TERRASTAR_SUB", "terrastar_rtk_unlock", "terrastar_cpro", "terrastar_rtk_assist",
                        "terrastar_expiry", "terrastar_region");
            };
            // Masks arrive in decimal and are answered in hex.
            Handlers["$DEBUG_OUT"] = (link, tags) =>
            {
                if (tags.Length > 1) _debugMask = ParseMask(tags[1], _debugMask);
                Console.WriteLine($"    debug output: {TagNames(_debugMask)}");
                link.Reply($"$DEBUG_OUT,{_debugMask:X}");
            };
            Handlers["$SD_DEBUG_OUT"] = (link, tags) =>
            {
                if (tags.Length > 1) _sdDebugMask = ParseMask(tags[1], _sdDebugMask);
                Console.WriteLine($"    SD debug output: {TagNames(_sdDebugMask)}");
                link.Reply(SdDebugLine());
            };
            Handlers["$SD_DEBUG_REQUEST"] = (link, tags) => link.Reply(SdDebugLine());
            Handlers["$SDLOGENABLE"] = (link, tags) => _sdLogging = tags.Length > 1 && tags[1].Trim() == "1";
            Handlers["$RESTART"] = (link, tags) => Restart();
        }

        public string Get(string key) => _description.TryGetValue(key, out var value) ? value : "";

        public void Handle(Link link, string line)
        {
            var tags = line.Split(',');
            if (Handlers.TryGetValue(tags[0].Trim(), out var handler)) handler(link, tags);
        }

        /// <summary>A restart drops the masks set since the last start.</summary>
        public void Restart()
        {
            Console.WriteLine("    device restarts");
            Reset();
            Restarted?.Invoke();
        }

        private void Reset()
        {
            _debugMask = ParseMask(Get("debug_mask"), 0);
            _sdDebugMask = ParseMask(Get("sd_debug_mask"), 0);
            _sdLogging = false;
        }

        /// <summary>
        /// Replies "tag,value1,value2..." from the description; a device without one of those keys
        /// sends nothing.
        /// </summary>
        private void Answer(Link link, string tag, params string[] keys)
        {
            if (keys.All(_description.ContainsKey))
                link.Reply(tag + "," + string.Join(",", keys.Select(k => _description[k])));
        }

        private string SdDebugLine() => $"$SD_DEBUG_REQUEST,{_sdDebugMask:X},{(_sdLogging ? 1 : 0)}";

        private string TagNames(ulong mask)
        {
            var names = _debugTags.Where(t => (mask & (1ul << t.Value)) != 0).Select(t => t.Key).ToList();
            return $"{mask:X} ({(names.Count == 0 ? "none" : string.Join(",", names))})";
        }

        /// <summary>Decimal, or hex with "0x"; anything else keeps the old mask.</summary>
        private static ulong ParseMask(string text, ulong old)
        {
            text = text.Trim();
            try
            {
                if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return Convert.ToUInt64(text.Substring(2), 16);
                return ulong.TryParse(text, out ulong value) ? value : old;
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
            {
                return old;
            }
        }
    }
}
