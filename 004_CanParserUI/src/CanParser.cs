using System.Windows.Forms;
using GenericUILib;

namespace CanParserUI
{
    /// <summary>
    /// The CAN Parser tab.
    /// </summary>
    public partial class CanParser : UserControl, IToolBoxControl
    {
        public int IsForDeveloper => 0;

        public CanParser()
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
