// Stand-in for the FastColoredTextBox package's event arguments: the text that changed, and the
// shortcut the user pressed in the control.
using System;

namespace FastColoredTextBoxNS
{
    public enum FCTBAction
    {
        None,
        Find,
        FindChar
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Range changedRange)
        {
            ChangedRange = changedRange;
        }

        public Range ChangedRange { get; }
    }

    public class ShortcutEventArgs : EventArgs
    {
        public ShortcutEventArgs(FCTBAction submittedAction)
        {
            SubmittedAction = submittedAction;
        }

        public FCTBAction SubmittedAction { get; }
    }
}
