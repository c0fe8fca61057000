/*
 * A fixed panel of device commands: most buttons send a constant text command through the shared
 * GeneralLib.SendData delegate via SendCmd. Reboot and clearing saved commands are not sent from
 * here; they raise events for the owner to handle. The owner sets ComConnected to enable the
 * reboot button, which the layout creates disabled. Tooltips are attached when the form loads.
 */
using GenericUILib;
using System;
using System.Windows.Forms;

namespace TerminalUI
{
    public partial class CommandPalette : Form
    {
        /// <summary>
        /// Raised only by the reboot button, which stays disabled until ComConnected is set true;
        /// the subscriber must do the actual restart.
        /// </summary>
        public event Action RebootTriggered;
        public event Action ClearSavedTriggered;

        /// <summary>
        /// Write-only: enables or disables rebootBtn and keeps no value of its own.
        /// </summary>
        public bool ComConnected { set { rebootBtn.Enabled = value; } }
        /// <summary>
        /// Setting false always restores the Normal state rather than any earlier window state.
        /// </summary>
        public bool Minimized { get { return WindowState == FormWindowState.Minimized; } set { WindowState = value ? FormWindowState.Minimized : FormWindowState.Normal; } }

        public CommandPalette()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public, but on its own form it runs from CommandPalette_Load, so the tooltips are in
        /// place before the user can hover.
        /// </summary>
        public void PopulateToolTips()
        {
            GeneralLib.SetToolTip(echoBtn, "Echo the commands from the Toolbox, and log on the terminal tab.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(dumpOutputBtn, "Enables all debug output tags on the connected device.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(clearDebugOutBtn, "Disables all debug tags, with out requiring an ID Request.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(enableDebugBtn, "Enables Debug Output through streaming over com port.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(bluetoothDebugEnableBtn, "Enables Debug Output through streaming over BlueTooth.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(saveBtn, "Saves device settings to the device, so it will remember upon startup.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(rebootBtn, "Restarts the device, while ignoring normal turn off methods like saving, only accessible through COM.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(clearSavedBtn, "Clears the saved commands located in the terminal tab.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(updateGPSbtn, "Forces a GPS update, if new firmware is present.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(updateIMUbtn, "Forces a IMU update, if new firmware is present.", ToolTipIcon.Info);
        }
        /// <summary>
        /// When GeneralLib.SendData has no handler, the command is dropped without error or notice.
        /// </summary>
        void SendCmd(string cmd)
        {
            GeneralLib.SendData?.Invoke(cmd);
        }

        private void EnableDebugBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$DEBUG_ENABLED");
        }

        private void BluetoothDebugEnableBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$BT,DEBUG_ENABLED,1");
        }

        private void DumpOutputBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$DEBUG_OUT,0xFFFFFFFF");
        }

        private void ClearDebugOutBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$DEBUG_OUT,0");
        }

        private void EchoBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$ECHO,1");
        }

        private void DisableEchoBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$ECHO,0");
        }

        private void EnableLogTimeStampsBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$LOGTIMESTAMP,1");
        }

        private void DisableLogTimeStampsBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$LOGTIMESTAMP,0");
        }

        private void EnableSatInfoBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$SATINFO,1");
        }

        private void DisableSatInfoBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$SATINFO,0");
        }

        /// <summary>
        /// Sends three things in order: CAN output on, then the widened debug mask.
        /// </summary>
        private void EnableCanOutputBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$CANOUTPUT,1");
            // ORs these bits into the shared GeneralLib.debugOptions, so bits set elsewhere are
            // kept. For example, 0x10 becomes 0x1011, and the next line sends "$DEBUG_OUT,4113",
            // because interpolating a ulong gives decimal, not hex.
            GeneralLib.debugOptions |= 0x1001ul;
            SendCmd($"$DEBUG_OUT,{GeneralLib.debugOptions}");
        }

        private void DisableCanOutput_Click(object sender, EventArgs e)
        {
            SendCmd("$CANOUTPUT,0");
        }

        /// <summary>
        /// Sends nothing itself; the reboot is left to RebootTriggered's subscriber.
        /// </summary>
        private void RebootBtn_Click(object sender, EventArgs e)
        {
            RebootTriggered?.Invoke();
        }

        private void ClearSavedBtn_Click(object sender, EventArgs e)
        {
            // The saved commands are the terminal tab's, which clears them.
            ClearSavedTriggered?.Invoke();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$SAVE");
        }

        private void EnableBridgeBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$BRIDGEENABLE,1");
        }

        private void DisableBridgeBtn_Click(object sender, EventArgs e)
        {
            SendCmd("$BRIDGEENABLE,0");
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs once the controls exist.
        /// </summary>
        private void CommandPalette_Load(object sender, EventArgs e)
        {
            PopulateToolTips();
        }

        private void updateIMUbtn_Click(object sender, EventArgs e)
        {
            SendCmd("$UpdateImu");
        }

        private void updateGPSbtn_Click(object sender, EventArgs e)
        {
            SendCmd("$UpdateGps");
        }
    }
}
