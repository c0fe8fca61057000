using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// The Bridge Diagnostics tab. It shows nothing yet; it takes part in the tab framework like
    /// every other tab.
    /// </summary>
    public partial class BridgeDiagnostic : UserControl, IToolBoxControl
    {
        public int IsForDeveloper => 0;

        public BridgeDiagnostic()
        {
            InitializeComponent();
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
    }
}
