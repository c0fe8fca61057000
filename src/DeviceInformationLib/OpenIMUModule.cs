/*
 * Describes the OpenIMU module, scaling a dotted version by 100 and matching firmware files named
 * 'ins' followed by three digits and '.bin'.
 */
using System.Linq;

namespace DeviceInformationLib
{
    public class OpenIMUModule : IMUModuleInfo
    {
        public OpenIMUModule(string version)
            : base("OpenIMU", "O", version)
        {
        }

        public override uint NumericVersion()
        {
            float version;
            // Reads the major and minor numbers. For example "1.5.0" gives 1.5 and then 150.
            if (float.TryParse(string.Join(".", this.ModuleVersion.Split('.').Take(2)), out version))
                return (uint)(version * 100f);
            return 0;
        }

        protected override bool IsOurFirmware(string name)
        {

            // Case-sensitive, unlike the F9P check.
            return name.StartsWith("ins") && name.EndsWith(".bin");
        }

        protected override uint NumericVersion(string name)
        {
            //ins410.bin

            uint result;
            // 'ins150.bin' gives 150, the same number NumericVersion reports for version '1.5.0'.
            if (name.Length == 10 && uint.TryParse(name.Substring(3, 3), out result))
                return result;
            return 0;
        }
    }
}
