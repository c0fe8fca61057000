/*
 * Shows which activations a connected device reports and sends new activation codes to it. On
 * connection it queries the GPS version and serial number and, if the list is empty, asks _sfb for
 * a file structure; when that completes, ProcessDone finds activations.txt, receives it and
 * ReadActivation fills the list box. ManageTags takes the device replies: an OEM719 version turns
 * on OEM_GPS and requests the TerraStar subscription, whose values are kept in fields.
 * ConstantUIUpdate later copies those fields into the labels and indicators and shows or hides the
 * TerraStar panel.
 */
using GardatixLoggerUILib;
using TorvaVo;
using TalnoLin;
using GenericUILib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DeviceUpdateUI
{
    public partial class ActivationTab : UserControl, IToolBoxControl
    {
        /// <summary>
        /// DateTime.MinValue means no usable expiry date is known; ConstantUIUpdate then shows
        /// yellow instead of green or red indicators.
        /// </summary>
        private DateTime expiryDate = DateTime.MinValue;
        /// <summary>
        /// Subgroup numbers under group 0 are cast to this enum, so CLAAS is 0 through MACDON at
        /// 11, and NOVATEL is 99; an undefined number such as 50 prints as "50".
        /// </summary>
        private enum BridgeTypeID
        {
            CLAAS,
            AGCO,
            CAT,
            CNH,
            VERSATILE,
            JCB,
            HORSCH,
            KRONE,
            AMAZONE,
            DEUTZ,
            KUBOTA,
            MACDON,
            NOVATEL = 99,
        }

        /// <summary>
        /// Values match the literals 0 and 1 that ValidateActivationLine tests.
        /// </summary>
        private enum GroupIDType
        {
            BridgeType = 0,
            MonitorType
        }

        /// <summary>
        /// Numbering starts at 1, so subgroup 0 under group 1 prints as "0".
        /// </summary>
        private enum MonitorIDType
        {
            JD_Monitor = 1,
            Vision_Monitor,
        }

        /// <summary>
        /// Reset to false on each connection and set only when a $GPS_VERSION reply names OEM719;
        /// it decides whether the TerraStar panel is shown.
        /// </summary>
        private bool OEM_GPS;
        private readonly SFBLib _sfb = new SFBLib("ACTIVATION", "fs");
        /// <summary>
        /// File name looked up among the entries of a retrieved file structure.
        /// </summary>
        private const string _activationName = "activations.txt";

        /// <summary>
        /// Written by ManageTags, read by ConstantUIUpdate and cleared by
        /// RefreshTerraStarActivations.
        /// </summary>
        private string _tsSerialNumber = "Unknown";
        private bool _rtkAssist, _rtkUnlock, _terraStarActivation;
        private string _regionLock = "Unknown";

        public ActivationTab()
        {
            InitializeComponent();
            _sfb.ProcessDone += _sfb_ProcessDone;
        }

        private void _sfb_ProcessDone(object sender, SFBEventArgs e)
        {
            // Only a completed file-structure request is handled here; a finished file receive
            // goes straight to the ReadActivation callback.
            if (e.SFBEventState == SFBState.GetFileStructure)
            {
                var fileToRetrieve = _sfb.RetrievedFiles.FirstOrDefault(x => x.FileName == _activationName);
                // Without an activations file the current list is left as it is.
                if (fileToRetrieve == null) return;
                _sfb.StartFileReceive(fileToRetrieve, ReadActivation);
            }
        }

        public int IsForDeveloper => 0;

        public void ConnectionUI(bool comConnected, bool btConnected)
        {
            if (comConnected || btConnected)
            {
                GeneralLib.SendData?.Invoke("$GPS_VERSION?\r\n$SN?");
                OEM_GPS = false;

                // The file is fetched only while the list is empty, so a reconnect does not reload
                // it; the Refresh button forces a reload.
                if (bridgeActivationsBox.Items.Count == 0)
                {
                    _sfb.SendFileStructureRequest(@"..");
                }
            }
        }

        public void ConstantUIUpdate()
        {
            if (OEM_GPS && bridgeActivationsSplitter.Panel2Collapsed)
            {
                bridgeActivationsSplitter.Panel2Collapsed = false;
            }
            else if (!OEM_GPS && bridgeActivationsSplitter.Panel2Collapsed == false)
            {
                bridgeActivationsSplitter.Panel2Collapsed = true;
            }

            rtkUnlockIndicator.BackColor = _rtkUnlock ? System.Drawing.Color.Green : System.Drawing.Color.Red;

            if (expiryDate != DateTime.MinValue)
            {
                expiryDateTextbox.Text = expiryDate.ToString("MMM dd, yyyy");
                // Example: 400 days left gives "1 year(s)", 45 gives "1 month(s)", 20 gives "20
                // days(s)"; under half a day left rounds to 0 and shows "Expired".
                var timeLeftInDays = (int)Math.Round(expiryDate.Subtract(DateTime.Now).TotalDays);
                // Gray means the feature is not active; otherwise green or red depends on whether
                // days remain.
                terrastarCProIndicator.BackColor = !_terraStarActivation ? System.Drawing.Color.Gray : (timeLeftInDays > 0) ? System.Drawing.Color.Green : System.Drawing.Color.Red;
                rtkAssistIndicator.BackColor = !_rtkAssist ? System.Drawing.Color.Gray : (timeLeftInDays > 0) ? System.Drawing.Color.Green : System.Drawing.Color.Red;
                if (timeLeftInDays <= 0)
                {
                    timeLeftTextbox.Text = "Expired";
                }
                else
                {
                    if (timeLeftInDays > 365)
                    {
                        timeLeftTextbox.Text = $"{timeLeftInDays / 365} year(s)";
                    }
                    else if (timeLeftInDays > 30)
                    {
                        timeLeftTextbox.Text = $"{timeLeftInDays / 30} month(s)";
                    }
                    else
                    {
                        timeLeftTextbox.Text = $"{timeLeftInDays} days(s)";
                    }
                }
            }
            else
            {
                // Yellow marks a feature reported as active whose expiry date could not be parsed.
                terrastarCProIndicator.BackColor = !_terraStarActivation ? System.Drawing.Color.Gray : System.Drawing.Color.Yellow;
                rtkAssistIndicator.BackColor = !_rtkAssist ? System.Drawing.Color.Gray : System.Drawing.Color.Yellow;
            }
            regionLockTextbox.Text = _regionLock;
            oemSerialNumberTextbox.Text = _tsSerialNumber;
        }

        /// <summary>
        /// A line must have exactly three comma-separated fields, the first of which is ignored.
        /// "x,0,2" gives "CAT", "x,1,1" gives "JD_Monitor", "x,2,5" gives "Unknown Activations
        /// 2,5"; a wrong field count or non-integer field gives null.
        /// </summary>
        private string ValidateActivationLine(string line)
        {
            string[] splitLine = line.Split(',');

            if (splitLine.Length != 3) return null;

            if (!int.TryParse(splitLine[1], out var groupDesignator)) return null;
            if (!int.TryParse(splitLine[2], out var subGroupDesignator)) return null;

            if (groupDesignator == 0)
            {
                return $"{(BridgeTypeID)subGroupDesignator}";
            }
            else if (groupDesignator == 1)
            {
                return $"{(MonitorIDType)subGroupDesignator}";
            }
            else
            {
                return $"Unknown Activations {groupDesignator},{subGroupDesignator}";
            }
        }

        private void ReadActivation(string message)
        {
            // Splitting on both CR and LF with empty entries removed accepts CRLF or LF endings
            // and skips blank lines.
            var messages = message.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> activations = new List<string>();

            foreach (var line in messages)
            {
                var validatedLine = ValidateActivationLine(line);
                if (validatedLine != null) activations.Add(validatedLine);
            }

            // The list is updated through Invoke on the control's thread and replaced whole, so
            // reading again adds no duplicates.
            this.Invoke(new Action(() =>
            {
                bridgeActivationsBox.Items.Clear();
                bridgeActivationsBox.Items.AddRange(activations.ToArray());
            }));
        }

        /// <summary>
        /// Replies are matched by id and tag count; one with an unexpected count is ignored.
        /// </summary>
        public void ManageTags(string id, string data, string[] tags)
        {
            if (id == "$GPS_VERSION" && tags.Length == 3)
            {
                if (tags[2].Trim() == "OEM719")
                {
                    OEM_GPS = true;
                    GeneralLib.SendData?.Invoke("$OEM_SN?\r\n$GET_TERRASTAR_SUB");
                }
                else
                {
                    OEM_GPS = false;
                }
            }
            else if (id == "$TERRASTAR_SUB" && tags.Length == 6)
            {
                // Only the exact text "1" counts as active.
                _rtkUnlock = tags[1] == "1";
                _terraStarActivation = tags[2] == "1";
                _rtkAssist = tags[3] == "1";

                // An unparsable date leaves expiryDate at MinValue.
                if (!DateTime.TryParse(tags[4], out expiryDate))
                {
                    expiryDate = DateTime.MinValue;
                }

                _regionLock = tags[5].Trim();
            }
            else if (id == "$OEM_SN" && tags.Length == 2)
            {
                _tsSerialNumber = tags[1].Trim();
            }
            else if (id == "$SN" && tags.Length == 2)
            {
                // The serial label is set at once through Invoke, whereas TerraStar values wait
                // for ConstantUIUpdate.
                this.Invoke(new Action(() =>
                {
                    serialNumberTextbox.Text = tags[1].Trim();
                }));
            }
            else if (id == "$SFB")
            {
                // $SFB replies are passed to _sfb, which is how file-structure and file-transfer
                // data reach it and lead to ProcessDone.
                _sfb.ParseCommand(tags);
            }
        }

        private void SendBridgeActivationBtn_Click(object sender, EventArgs e)
        {
            GeneralLib.SendData?.Invoke("$ACTIVATION_CODE," + activationTextbox.Text);
        }

        private void SendOEMActivationBtn_Click(object sender, EventArgs e)
        {
            // Commas become spaces so the code cannot add fields to the comma-separated command.
            GeneralLib.SendData?.Invoke("$TERRA_AUTH_CODES," + oemActivationCodeTextbox.Text.Replace(',', ' '));
        }

        private void RefreshBridgeActivationsBtn_Click(object sender, EventArgs e)
        {
            _sfb.SendFileStructureRequest(@"..");
        }

        /// <summary>
        /// Clears stored values before a new query so values from before the refresh are not shown
        /// if no reply comes.
        /// </summary>
        private void RefreshTerraStarActivations()
        {
            _tsSerialNumber = "Unknown";
            _terraStarActivation = false;
            _rtkAssist = false;
            _rtkUnlock = false;
            _regionLock = "";
            expiryDate = DateTime.MinValue;
        }

        private void RefreshTerraStarBtn_Click(object sender, EventArgs e)
        {
            RefreshTerraStarActivations();
            GeneralLib.SendData?.Invoke("$OEM_SN?\r\n$GET_TERRASTAR_SUB");
        }

        private void SerialNumberTextbox_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the serial number copies it to the clipboard.
            System.Windows.Forms.Clipboard.SetText(serialNumberTextbox.Text);
        }

        private void OemSerialNumberTextbox_MouseClick(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Clipboard.SetText(oemSerialNumberTextbox.Text);
        }

        private void activationTextbox_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter sends the code just as the Send Code button does.
            if (e.KeyCode == Keys.Enter)
            {
                SendBridgeActivationBtn_Click(sender, e);
            }
        }

        private void oemActivationCodeTextbox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendOEMActivationBtn_Click(sender, e);
            }
        }
    }
}
