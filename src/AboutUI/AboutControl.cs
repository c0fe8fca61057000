using System;
using System.Windows.Forms;
using GenericUILib;

namespace AboutUI
{
    /// <summary>
    /// The About tab: the program's version, the newest version known, the screen refresh rate,
    /// and an Exit button.
    /// </summary>
    public partial class AboutControl : UserControl, IToolBoxControl
    {
        public int IsForDeveloper => 0;

        public string currVersion { get; set; } = "";
        public string newVersion { get; set; } = "";
        /// <summary>
        /// Closes the program.
        /// </summary>
        public Action Closer { get; set; }
        /// <summary>
        /// The main window's screen refresh timer.
        /// </summary>
        public Timer drawingTime { get; set; }

        public AboutControl()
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
            currentVersionLabel.Text = "Current Version: " + currVersion;
            newVersionLabel.Text = "Newest Version: " + newVersion;
            refreshLabel.Text = drawingTime == null ? "" : $"Screen Refresh: {drawingTime.Interval} ms";
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            Closer?.Invoke();
        }
    }
}
