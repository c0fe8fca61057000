using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// A tab that takes the main window's key presses while it is the current tab.
    /// </summary>
    public interface IShortcut
    {
        void ManageKeyPress(KeyEventArgs e);
    }
}
