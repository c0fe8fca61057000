/*
 * Reads UM980 versions from the digits after 'Build' and matches firmware packages
 * case-insensitively.
 */
using System.Linq;

namespace DeviceInformationLib
{
    public class UM980ModuleInfo : GPSModuleInfo
    {
        public UM980ModuleInfo(string version)
            : base("UM980", "M", version)
        {
        }

        public override uint NumericVersion()
        {
            if (this.ModuleVersion.Contains("Build"))
            {
                uint result;
                // The offset skips 'Build' and one separator, so 'R1 Build 12345' gives 12345; any
                // non-digit text after the number gives 0.
                if (uint.TryParse(this.ModuleVersion.Substring(this.ModuleVersion.IndexOf("Build") + 6), out result))
                    return result;
            }
            return 0;
        }

        protected override bool IsOurFirmware(string name)
        {
            name = name.ToLower();
            // Only .pkg files qualify: names starting with 'r' and containing 'build', or
            // bootloader.pkg.
            if (!name.EndsWith(".pkg"))
                return false;

            // build packages
            if (name.StartsWith("r") && name.Contains("build"))
                return true;

            // bootloader package
            return name == "bootloader.pkg";
        }

        protected override uint NumericVersion(string name)
        {
            name = name.ToLower();

            if (name.EndsWith(".pkg") && name != "bootloader.pkg")
            {
                // 'r_build_123.pkg' gives 123: the number starts six characters past 'build' and
                // runs to the next '.'.
                name = name.Substring(name.IndexOf("build") + 6);
                uint rtn;
                if (uint.TryParse(name.Substring(0, name.IndexOf(".")), out rtn))
                    return rtn;
                return 0;
            }
            else if (name.EndsWith(".gps") && name.Length == 10)
            {
                uint rtn;
                if (uint.TryParse(name.Substring(1, 5), out rtn))
                    return rtn;
                return 0;
            }
            return 0;
        }

    }


}
