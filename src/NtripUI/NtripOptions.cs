/*
 * Holds two on/off settings, serial NTRIP streaming and saving RTCM data, as indexes into the base
 * class's defaultBoolOptions, and exposes them for display, loading and saving through the Options
 * overrides.
 */
using GenericUILib;
using System.Collections.Generic;

namespace NtripUI
{
    internal class NtripOptions : Options
    {
        /// <summary>
        /// Slot order of valueIndex and of the saved text; count is the number of settings, 2.
        /// </summary>
        private enum index
        {
            AllowSerialStreaming,
            SaveData,
            count
        }

        protected override int[] max_index { get; } = { defaultBoolOptions.Length, defaultBoolOptions.Length };
        protected override int[] defaultIndex { get; } = { 0,0 };

        public bool AllowSerialStreaming => defaultBoolOptions[valueIndex[(int)index.AllowSerialStreaming]];
        public bool SaveData => defaultBoolOptions[valueIndex[(int)index.SaveData]];

        public override int ProtectionLevel => 1;

        protected override string vName => "Ntirp";

        public override IEnumerable<LoadOptions> LoadOptions(int protectionLevel)
        {
            yield return new LoadOptions("Serial Ntrip Stream: ", valueIndex[(int)index.AllowSerialStreaming], new string[] { "Disabled", "Enabled" });
            yield return new LoadOptions("Save RTCM Data to File: ", valueIndex[(int)index.SaveData], new string[] { "Disabled", "Enabled" });
        }

        public override void vLoadSettingsFromFile(int[] options)
        {
            // A saved list of the wrong length is ignored entirely; each entry is kept only when
            // below its max_index, otherwise that slot keeps its current value.
            if (options.Length != (int)index.count)
                return;
            for (int i = 0; i < (int)index.count; i++)
            {
                if (options[i] < max_index[i])
                {
                    valueIndex[i] = options[i];
                }
            }
        }

        protected override string vWriteOptions()
        {
            // Writes the indexes in enum order, e.g. "1,0" when the first setting shows Enabled
            // and the second Disabled.
            return $"{valueIndex[(int)index.AllowSerialStreaming]},{valueIndex[(int)index.SaveData]}";
        }
    }
}
