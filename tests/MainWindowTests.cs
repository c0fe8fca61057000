/*
 * Checks the running main window: its title must begin with the expected name, and with clearance
 * raised it must show eleven tab pages. Each page must be a ToolboxTabPage whose MainControl sits
 * among that page's own controls.
 */
using System.Linq;
using System.Windows.Forms;
using GenericUILib;
using Xunit;

namespace PelraNia.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowLoadsWithEveryTabHoldingItsMainControl()
        {
            TabControl tabs = App.Field<TabControl>("uiTabControl");
            string title = App.Ui(() => App.Window.Text);
            Assert.StartsWith("EvriMex V", title);

            // Clearance is raised before the pages are read and lowered in the finally block, so a
            // failed assertion never leaves later tests with it raised.
            App.Ui(() => GeneralLib.ChangeClearance(true));
            try
            {
                var pages = App.Ui(() => tabs.TabPages.Cast<TabPage>().ToList());
                Assert.Equal(11, pages.Count);
                foreach (TabPage page in pages)
                {
                    var toolboxPage = Assert.IsType<ToolboxTabPage>(page);
                    Assert.NotNull(toolboxPage.MainControl);
                    Assert.Contains((Control)toolboxPage.MainControl, App.Ui(() => page.Controls.Cast<Control>().ToList()));
                }
            }
            finally
            {
                App.Ui(() => GeneralLib.ChangeClearance(false));
            }
        }
    }
}
