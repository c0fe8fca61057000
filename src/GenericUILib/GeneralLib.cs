using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceInfo;

namespace GenericUILib
{
    /// <summary>
    /// The program's shared state: settings, clearance, the tab pages, the link to the device and
    /// the device's debug tags.
    /// </summary>
    public static class GeneralLib
    {
        #region Settings

        /// <summary>
        /// The folder for the settings file and every file the tabs keep, the device catalogue's
        /// included (one folder, DeviceInfo.SAVE_FILE_LOCATION).
        /// </summary>
        public static string SAVE_FILES_PATH
        {
            get { return DeviceInfo.DeviceInfo.SAVE_FILE_LOCATION; }
            set { DeviceInfo.DeviceInfo.SAVE_FILE_LOCATION = value; }
        }

        public const string SETTINGS_FILE = "Settings.txt";
        private const string LOCATION_SETTING = "Window Location:";
        private const string SIZE_SETTING = "Window Size:";

        public static ComOptions _ComOptions = new ComOptions();
        public static OnConnectOptions _OnConnectOption = new OnConnectOptions();

        /// <summary>
        /// Moves the main window (a non-empty point) or returns where it is (an empty one).
        /// </summary>
        public static Func<Point, Point> initLocation;
        /// <summary>
        /// Resizes the main window (a non-empty size) or returns its size (an empty one).
        /// </summary>
        public static Func<Size, Size> initSize;
        public static Point formLocationCenter;

        /// <summary>
        /// Reads the settings file: each line is offered to every registered options group until
        /// one claims it; the window's place and size lines move the main window.
        /// </summary>
        public static void InitFromFile()
        {
            string file = Path.Combine(SAVE_FILES_PATH, SETTINGS_FILE);
            if (!File.Exists(file))
                return;

            foreach (string line in File.ReadAllLines(file))
            {
                if (line.StartsWith(LOCATION_SETTING))
                {
                    int[] xy = ReadPair(line);
                    if (xy != null) initLocation?.Invoke(new Point(xy[0], xy[1]));
                }
                else if (line.StartsWith(SIZE_SETTING))
                {
                    int[] wh = ReadPair(line);
                    if (wh != null) initSize?.Invoke(new Size(wh[0], wh[1]));
                }
                else
                {
                    OptionDialog.RegisteredOptions.Any(options => options.LoadSettingsFromFile(line));
                }
            }
        }

        /// <summary>
        /// Writes every registered options group and the main window's place and size.
        /// </summary>
        public static void SaveSettings()
        {
            Directory.CreateDirectory(SAVE_FILES_PATH);
            string settings = string.Concat(OptionDialog.RegisteredOptions.Select(options => options.WriteOptions()));
            if (initLocation != null)
            {
                Point location = initLocation(Point.Empty);
                settings += $"{LOCATION_SETTING}{{{location.X},{location.Y}}}\r\n";
            }
            if (initSize != null)
            {
                Size size = initSize(Size.Empty);
                settings += $"{SIZE_SETTING}{{{size.Width},{size.Height}}}\r\n";
            }
            File.WriteAllText(Path.Combine(SAVE_FILES_PATH, SETTINGS_FILE), settings);
        }

        /// <summary>
        /// "Name:{a,b}" gives { a, b }; anything else gives null.
        /// </summary>
        private static int[] ReadPair(string line)
        {
            string[] values = line.Substring(line.IndexOf(':') + 1).Trim().Trim('{', '}').Split(',');
            if (values.Length == 2 && int.TryParse(values[0], out int a) && int.TryParse(values[1], out int b))
                return new[] { a, b };
            return null;
        }

        #endregion

        #region Clearance

        /// <summary>
        /// 0 for a user, 1 for a temporary developer clearance, 2 for a developer. Tabs and
        /// options groups up to this level are shown.
        /// </summary>
        public static int ClearanceLevel { get; private set; }
        public static bool isDeveloper => ClearanceLevel > 0;
        public static int secretClickCounter;

        public static void ChangeClearance(bool developer)
        {
            ClearanceLevel = developer ? 2 : 0;
            InitTabPages();
        }

        public static void GiveTempClearance()
        {
            ClearanceLevel = 1;
            InitTabPages();
        }

        #endregion

        #region Tabs

        public static TabControl tabControl;
        public static TabPage CurrentTab;
        public static bool powerSavingMode;
        private static List<TabPage> allTabPages;
        private static TabControl tabPagesOwner;

        /// <summary>
        /// Shows the tabs whose main control the clearance allows, in their first order.
        /// </summary>
        public static void InitTabPages()
        {
            if (tabControl == null)
                return;
            if (tabPagesOwner != tabControl)
            {
                tabPagesOwner = tabControl;
                allTabPages = tabControl.TabPages.Cast<TabPage>().ToList();
            }

            TabPage selected = tabControl.SelectedTab;
            tabControl.TabPages.Clear();
            foreach (TabPage page in allTabPages)
            {
                (page as ToolboxTabPage)?.GetMainControl();
                if (((page as ToolboxTabPage)?.MainControl?.IsForDeveloper ?? 0) <= ClearanceLevel)
                    tabControl.TabPages.Add(page);
            }
            if (selected != null && tabControl.TabPages.Contains(selected))
                tabControl.SelectedTab = selected;
            CurrentTab = tabControl.SelectedTab;
        }

        /// <summary>
        /// Hands a parsed device line to the main control of every tab, shown or not.
        /// </summary>
        public static void ManageTabData(string idTag, string[] tags, string message)
        {
            if (idTag == "$DEBUGIDREQUEST")
                DebugTags.Update(tags);

            // The list of every page is only ever replaced, never changed, so no copy is made for
            // each line; the tab control's own list can change on the UI thread.
            IEnumerable<TabPage> pages = allTabPages ?? tabControl?.TabPages.Cast<TabPage>().ToList() ?? Enumerable.Empty<TabPage>();
            foreach (ToolboxTabPage page in pages.OfType<ToolboxTabPage>())
                page.MainControl?.ManageTags(idTag, message, tags);
        }

        #endregion

        #region Device

        /// <summary>
        /// Sends a string (split into CRLF-ended lines) or a byte array (as it is) to the device.
        /// </summary>
        public static Action<object> SendData { get; set; }
        public static bool ActiveMode;
        public static bool RequestInfo;
        public static SerialNumber device = new SerialNumber(0);

        public static DebugTagTable DebugTags { get; } = new DebugTagTable();
        /// <summary>
        /// The debug output mask last set on the device.
        /// </summary>
        public static ulong debugOptions;

        /// <summary>
        /// The command that turns the device's debug output off.
        /// </summary>
        public static string ResetDiagnosticTag()
        {
            debugOptions = 0;
            return DebugTags.GetDebugCommand(debugOptions, null);
        }

        public static bool CrashDetectorEnabled;
        public static CrashDetector crashDetector = new CrashDetector();

        #endregion

        #region UI

        private static readonly Dictionary<ToolTipIcon, ToolTip> toolTips = new Dictionary<ToolTipIcon, ToolTip>();

        public static void SetToolTip(Control control, string text, ToolTipIcon icon)
        {
            if (!toolTips.TryGetValue(icon, out ToolTip toolTip))
                toolTips[icon] = toolTip = new ToolTip { ToolTipIcon = icon, ToolTipTitle = icon == ToolTipIcon.None ? "" : icon.ToString(), AutoPopDelay = 20000 };
            toolTip.SetToolTip(control, text);
        }

        /// <summary>
        /// Stops Enter from ringing in a text box whose KeyUp acts on it.
        /// </summary>
        public static void IgnoreKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                e.SuppressKeyPress = true;
        }

        #endregion
    }
}
