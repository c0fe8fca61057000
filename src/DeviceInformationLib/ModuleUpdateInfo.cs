/*
 * Base for firmware-capable modules: GetModule picks a subclass from the hardware name, and each
 * subclass turns both the module's reported version and a firmware file name into a comparable
 * number.
 */
namespace DeviceInformationLib
{
    public abstract class ModuleUpdateInfo
    {
        public readonly string ModuleName;
        public readonly string ModuleVersion;
        protected readonly string ModuleLetter;

        public bool HasModuleFirmware { get; private set; }

        protected ModuleUpdateInfo(string modName, string letter, string version)
        {
            ModuleName = modName;
            ModuleLetter = letter;
            ModuleVersion = version;
        }

        public abstract bool IsModuleFirmware(string name);

        public bool IsFirmwareUpdate(string name)
        {
            if (!this.IsModuleFirmware(name))
                return false;
            if (string.IsNullOrEmpty(name))
                return true;
            // Any difference counts, so an older file is also reported as an update; an empty name
            // already accepted by IsModuleFirmware counts as one.
            return !(this.NumericVersion() == this.NumericVersion(name));
        }

        public abstract uint NumericVersion();

        protected abstract uint NumericVersion(string name);

        public static ModuleUpdateInfo GetModule(string name, string version)
        {
            if (name == "OEM719")
                return new OEM719Module(version);
            if (name == "UM980")
                return new UM980ModuleInfo(version);
            if (name == "F9P")
                return new F9PModule(version);
            if (name == "Aceinna_300ZI")
                return new OpenIMUModule(version);
            // Names match exactly and case-sensitively; any other name gives null.
            return null;
        }
    }
}
