/*
 * Keeps the update files in a list and rebuilds the checked list box from it after every change to
 * the list, the lock flag or the recommendations. Each Update...Recommended call lets every file
 * recompute its recommendation, then RefreshList copies recommendation into selection while boxes
 * are locked. A user's click is written back to its file only when boxes are unlocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceInfo;
using DeviceInformationLib;

namespace DeviceUpdateUI
{
    /// <summary>
    /// Lists the files of an update, each with a box that says whether it is sent. While the
    /// boxes are locked, each file is selected exactly when it is recommended for the device.
    /// </summary>
    public partial class UpdateFileInfo : UserControl
    {
        private readonly List<GardatixUpdateFile> _updateFiles = new List<GardatixUpdateFile>();
        /// <summary>
        /// Starts false, so until EnableCheckboxes is set, selection follows recommendation and
        /// clicks are undone.
        /// </summary>
        private bool _enableCheckboxes;

        public UpdateFileInfo()
        {
            InitializeComponent();
        }

        public IEnumerable<GardatixUpdateFile> UpdateFiles => _updateFiles;

        public bool EnableCheckboxes
        {
            set
            {
                _enableCheckboxes = value;
                RefreshList();
            }
        }

        public void Clear()
        {
            _updateFiles.Clear();
            RefreshList();
        }

        public void AddRange(IEnumerable<GardatixUpdateFile> files)
        {
            _updateFiles.AddRange(files);
            RefreshList();
        }

        public void UpdateMainFirmwareRecommended(Product product)
        {
            UpdateRecommended(file => file.UpdateMainRecommended(product));
        }

        public void UpdateIMUFirmwareRecommended(IMUModuleInfo imuModule)
        {
            UpdateRecommended(file => file.UpdateIMURecommended(imuModule));
        }

        public void UpdateHelperFirmwareRecommended(string version)
        {
            UpdateRecommended(file => file.UpdateHelperRecommended(version));
        }

        public void UpdateGPSFirmwareRecommended(GPSModuleInfo gpsModule)
        {
            UpdateRecommended(file => file.UpdateGPSRecommended(gpsModule));
        }

        /// <summary>
        /// Called from the device's parse thread as well as the UI thread.
        /// </summary>
        private void UpdateRecommended(Action<GardatixUpdateFile> update)
        {
            // The files change on the calling thread; only the rebuild is sent to the UI thread,
            // which alone may touch the control.
            _updateFiles.ForEach(update);
            if (InvokeRequired)
                BeginInvoke(new Action(RefreshList));
            else
                RefreshList();
        }

        private void RefreshList()
        {
            // Detached so that rebuilding the items never runs the handler; reattached once the
            // list is complete.
            filesChecklist.ItemCheck -= FilesChecklist_ItemCheck;
            filesChecklist.BeginUpdate();
            filesChecklist.Items.Clear();
            foreach (GardatixUpdateFile file in _updateFiles)
            {
                if (!_enableCheckboxes)
                    file.FileSelected = file.FileRecommend;
                filesChecklist.Items.Add(file, file.FileSelected);
            }
            filesChecklist.EndUpdate();
            filesChecklist.ItemCheck += FilesChecklist_ItemCheck;
        }

        private void FilesChecklist_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!_enableCheckboxes)
            {
                // Setting NewValue back to CurrentValue cancels the click.
                e.NewValue = e.CurrentValue;
                return;
            }
            // e.Index matches the list index because items are added in _updateFiles order.
            _updateFiles[e.Index].FileSelected = e.NewValue == CheckState.Checked;
        }
    }
}
