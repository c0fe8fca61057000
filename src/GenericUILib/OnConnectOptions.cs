/*
 * Holds one yes/no setting, whether debug is enabled on connect, as an index into the base class's
 * false/true table. The default is index 1, which means true.
 */
using System;

using System.Collections.Generic;

namespace GenericUILib
{
    public class OnConnectOptions : Options
    {
        protected override int[] max_index { get; } = {
            Options.defaultBoolOptions.Length
        };
        protected override int[] defaultIndex { get; } = { 1 };
        protected override string vName => "On Connect";

        public override int ProtectionLevel => 1;

        public Boolean EnableDebugOnConnect
        {
            get
            {
                return defaultBoolOptions[this.valueIndex[0]];
            }
            set
            {
                this.valueIndex[0] = value ? 1 : 0;
            }
        }

        public override IEnumerable<LoadOptions> LoadOptions(int protectionLevel)
        {
            // The labels follow the order of defaultBoolOptions, so index 0 shows No and index 1
            // shows Yes. The protection level is not consulted.
            yield return new LoadOptions("Enable Debug On Connect: ", this.valueIndex[0],
                new String[] { "No", "Yes" });
            yield break;
        }

        protected override string vWriteOptions()
        {
            return String.Format("{0}", this.valueIndex[0]);
        }

        public override void vLoadSettingsFromFile(int[] options)
        {
            if (options.Length != 1)
            {
                return;
            }
            // An out-of-range index keeps the current value rather than restoring the default.
            if (options[0] < max_index[0])
            {
                this.valueIndex[0] = options[0];
            }
        }
    }
}
