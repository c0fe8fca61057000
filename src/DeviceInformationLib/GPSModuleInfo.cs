/*
 * Classifies firmware file names for GPS modules. A static test recognises any GPS image from its
 * extension and prefix. Each instance accepts ".gps" files that begin with its own module letter,
 * ignoring case, and otherwise defers to the subclass's IsOurFirmware.
 */
using System;
using System.Linq;
using DeviceInformationLib;

namespace DeviceInformationLib
{
    public abstract class GPSModuleInfo : ModuleUpdateInfo
    {   

        protected GPSModuleInfo(string modName, string letter, string version) : base(modName, letter, version)
        {

        }

        public static bool IsGPSFirmware(string name)
        {
            // Lowercasing first makes every pattern case-insensitive, so "F9P_A.BIN" matches.
            name = name.ToLower();
            return name.EndsWith(".gps")
                   || name.StartsWith("f9p") && name.EndsWith(".bin")
                   || name.StartsWith("r") && name.Contains("build") && name.EndsWith(".pkg")
                   || name == "bootloader.pkg";
        }
        protected abstract bool IsOurFirmware(string name);
        public override bool IsModuleFirmware(string name)
        {
            if (name.ToLower().EndsWith(".gps") && name.ToLower().StartsWith(ModuleLetter.ToLower()))
            {
                return true;
            }

            return IsOurFirmware(name);
        }


    }
}
