using System.Linq;
using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// A tab page that holds one main control, an IToolBoxControl.
    /// </summary>
    public class ToolboxTabPage : TabPage
    {
        public IToolBoxControl MainControl { get; private set; }

        /// <summary>
        /// Finds the page's main control among its child controls.
        /// </summary>
        public void GetMainControl()
        {
            MainControl = Controls.OfType<IToolBoxControl>().FirstOrDefault();
        }

        public void UpdateUI()
        {
            MainControl?.ConstantUIUpdate();
        }

        public void UpdateConnectionUI(bool comConnected, bool btConnected)
        {
            MainControl?.ConnectionUI(comConnected, btConnected);
        }
    }
}
