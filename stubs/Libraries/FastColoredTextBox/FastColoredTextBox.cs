// Stand-in for the FastColoredTextBox control, written from its callers (the terminal tab and its
// subclass): a plain RichTextBox host that appends, trims, colours regex matches and finds text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
    public class FastColoredTextBox : UserControl, ISupportInitialize
    {
        private readonly RichTextBox textBox;
        private int linesCount = 1;
        // Set while the control edits or colours the text itself, so those changes raise no Scroll
        // and are not taken for the user's edits.
        private bool updating;
        private int firstVisibleLine;
        private PromptForm findForm;

        public FastColoredTextBox()
        {
            textBox = new RichTextBox
            {
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.None,
                HideSelection = false,
                DetectUrls = false
            };
            textBox.KeyDown += TextBox_KeyDown;
            textBox.KeyUp += (sender, e) => OnKeyUp(e);
            textBox.VScroll += TextBox_VScroll;
            textBox.TextChanged += TextBox_TextChanged;
            Controls.Add(textBox);
        }

        public new event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<ShortcutEventArgs> ShortCutTriggered;

        // Designer settings that a plain text box has no use for are only kept.
        public char[] AutoCompleteBracketsList { get; set; }
        public new Size AutoScrollMinSize { get; set; }
        public Brush BackBrush { get; set; }
        public Color BookmarkColor { get; set; }
        public int CharHeight { get; set; }
        public int CharWidth { get; set; }
        public int DefaultMarkerSize { get; set; }
        public Color DisabledColor { get; set; }
        public string HotKeys { get; set; }
        public bool IsReplaceMode { get; set; }
        public int LineInterval { get; set; }
        public Padding Paddings { get; set; }
        public Color SelectionColor { get; set; }
        public ServiceColors ServiceColors { get; set; }
        public Color ServiceLinesColor { get; set; }
        public int Zoom { get; set; } = 100;

        public bool ReadOnly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; }
        }

        public bool WordWrap
        {
            get { return textBox.WordWrap; }
            set { textBox.WordWrap = value; }
        }

        /// <summary>Lines are counted by '\n', so "a\nb\n" has three and an empty text one.</summary>
        public int LinesCount
        {
            get { return linesCount; }
        }

        public Range Range
        {
            get { return new Range(this, 0, textBox.TextLength); }
        }

        public override string Text
        {
            // The base constructor may reach this before the text box exists.
            get { return textBox == null ? "" : textBox.Text; }
            set
            {
                if (textBox == null)
                    return;
                updating = true;
                textBox.Text = value ?? "";
                ResetStyle(0, textBox.TextLength);
                updating = false;
                linesCount = CountLines(textBox.Text);
                TextChanged?.Invoke(this, new TextChangedEventArgs(Range));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Adds the text at the end without moving the view and raises TextChanged for it.</summary>
        public void AppendText2(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            int start = textBox.TextLength;
            Edit(0, () =>
            {
                textBox.AppendText(text);
                ResetStyle(start, textBox.TextLength - start);
            });
            linesCount += CountLines(text) - 1;
            TextChanged?.Invoke(this, new TextChangedEventArgs(new Range(this, start, textBox.TextLength - start)));
        }

        /// <summary>Removes the first lineCount lines (all of them when there are no more).</summary>
        public void RemoveFirst(int lineCount)
        {
            string text = textBox.Text;
            int end = 0;
            for (int i = 0; i < lineCount && end < text.Length; i++)
            {
                int newLine = text.IndexOf('\n', end);
                end = newLine < 0 ? text.Length : newLine + 1;
            }
            if (end == 0)
                return;
            Edit(end, () =>
            {
                textBox.Select(0, end);
                textBox.SelectedText = "";
            });
            linesCount = CountLines(textBox.Text);
            TextChanged?.Invoke(this, new TextChangedEventArgs(new Range(this, 0, 0)));
        }

        public void ClearLines()
        {
            Text = "";
        }

        public void GoEnd()
        {
            updating = true;
            textBox.Select(textBox.TextLength, 0);
            textBox.ScrollToCaret();
            updating = false;
            firstVisibleLine = FirstVisibleLine();
        }

        public void ShowFindDialog()
        {
            ShowFindDialog(null);
        }

        /// <summary>Opens the find prompt (one per control); each Find selects the next match after the caret.</summary>
        public void ShowFindDialog(string findText)
        {
            if (findForm == null || findForm.IsDisposed)
            {
                findForm = new PromptForm("Find", "Find next");
                findForm.Accepted += (sender, e) => FindNext(findForm.Value);
            }
            if (findText != null)
                findForm.Value = findText;
            if (findForm.Visible)
                findForm.Activate();
            else
                findForm.Show(FindForm());
        }

        /// <summary>Asks for a line number and moves the caret to the start of that line.</summary>
        public void ShowGoToDialog()
        {
            using (PromptForm form = new PromptForm("Go to line (1 - " + linesCount + ")", "OK"))
            {
                form.Value = (textBox.GetLineFromCharIndex(textBox.SelectionStart) + 1).ToString();
                if (form.ShowDialog(FindForm()) != DialogResult.OK || !int.TryParse(form.Value.Trim(), out int line))
                    return;
                string text = textBox.Text;
                int index = 0;
                for (int i = 1; i < line && index < text.Length; i++)
                {
                    int newLine = text.IndexOf('\n', index);
                    index = newLine < 0 ? text.Length : newLine + 1;
                }
                textBox.Select(index, 0);
                textBox.ScrollToCaret();
                textBox.Focus();
            }
        }

        internal void SetStyle(Style style, Regex regex, int start, int length)
        {
            string text = textBox.Text;
            start = Math.Min(start, text.Length);
            length = Math.Min(length, text.Length - start);
            MatchCollection matches = regex.Matches(text.Substring(start, length));
            if (matches.Count == 0)
                return;
            Edit(0, () =>
            {
                foreach (Match match in matches)
                {
                    if (match.Length == 0)
                        continue;
                    textBox.Select(start + match.Index, match.Length);
                    style.Apply(textBox);
                }
            });
        }

        /// <summary>Spans are not tracked per style, so this puts the whole range back to the plain colours.</summary>
        internal void ClearStyle(int start, int length)
        {
            start = Math.Min(start, textBox.TextLength);
            length = Math.Min(length, textBox.TextLength - start);
            if (length > 0)
                Edit(0, () => ResetStyle(start, length));
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            textBox.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            textBox.ForeColor = ForeColor;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            textBox.Font = Font;
        }

        /// <summary>
        /// Runs an edit that selects text, then puts back the view and, when it was in view, the
        /// selection. removed is the count of characters the edit took from the start.
        /// </summary>
        private void Edit(int removed, Action edit)
        {
            updating = true;
            int top = Math.Max(0, textBox.GetCharIndexFromPosition(new Point(1, 1)) - removed);
            int bottom = textBox.GetCharIndexFromPosition(new Point(1, textBox.ClientSize.Height - 1)) - removed;
            int selectionStart = textBox.SelectionStart - removed;
            int selectionLength = textBox.SelectionLength;
            edit();
            // Selecting scrolls just enough to show the caret: from the end, the top line lands at the top.
            textBox.Select(textBox.TextLength, 0);
            textBox.Select(top, 0);
            if (selectionStart >= top && selectionStart + selectionLength <= bottom)
                textBox.Select(selectionStart, selectionLength);
            updating = false;
            firstVisibleLine = FirstVisibleLine();
        }

        private void ResetStyle(int start, int length)
        {
            textBox.Select(start, length);
            textBox.SelectionColor = ForeColor;
            textBox.SelectionBackColor = BackColor;
            textBox.SelectionFont = Font;
        }

        private void FindNext(string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            string text = textBox.Text;
            int from = Math.Min(textBox.SelectionStart + textBox.SelectionLength, text.Length);
            int index = text.IndexOf(value, from, StringComparison.OrdinalIgnoreCase);
            if (index < 0)
                index = text.IndexOf(value, StringComparison.OrdinalIgnoreCase);
            findForm.Message = index < 0 ? "Not found" : "";
            if (index < 0)
                return;
            textBox.Select(index, value.Length);
            textBox.ScrollToCaret();
        }

        private int FirstVisibleLine()
        {
            return textBox.GetLineFromCharIndex(textBox.GetCharIndexFromPosition(new Point(1, 1)));
        }

        private static int CountLines(string text)
        {
            int count = 1;
            foreach (char c in text)
                if (c == '\n')
                    count++;
            return count;
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != (Keys.Control | Keys.F))
                return;
            e.Handled = true;
            ShortCutTriggered?.Invoke(this, new ShortcutEventArgs(FCTBAction.Find));
            ShowFindDialog();
        }

        private void TextBox_VScroll(object sender, EventArgs e)
        {
            if (updating)
                return;
            int oldLine = firstVisibleLine;
            firstVisibleLine = FirstVisibleLine();
            if (firstVisibleLine != oldLine)
                OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, oldLine, firstVisibleLine, ScrollOrientation.VerticalScroll));
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Only the user's own typing gets here; the control's edits raise TextChanged themselves.
            if (updating)
                return;
            linesCount = CountLines(textBox.Text);
            TextChanged?.Invoke(this, new TextChangedEventArgs(Range));
        }
    }
}
