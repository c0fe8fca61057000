/*
 * Keeps one process-wide list of option groups and, when the form loads, builds a group box for
 * each group whose ProtectionLevel does not exceed GeneralLib.ClearanceLevel, with a label and a
 * drop-down for each setting. The drop-downs of each group are kept in _choices in the order
 * LoadOptions returned them. On OK, each shown group's SetOptions receives the selected indexes in
 * that same order. Cancel leaves every group untouched. A group appears only if AddOptions
 * registered it before the dialog loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// Shows one choice list per setting of every registered options group that the clearance
    /// allows, and gives the chosen positions back to each group on OK.
    /// </summary>
    public partial class OptionDialog : Form
    {
        /// <summary>
        /// Static, so all dialog instances share it.
        /// </summary>
        private static readonly List<Options> _options = new List<Options>();
        /// <summary>
        /// Every group registered with AddOptions, in order; the settings file holds them all.
        /// </summary>
        public static IEnumerable<Options> RegisteredOptions => _options;

        /// <summary>
        /// Point.Empty keeps the default location.
        /// </summary>
        public Point SetPosition { private get; set; } = Point.Empty;

        /// <summary>
        /// Filled only for the groups shown on load, so OK never calls SetOptions on a group the
        /// clearance hid.
        /// </summary>
        private readonly Dictionary<Options, List<ComboBox>> _choices = new Dictionary<Options, List<ComboBox>>();

        public OptionDialog()
        {
            InitializeComponent();
        }

        public static void AddOptions(params Options[] options)
        {
            // Null entries are ignored, and so are groups already in the list as judged by their
            // Equals, so a second registration keeps the first position.
            foreach (Options one in options)
                if (one != null && !_options.Contains(one))
                    _options.Add(one);
        }

        private void OptionDialog_Load(object sender, EventArgs e)
        {
            // Point.Empty means the default location is kept.
            if (SetPosition != Point.Empty)
                Location = SetPosition;

            foreach (Options options in _options.Where(x => x.ProtectionLevel <= GeneralLib.ClearanceLevel))
            {
                GroupBox group = new GroupBox { Text = options.Name, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Top };
                TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Top };
                List<ComboBox> lists = new List<ComboBox>();
                foreach (LoadOptions setting in options.LoadOptions(GeneralLib.ClearanceLevel))
                {
                    ComboBox list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
                    list.Items.AddRange(setting.optionNames);
                    // A stored position past the end of the names clears the selection; for
                    // example, LastIndex 3 with three names gives -1.
                    list.SelectedIndex = setting.LastIndex < list.Items.Count ? setting.LastIndex : -1;
                    // The two-column table fills row by row, so a label followed by its list makes
                    // one row per setting.
                    table.Controls.Add(new Label { Text = setting.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                    table.Controls.Add(list);
                    lists.Add(list);
                }
                group.Controls.Add(table);
                optionsPanel.Controls.Add(group);
                // Docking lays out controls from the back of the z-order forward, so bringing each
                // new Top-docked group to the front puts it below those already added and keeps
                // registration order from top to bottom.
                group.BringToFront();
                _choices[options] = lists;
            }
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<Options, List<ComboBox>> choice in _choices)
                choice.Key.SetOptions(choice.Value.Select(x => x.SelectedIndex).ToArray());
            DialogResult = DialogResult.OK;
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
