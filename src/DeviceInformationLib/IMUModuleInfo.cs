/*
 * Recognises IMU firmware names the same way. A ".gps"-style rule applies to ".ins" files: those
 * beginning with this module's letter match regardless of case, and anything else is left to the
 * subclass's IsOurFirmware.
 */
using DeviceInformationLib;

namespace DeviceInformationLib
{
    public abstract class IMUModuleInfo : ModuleUpdateInfo
    {
        protected IMUModuleInfo(string modName, string letter, string version) : base(modName, letter, version)
        {
        }

        public static bool IsIMUFirmware(string name)
        {
            // Unlike the instance check, this test is case-sensitive, so "A.INS" is rejected.
            return name.EndsWith(".ins") || name.StartsWith("ins") && name.EndsWith(".bin");
        }
        protected abstract bool IsOurFirmware(string name);
        public override bool IsModuleFirmware(string name)
        {
            if (name.ToLower().EndsWith(".ins") && name.ToLower().StartsWith(ModuleLetter.ToLower()))
            {
                return true;
            }

            return IsOurFirmware(name);
        }
    }
}
