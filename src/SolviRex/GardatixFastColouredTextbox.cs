/*
 * Turns a FastColoredTextBox into a scrolling terminal. Producers queue text with AddToTerminal
 * into a lock-guarded buffer, and RenderText later flushes that buffer into the control, trims old
 * lines once the count passes TerminalMaxLines, and scrolls to the end unless frozen. One cyan
 * style marks literal matches of a filter string while HighlightText is on. ManageKeyPress maps
 * Ctrl shortcuts to find, go-to, freeze, word wrap, reset and highlight toggles.
 */
using FastColoredTextBoxNS;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace SolviRex
{
    public class GardatixFastColouredTextbox : FastColoredTextBox
    {
        protected int _terminalMaxLines = 1000000;
        protected int _terminalLineTolerance = 10000;

        public int TerminalMaxLines
        {
            get { return _terminalMaxLines; }

            // Values of 1 or less are ignored. If the new maximum is not above the tolerance, the
            // tolerance drops to maximum minus one, keeping it below the maximum. For example, a
            // maximum of 5000 with tolerance 10000 leaves a tolerance of 4999.
            set
            {
                if (value <= 1)
                    return;
                else
                {
                    _terminalMaxLines = value;
                    if (value <= _terminalLineTolerance)
                        _terminalLineTolerance = value - 1;
                }
            }
        }

        public int TerminalLineTolerance
        {
            get { return _terminalLineTolerance; }

            set
            {
                // Values outside 1 to maximum minus one are silently ignored.
                if (value >= 1 && value < _terminalMaxLines)
                    _terminalLineTolerance = value;
            }
        }

        public bool WriteToTerminal { get; set; } = true;
        public bool FreezeTerminal { get; set; }

        protected bool _highlightText = false;
        public bool HighlightText
        {
            get
            {
                return _highlightText;
            }
            set
            {
                _highlightText = value;

                // Clearing first means switching off removes every mark, and switching on never
                // stacks styles. Marks are reapplied over the whole text only when a filter is
                // set.
                Range.ClearStyle(highlightStyle);
                if (value && highlightPattern != null)
                    Range.SetStyle(highlightStyle, highlightPattern);
            }
        }

        public Style HighlightStyle
        {
            get { return highlightStyle; }
        }

        protected string MessageBuffer = "";
        private readonly object messageBufferLock = new object();
        /// <summary>
        /// This hides the base event. The constructor forwards the base event so that subscribers
        /// reached through this type still get notified.
        /// </summary>
        public new event EventHandler<TextChangedEventArgs> TextChanged;
        protected Regex highlightPattern = null;
        readonly Style highlightStyle = new TextStyle(Brushes.Black, Brushes.Cyan, FontStyle.Regular);

        public GardatixFastColouredTextbox() : base()
        {
            base.TextChanged += GardatixFastColouredTextbox_TextChanged;
        }

        void GardatixFastColouredTextbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextChanged?.Invoke(sender, e);
        }

        public void SetHighlightFilter(string filter)
        {
            if (filter == null)
                return;

            // Escaping makes the filter match literally, so "a.b" matches only "a.b" and not
            // "axb".
            highlightPattern = new Regex(Regex.Escape(filter));

            if(HighlightText)
            {
                Range.ClearStyle(highlightStyle);
                Range.SetStyle(highlightStyle, highlightPattern);
            }
        }

        public void RemoveHighlightFilter()
        {
            highlightPattern = null;
            Range.ClearStyle(highlightStyle);
        }

        public void AddToTerminal(string msg)
        {
            if (!WriteToTerminal)
                return;

            lock (messageBufferLock)
            {
                // Text only accumulates here and stays hidden until RenderText runs.
                MessageBuffer += msg;
            }
        }

        public void RenderText()
        {
            lock (messageBufferLock)
            {
                // Appending and clearing under the same lock makes text queued meanwhile wait
                // instead of being wiped unseen.
                AppendText2(MessageBuffer);
                MessageBuffer = "";
            }

            // remove excess text
            if (LinesCount - 1 > _terminalMaxLines)
                RemoveFirst(_terminalLineTolerance);

            // While frozen the view stays put, so new output does not pull the view away from what
            // is being read.
            if (!FreezeTerminal)
                GoEnd();
        }

        public void ResetTerminal()
        {
            lock (messageBufferLock)
            {
                MessageBuffer = "";
            }
            // The buffer is emptied before the text so that queued output cannot reappear on the
            // next render.
            Text = string.Empty;
        }

        public void ManageKeyPress(KeyEventArgs keyEvent)
        {
            // Each shortcut requires Control alone, so Ctrl+Shift+F does nothing.
            switch (keyEvent.KeyCode)
            {
                case Keys.F:
                    if (keyEvent.Modifiers == Keys.Control)
                        ShowFindDialog();
                    break;
                case Keys.G:
                    if (keyEvent.Modifiers == Keys.Control)
                        ShowGoToDialog();
                    break;
                case Keys.Space:
                    if (keyEvent.Modifiers == Keys.Control)
                        FreezeTerminal = !FreezeTerminal;
                    break;
                case Keys.W:
                    if (keyEvent.Modifiers == Keys.Control)
                        WordWrap = !WordWrap;
                    break;
                case Keys.R:
                    if (keyEvent.Modifiers == Keys.Control)
                        ResetTerminal();
                    break;
                case Keys.H:
                    if (keyEvent.Modifiers == Keys.Control)
                        HighlightText = !HighlightText;
                    break;
            }
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // GardatixFastColouredTextbox
            this.AutoScrollMinSize = new System.Drawing.Size(27, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "GardatixFastColouredTextbox";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
