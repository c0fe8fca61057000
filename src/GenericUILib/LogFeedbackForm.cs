using System;
using System.IO;
using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// The Feedback Log: a log's text, opened from a file or typed, whose lines are handed on one
    /// by one through MessageReady as if the device had sent them.
    /// </summary>
    public partial class LogFeedbackForm : Form
    {
        public event EventHandler<MessageEventArgs> MessageReady;

        public LogFeedbackForm()
        {
            InitializeComponent();
        }

        private void OpenFileBtn_Click(object sender, EventArgs e)
        {
            if (openLogDialog.ShowDialog() == DialogResult.OK)
                logTextBox.Text = File.ReadAllText(openLogDialog.FileName);
        }

        private void SendBtn_Click(object sender, EventArgs e)
        {
            foreach (string line in logTextBox.Lines)
                MessageReady?.Invoke(this, new MessageEventArgs(line + "\r\n"));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The main window keeps this form, so a user close only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
