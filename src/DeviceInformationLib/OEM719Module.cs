/*
 * Reads the OEM719 GPS version from the four digits after its first 'R', and file versions from
 * 10-character .gps names.
 */
using System.Linq;

namespace DeviceInformationLib
{
    public class OEM719Module : GPSModuleInfo
    {
        public OEM719Module(string version)
            : base("OEM719", "N", version)
        {
        }

        public override uint NumericVersion()
        {
            // Fewer than four characters after the 'R' give 0. Otherwise the four characters after
            // the 'R' are parsed.
            if (!this.ModuleVersion.Contains('R') || this.ModuleVersion.Substring(this.ModuleVersion.IndexOf('R')).Length < 5)
                return 0;
            uint result;
            // Example: 'XR7010Y' gives 7010.
            if (uint.TryParse(this.ModuleVersion.Substring(this.ModuleVersion.IndexOf('R') + 1, 4), out result))
                return result;
            return 0;
        }

        protected override uint NumericVersion(string name)
        {
            if (name.Length!=10 || !name.EndsWith(".gps"))
                return 0;

            uint rtn;
            // Characters 2–5 hold the version, so 'ab1234.gps' gives 1234.
            if (uint.TryParse(name.Substring(2,4), out rtn))
                return rtn;
            return 0;
        }

        protected override bool IsOurFirmware(string name)
        {
            // This module never claims a file name as its own firmware.
            return false;
        }
    }
}
