using System.Windows.Forms;
using GenericUILib;

namespace NtripUI
{
    /// <summary>
    /// The NTRIP tab.
    /// </summary>
    public partial class NTRIPControl : UserControl, IToolBoxControl, IHaveOptions
    {
        public int IsForDeveloper => 0;

        private readonly NtripOptions _NtripOptions = new NtripOptions();

        public NTRIPControl()
        {
            InitializeComponent();
        }

        public Options GetOptions()
        {
            return _NtripOptions;
        }

        public void ManageTags(string id, string data, string[] tags)
        {
        }

        public void ConnectionUI(bool comConnected, bool btConnected)
        {
        }

        public void ConstantUIUpdate()
        {
        }

        public void Cleanup()
        {
        }
    }
}
