// Stand-in for the FastColoredTextBox control, written from its callers (the terminal tab and its
// subclass): a read-only text view that appends, trims, colours regex matches and finds text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    /// <summary>
    /// Keeps the text as lines and paints only the rows in view, so it stays quick with hundreds of
    /// thousands of lines. Places are (column, line) points. The user scrolls, selects with the
    /// mouse, copies with Ctrl+C and finds with Ctrl+F; typing is not supported.
    /// </summary>
    public class FastColoredTextBox : UserControl, ISupportInitialize
    {
        internal static readonly StringFormat TextFormat = CreateTextFormat();
        private const int TextMargin = 2;
        private readonly TextView view = new TextView { Dock = DockStyle.Fill };
        private readonly VScrollBar vScrollBar = new VScrollBar { Dock = DockStyle.Right };
        private readonly HScrollBar hScrollBar = new HScrollBar { Dock = DockStyle.Bottom };
        private readonly List<Line> lines = new List<Line> { new Line("") };
        private Font drawFont;
        private float charWidth;
        private int firstLine;
        private int firstColumn;
        private Point anchor;
        private Point caret;
        private bool wordWrap;
        // Set while the control moves its own scroll bar, so that raises no Scroll.
        private bool updating;
        private PromptForm findForm;

        public FastColoredTextBox()
        {
            Controls.Add(view);
            Controls.Add(hScrollBar);
            Controls.Add(vScrollBar);
            view.Paint += (sender, e) => DrawText(e.Graphics);
            view.Resize += (sender, e) => UpdateView();
            view.MouseDown += (sender, e) => MouseSelect(e, true);
            view.MouseMove += (sender, e) => MouseSelect(e, false);
            view.MouseWheel += (sender, e) => SetFirstLine(firstLine - e.Delta / 120 * 3, true);
            view.KeyDown += View_KeyDown;
            view.KeyUp += (sender, e) => OnKeyUp(e);
            vScrollBar.ValueChanged += (sender, e) => { if (!updating) SetFirstLine(vScrollBar.Value, true); };
            hScrollBar.ValueChanged += (sender, e) => { firstColumn = hScrollBar.Value; view.Invalidate(); };
            UpdateFont();
        }

        public new event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<ShortcutEventArgs> ShortCutTriggered;

        // Designer settings that a plain text view has no use for are only kept.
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
        public bool ReadOnly { get; set; }
        public Padding Paddings { get; set; }
        public ServiceColors ServiceColors { get; set; }
        public Color ServiceLinesColor { get; set; }
        public int Zoom { get; set; } = 100;

        /// <summary>Extra pixels between rows.</summary>
        public int LineInterval { get; set; }

        /// <summary>Laid over selected text; when empty the system highlight colours are used.</summary>
        public Color SelectionColor { get; set; }

        public bool WordWrap
        {
            get { return wordWrap; }
            set
            {
                wordWrap = value;
                firstColumn = 0;
                UpdateView();
            }
        }

        /// <summary>Lines are split at '\n', so "a\nb\n" has three and an empty text one.</summary>
        public int LinesCount
        {
            get { return lines.Count; }
        }

        public Range Range
        {
            get { return new Range(this, 0, 0, lines.Count - 1); }
        }

        // Hides Control.Text rather than overriding it: Mono reads the virtual Text as the window
        // caption on every layout and paint, and joining all lines each time is far too slow.
        public new string Text
        {
            get { return string.Join("\n", lines.Select(line => line.Text)); }
            set
            {
                lines.Clear();
                lines.AddRange((value ?? "").Split('\n').Select(text => new Line(text)));
                firstLine = 0;
                anchor = caret = Point.Empty;
                UpdateView();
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
            string[] parts = text.Split('\n');
            int fromLine = lines.Count - 1;
            int fromChar = lines[fromLine].Text.Length;
            lines[fromLine].Text += parts[0];
            lines.AddRange(parts.Skip(1).Select(part => new Line(part)));
            UpdateView();
            TextChanged?.Invoke(this, new TextChangedEventArgs(new Range(this, fromLine, fromChar, lines.Count - 1)));
        }

        /// <summary>Removes the first lineCount lines; the view keeps showing the same text.</summary>
        public void RemoveFirst(int lineCount)
        {
            lineCount = Math.Min(lineCount, lines.Count);
            if (lineCount <= 0)
                return;
            lines.RemoveRange(0, lineCount);
            if (lines.Count == 0)
                lines.Add(new Line(""));
            firstLine = Math.Max(0, firstLine - lineCount);
            anchor = anchor.Y < lineCount ? Point.Empty : new Point(anchor.X, anchor.Y - lineCount);
            caret = caret.Y < lineCount ? Point.Empty : new Point(caret.X, caret.Y - lineCount);
            UpdateView();
            TextChanged?.Invoke(this, new TextChangedEventArgs(new Range(this, 0, 0, -1)));
        }

        public void ClearLines()
        {
            Text = "";
        }

        /// <summary>Moves the caret to the end of the text and scrolls to it.</summary>
        public void GoEnd()
        {
            anchor = caret = new Point(lines[lines.Count - 1].Text.Length, lines.Count - 1);
            SetFirstLine(EndFirstLine(), false);
            view.Invalidate();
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
            using (PromptForm form = new PromptForm("Go to line (1 - " + lines.Count + ")", "OK"))
            {
                form.Value = (caret.Y + 1).ToString();
                if (form.ShowDialog(FindForm()) != DialogResult.OK || !int.TryParse(form.Value.Trim(), out int line))
                    return;
                line = Math.Max(0, Math.Min(line - 1, lines.Count - 1));
                anchor = caret = new Point(0, line);
                ScrollTo(line);
                view.Focus();
            }
        }

        /// <summary>Styles each match of the regex, line by line, that ends after (fromChar, fromLine).</summary>
        internal void SetStyle(Style style, Regex regex, int fromLine, int fromChar, int toLine)
        {
            for (int i = Math.Max(0, fromLine); i <= Math.Min(toLine, lines.Count - 1); i++)
            {
                Line line = lines[i];
                int from = i == fromLine ? fromChar : 0;
                line.Spans?.RemoveAll(span => span.Style == style && span.Start >= from);
                foreach (Match match in regex.Matches(line.Text))
                {
                    if (match.Length == 0 || match.Index + match.Length <= from)
                        continue;
                    if (line.Spans == null)
                        line.Spans = new List<StyleSpan>();
                    line.Spans.Add(new StyleSpan { Start = match.Index, Length = match.Length, Style = style });
                }
            }
            view.Invalidate();
        }

        /// <summary>Takes the given styles (all, when none are given) off the range.</summary>
        internal void ClearStyle(Style[] styles, int fromLine, int fromChar, int toLine)
        {
            for (int i = Math.Max(0, fromLine); i <= Math.Min(toLine, lines.Count - 1); i++)
            {
                int from = i == fromLine ? fromChar : 0;
                lines[i].Spans?.RemoveAll(span => span.Start + span.Length > from
                    && (styles.Length == 0 || styles.Contains(span.Style)));
            }
            view.Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateFont();
            UpdateView();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            view.Invalidate();
        }

        private int RowHeight => drawFont.Height + LineInterval;

        private int VisibleRows => Math.Max(1, view.ClientSize.Height / RowHeight);

        private int Columns => Math.Max(1, (int)((view.ClientSize.Width - 2 * TextMargin) / charWidth));

        private int RowsOf(int line) => wordWrap ? Math.Max(1, (lines[line].Text.TrimEnd('\r').Length + Columns - 1) / Columns) : 1;

        private static bool Before(Point a, Point b) => a.Y < b.Y || (a.Y == b.Y && a.X < b.X);

        private RectangleF Cell(int column, int count, int y) => new RectangleF(TextMargin + column * charWidth, y, count * charWidth, RowHeight);

        /// <summary>The first line that still fills the view down to the last line.</summary>
        private int EndFirstLine()
        {
            int line = lines.Count - 1;
            int rows = RowsOf(line);
            while (line > 0 && rows + RowsOf(line - 1) <= VisibleRows)
                rows += RowsOf(--line);
            return line;
        }

        private void SetFirstLine(int line, bool byUser)
        {
            line = Math.Max(0, Math.Min(line, EndFirstLine()));
            if (line == firstLine)
                return;
            int oldLine = firstLine;
            firstLine = line;
            UpdateView();
            if (byUser)
                OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, oldLine, line, ScrollOrientation.VerticalScroll));
        }

        private void ScrollTo(int line)
        {
            int rows = 0;
            int last = firstLine;
            while (last < lines.Count && rows + RowsOf(last) <= VisibleRows)
                rows += RowsOf(last++);
            if (line < firstLine || line >= last)
                SetFirstLine(line, true);
            view.Invalidate();
        }

        private void UpdateView()
        {
            updating = true;
            int endFirstLine = EndFirstLine();
            firstLine = Math.Min(firstLine, endFirstLine);
            vScrollBar.Value = 0;
            vScrollBar.LargeChange = VisibleRows;
            vScrollBar.Maximum = endFirstLine + VisibleRows - 1;
            vScrollBar.Value = firstLine;
            updating = false;
            int widest = 0;
            for (int i = firstLine; !wordWrap && i < Math.Min(lines.Count, firstLine + VisibleRows); i++)
                widest = Math.Max(widest, lines[i].Text.Length);
            // Showing or hiding the bar resizes the view, which updates it again from other rows,
            // so this call goes on from its own rows, not from the bar's state.
            bool wide = !wordWrap && widest > Columns;
            hScrollBar.Visible = wide;
            firstColumn = wide ? Math.Min(firstColumn, widest - Columns) : 0;
            hScrollBar.Value = 0;
            hScrollBar.LargeChange = Columns;
            hScrollBar.Maximum = Math.Max(0, widest - 1);
            hScrollBar.Value = firstColumn;
            view.Invalidate();
        }

        private void UpdateFont()
        {
            // A proportional font is swapped for a monospaced one of the same size, so that every
            // character takes one column.
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                float narrow = graphics.MeasureString("iiiiiiiiii", Font, PointF.Empty, TextFormat).Width;
                float wide = graphics.MeasureString("MMMMMMMMMM", Font, PointF.Empty, TextFormat).Width;
                drawFont = Math.Abs(wide - narrow) < 1 ? Font : new Font(FontFamily.GenericMonospace, Font.Size, Font.Style);
                charWidth = graphics.MeasureString(new string('M', 100), drawFont, PointF.Empty, TextFormat).Width / 100;
            }
        }

        private void DrawText(Graphics graphics)
        {
            graphics.Clear(BackColor);
            Point from = Before(anchor, caret) ? anchor : caret;
            Point to = Before(anchor, caret) ? caret : anchor;
            int y = 0;
            for (int i = firstLine; i < lines.Count && y < view.ClientSize.Height; i++)
            {
                // Shown without the '\r' ending and with control characters as spaces.
                string text = new string(lines[i].Text.TrimEnd('\r').Select(c => c < ' ' ? ' ' : c).ToArray());
                int selectedFrom = i == from.Y ? from.X : 0;
                int selectedTo = i < from.Y || i > to.Y ? selectedFrom : i == to.Y ? to.X : text.Length;
                for (int row = 0; row < RowsOf(i) && y < view.ClientSize.Height; row++, y += RowHeight)
                {
                    int start = wordWrap ? row * Columns : firstColumn;
                    // A wrapped row holds Columns characters, an unwrapped one also the cut-off next.
                    int length = Math.Max(0, Math.Min(wordWrap ? Columns : Columns + 1, text.Length - start));
                    DrawRow(graphics, lines[i], text, start, length, y, selectedFrom, selectedTo);
                }
            }
        }

        /// <summary>Styled runs are drawn by their style, the rest in ForeColor, the selection over both.</summary>
        private void DrawRow(Graphics graphics, Line line, string text, int start, int length, int y, int selectedFrom, int selectedTo)
        {
            bool[] styled = new bool[length];
            foreach (StyleSpan span in line.Spans ?? Enumerable.Empty<StyleSpan>())
            {
                int a = Math.Max(span.Start, start);
                int b = Math.Min(span.Start + span.Length, start + length);
                if (a >= b)
                    continue;
                span.Style.Draw(graphics, text.Substring(a, b - a), drawFont, Cell(a - start, b - a, y));
                for (int k = a; k < b; k++)
                    styled[k - start] = true;
            }
            using (Brush foreBrush = new SolidBrush(ForeColor))
            {
                for (int k = 0; k < length; k++)
                {
                    int end = k;
                    while (end < length && !styled[end])
                        end++;
                    if (end > k)
                        graphics.DrawString(text.Substring(start + k, end - k), drawFont, foreBrush, Cell(k, end - k, y).Location, TextFormat);
                    k = end;
                }
            }
            int selectionStart = Math.Max(selectedFrom, start);
            int selectionEnd = Math.Min(selectedTo, start + length);
            if (selectionStart >= selectionEnd)
                return;
            RectangleF cell = Cell(selectionStart - start, selectionEnd - selectionStart, y);
            if (SelectionColor.IsEmpty)
            {
                graphics.FillRectangle(SystemBrushes.Highlight, cell);
                graphics.DrawString(text.Substring(selectionStart, selectionEnd - selectionStart), drawFont, SystemBrushes.HighlightText, cell.Location, TextFormat);
            }
            else
            {
                using (Brush selectionBrush = new SolidBrush(SelectionColor))
                    graphics.FillRectangle(selectionBrush, cell);
            }
        }

        /// <summary>The place under a point of the view.</summary>
        private Point HitTest(Point point)
        {
            int top = 0;
            for (int i = firstLine; i < lines.Count; i++)
            {
                int rows = RowsOf(i);
                if (point.Y < top + rows * RowHeight)
                {
                    int row = Math.Max(0, (point.Y - top) / RowHeight);
                    int column = (wordWrap ? row * Columns : firstColumn) + (int)Math.Round((point.X - TextMargin) / charWidth);
                    return new Point(Math.Max(0, Math.Min(column, lines[i].Text.TrimEnd('\r').Length)), i);
                }
                top += rows * RowHeight;
            }
            return new Point(lines[lines.Count - 1].Text.Length, lines.Count - 1);
        }

        private void FindNext(string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            Point from = Before(anchor, caret) ? caret : anchor;
            // The caret's own line is searched again at the end, for matches before the caret.
            for (int k = 0; k <= lines.Count; k++)
            {
                int i = (from.Y + k) % lines.Count;
                int index = lines[i].Text.IndexOf(value, k == 0 ? Math.Min(from.X, lines[i].Text.Length) : 0, StringComparison.OrdinalIgnoreCase);
                if (index < 0)
                    continue;
                anchor = new Point(index, i);
                caret = new Point(index + value.Length, i);
                findForm.Message = "";
                ScrollTo(i);
                return;
            }
            findForm.Message = "Not found";
        }

        /// <summary>A press starts a selection and a drag extends it.</summary>
        private void MouseSelect(MouseEventArgs e, bool start)
        {
            if (e.Button != MouseButtons.Left)
                return;
            caret = HitTest(e.Location);
            if (start)
            {
                view.Focus();
                anchor = caret;
            }
            view.Invalidate();
        }

        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.Control | Keys.F))
            {
                ShortCutTriggered?.Invoke(this, new ShortcutEventArgs(FCTBAction.Find));
                ShowFindDialog();
            }
            else if (e.KeyData == (Keys.Control | Keys.C) && anchor != caret)
            {
                Point from = Before(anchor, caret) ? anchor : caret;
                Point to = Before(anchor, caret) ? caret : anchor;
                string text = string.Join("\n", lines.Skip(from.Y).Take(to.Y - from.Y + 1).Select(line => line.Text));
                Clipboard.SetText(text.Substring(from.X, text.Length - from.X - (lines[to.Y].Text.Length - to.X)));
            }
            else if (e.KeyData == Keys.PageUp || e.KeyData == Keys.PageDown)
            {
                SetFirstLine(firstLine + (e.KeyData == Keys.PageUp ? -VisibleRows : VisibleRows), true);
            }
        }

        private static StringFormat CreateTextFormat()
        {
            StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
            return format;
        }

        private class Line
        {
            public string Text;
            public List<StyleSpan> Spans;

            public Line(string text)
            {
                Text = text;
            }
        }

        private class StyleSpan
        {
            public int Start;
            public int Length;
            public Style Style;
        }

        /// <summary>The drawing surface.</summary>
        private class TextView : Control
        {
            public TextView()
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                    | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            }
        }
    }
}
