using System.Windows.Forms;
using GenericUILib;

namespace DevUI
{
    /// <summary>
    /// The Developer tab. It shows nothing yet; it takes part in the tab framework as a developer
    /// tab.
    /// </summary>
    public partial class DevControl : UserControl, IToolBoxControl
    {
        public int IsForDeveloper => 1;

        public DevControl()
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
