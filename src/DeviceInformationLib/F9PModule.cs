/*
 * Describes the F9P GPS module, reading its version as a decimal number and its firmware files as
 * f9p-named .bin files.
 */
namespace DeviceInformationLib
{
    public class F9PModule : GPSModuleInfo
    {
        public F9PModule(string version)
            : base("F9P", "F", version)
        {
        }

        public override uint NumericVersion()
        {
            float version;
            if (!float.TryParse(this.ModuleVersion, out version))
                return 0;
            return (uint)(version * 100f);
        }

        protected override bool IsOurFirmware(string name)
        {
            return name.ToLower().StartsWith("f9p") && name.ToLower().EndsWith(".bin");
        }

        protected override uint NumericVersion(string name)
        {
            // Version digits are characters 3–5, so 'f9p401.bin' gives 401, the same number
            // NumericVersion produces for version '4.01'.
            if (name.Length != 10 && name.ToLower().StartsWith("f9p"))
                return 0;
            uint version;
            if (uint.TryParse(name.Substring(3, 3), out version))
                return version;
            return 0;
        }
    }
}
