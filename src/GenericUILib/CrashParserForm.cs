using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// The Crash Parser window: shows the last mbed fault report the device sent.
    /// </summary>
    public partial class CrashParserForm : Form
    {
        public CrashParserForm()
        {
            InitializeComponent();
        }

        public void ShowReport(string report)
        {
            reportTextBox.Text = report;
            Show();
            BringToFront();
        }
    }
}
