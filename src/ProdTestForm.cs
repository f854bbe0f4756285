/*
 * Runs a production test on a pair of radios, one ground and one airborne, each on a serial port
 * chosen by the operator. The GO button handler walks a fixed sequence: open both ports, read each
 * device ID to pick its radio model, check the two models are compatible, write and read back a
 * configuration, program a static hop table, then poll status for five seconds to judge the link
 * and RSSI balance. Each step lights its indicator and logs to the status tree. A failing step
 * logs a message, shows FAILED and returns, and the finally block closes both ports on every exit
 * path. A one-second timer refreshes the port lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.Control;
using SkyLinkApp;
using System.IO.Ports;
using System.Threading;
using System.Drawing;


namespace SkyLinkApp
{
    public partial class ProdTestForm : Form
    {
        /// <summary>
        /// The form passed to the constructor; it is handed to every SkyLinkComms connection and
        /// repainted between test steps.
        /// </summary>
        SkyLinkApp mainGuiForm;
        /// <summary>
        /// Start as plain Radio objects and are replaced through GetRadioType once a device's
        /// identification is read; if identification fails, the earlier object stays in use for the
        /// compatibility check.
        /// </summary>
        SkyLinkApp.Radio groundRadio;
        SkyLinkApp.Radio airborneRadio;
        private Label comPortProtocolLabel;
        private ComboBox groundDevicePortCombobox;
        private GroupBox groundUnitGroupbox;
        private GroupBox airborneDeviceGroupbox;
        private ComboBox airborneDevicePortCombobox;
        private Label label1;
        private System.Windows.Forms.Timer portTimer;
        private Button startProgAndTest;
        private Label label3;
        private Label label2;
        private Button groundHopTableProgrammedLED;
        private Button groundDeviceConfiguredLED;
        private Label label4;
        private Label label5;
        private Button airborneHopTableProgrammedLED;
        private Button airborneDeviceConfiguredLED;
        private Label label6;
        private Button groundDevicePortOpenedLED;
        private Label label7;
        private Button airborneDevicePortOpenedLED;
        private TreeView statusMsgList;
        private Label passFailLabel;
        private ComboBox regionComboBox;
        private Label label8;
        private Label label11;
        private Label label9;
        private Button groundRSSISecondaryGoodLED;
        private Button groundLinkUpSecondaryLED;
        private Label label12;
        private Button airborneRSSIGoodLED;
        private Label label10;
        private Button airborneLinkUpSecondaryLED;
        private Button groundLinkUpPrimaryLED;
        private Button airborneLinkUpPrimaryLED;
        private TextBox groundDeviceIdTextBox;
        private Label label13;
        private TextBox airborneDeviceIdTextBox;
        private Label label14;

        /// <summary>
        /// Fills both port drop-downs once, binds the region list to every value of
        /// HopElement.RegionList, and creates default Radio objects so the compatibility check
        /// always has instances to call.
        /// </summary>
        public ProdTestForm(SkyLinkApp guiForm)
        {
            this.InitializeComponent();
            mainGuiForm = guiForm;

            // display available logical ports
            List<string> allPorts = SerialPort.GetPortNames().ToList<string>();
            foreach (string portToOpen in allPorts)
            {
                SerialPort inUsePort = new SerialPort(portToOpen);
                if (inUsePort.IsOpen)
                {
                    allPorts.Remove(portToOpen);
                }
            }
            groundDevicePortCombobox.Items.AddRange(allPorts.ToArray());
            airborneDevicePortCombobox.Items.AddRange(allPorts.ToArray());

            regionComboBox.DataSource = Enum.GetValues(typeof(HopElement.RegionList));

            groundRadio = new SkyLinkApp.Radio();
            airborneRadio = new SkyLinkApp.Radio();
            
        }

        /// <summary>
        /// Runs every 1000 ms, as set on portTimer, and rebuilds both port lists from the current
        /// port names so ports plugged in or removed appear without restarting.
        /// </summary>
        private void portTimer_Tick(object sender, EventArgs e)
        {
            List<string> availablePorts = SerialPort.GetPortNames().ToList<string>();

            // try to save the users last selection
            var selectedGroundItem = groundDevicePortCombobox.SelectedItem;
            var selectedAirborneItem = airborneDevicePortCombobox.SelectedItem;

            // The selections are saved before clearing, because Clear also drops the selected
            // item.
            this.groundDevicePortCombobox.Items.Clear();
            this.airborneDevicePortCombobox.Items.Clear();
            // When no ports exist, both lists stay empty with nothing selected, so the GO handler
            // would pass a null port name.
            if (availablePorts.Count > 0)
            {
                this.groundDevicePortCombobox.Items.AddRange(availablePorts.ToArray());
                this.airborneDevicePortCombobox.Items.AddRange(availablePorts.ToArray());

                // The previous choice is kept only if that port still exists; otherwise the first
                // port in sorted order is chosen, so a non-empty list always has a selection.
                if ((selectedGroundItem != null) && this.groundDevicePortCombobox.Items.Contains(selectedGroundItem))
                {
                    this.groundDevicePortCombobox.SelectedItem = selectedGroundItem;
                }
                else
                {
                    this.groundDevicePortCombobox.SelectedIndex = 0;
                }

                if ((selectedAirborneItem != null) && this.airborneDevicePortCombobox.Items.Contains(selectedAirborneItem))
                {
                    this.airborneDevicePortCombobox.SelectedItem = selectedAirborneItem;
                }
                else
                {
                    this.airborneDevicePortCombobox.SelectedIndex = 0;
                }

            }
        }

        /// <summary>
        /// Adds one line to the status tree, prefixed with the time of day as hours, minutes,
        /// seconds and four fractional digits, then a colon, then the message.
        /// </summary>
        private void UpdateStatusList(String newStatus)
        {
            TreeNode timestampMsg = new TreeNode();
            timestampMsg.Text = DateTime.Now.ToString("HH:mm:ss.ffff") + ":";
            timestampMsg.Text += newStatus;

            this.statusMsgList.Nodes.Add(timestampMsg);
            
            // Scrolls so the newest line is on screen once the tree holds more than one entry.
            if (this.statusMsgList.Nodes.Count > 1)
            {
                this.statusMsgList.Nodes[this.statusMsgList.Nodes.Count - 1].EnsureVisible();
            }
        }

        /// <summary>
        /// Shows the final verdict: green PASS or red FAILED, and makes the label visible since the
        /// designer starts it hidden.
        /// </summary>
        private void UpdatePassFail(bool pass)
        {
            if (pass == true) 
            {
                passFailLabel.Text = "PASS"; 
                passFailLabel.ForeColor = Color.Green;
            }
            else 
            {
                passFailLabel.Text = "FAILED";
                passFailLabel.ForeColor = Color.Red;
            }

            passFailLabel.Visible = true;

        }

        /// <summary>
        /// Runs the whole test on the UI thread, blocking it until the run ends; each stage that
        /// succeeds lights its indicator before the next stage starts, so the first unlit indicator
        /// points to the failing stage.
        /// </summary>
        private void startProgAndTest_Click(object sender, EventArgs e)
        {
            // With this set to true, each link or RSSI failure below sets errorsFound; the link
            // and RSSI checks do not return early, so every result is logged before the verdict.
            bool enableManualLinkCheck = true;

            // Both connections use 115200 baud and are built before the try so the finally block
            // can close them whatever happens.
            SkyLinkComms groundConnection = new SkyLinkComms(mainGuiForm, (string)groundDevicePortCombobox.SelectedItem, "115200");
            SkyLinkComms airborneConnection = new SkyLinkComms(mainGuiForm, (string)airborneDevicePortCombobox.SelectedItem, "115200");
            try
            {
                // Clear fields
                statusMsgList.Nodes.Clear();
                passFailLabel.Text = "TESTING";
                passFailLabel.ForeColor = Color.Black;

                // Each indicator is passed false before the run, so nothing left from an earlier
                // run stays lit.
                groundDevicePortOpenedLED.SetLEDState(false);
                airborneDevicePortOpenedLED.SetLEDState(false);
                groundDeviceConfiguredLED.SetLEDState(false);
                airborneDeviceConfiguredLED.SetLEDState(false);
                groundHopTableProgrammedLED.SetLEDState(false);
                airborneHopTableProgrammedLED.SetLEDState(false);
                groundLinkUpPrimaryLED.SetLEDState(false);
                groundLinkUpSecondaryLED.SetLEDState(false);
                airborneLinkUpPrimaryLED.SetLEDState(false);
                airborneLinkUpSecondaryLED.SetLEDState(false);
                groundRSSISecondaryGoodLED.SetLEDState(false);
                airborneRSSIGoodLED.SetLEDState(false);

                // The handler holds the UI thread, so the main form is asked to repaint here; the
                // short sleeps pace the steps so each state stays on screen briefly.
                this.mainGuiForm.Update();

                Thread.Sleep(150);

                if (!groundConnection.OpenPort())
                {
                    this.UpdateStatusList("Failed to open Ground port");
                    this.UpdatePassFail(false);
                    return;
                }
                groundDevicePortOpenedLED.SetLEDState(true);
                this.mainGuiForm.Update();
                Thread.Sleep(150);

                if (!airborneConnection.OpenPort())
                {
                    this.UpdateStatusList("Failed to open Airborne port");
                    this.UpdatePassFail(false);
                    return;
                }
                airborneDevicePortOpenedLED.SetLEDState(true);
                this.mainGuiForm.Update();
                Thread.Sleep(150);


                // Read device ID
                Gdl90.IdentificationMessage identificationMessageGround;

                // request identification from device
                if (groundConnection.GetIdentificationFromSkyLink(out identificationMessageGround))
                {
                    // Shows the serial number as ten zero-padded hex digits.
                    groundDeviceIdTextBox.SetTextTS(String.Format("0x{0:X10}", identificationMessageGround.DeviceIds[0].SerialNumber));

                    // Assigned the connected device to the correct radio
                    SkyLinkApp.GetRadioType((SkyLinkApp.Radio.Type)((identificationMessageGround.DeviceIds[0].SerialNumber & 0xFF00000000) >> 32), out groundRadio);
                }
                this.mainGuiForm.Update();
                Thread.Sleep(150);

                Gdl90.IdentificationMessage identificationMessageAir;

                // request identification from device
                if (airborneConnection.GetIdentificationFromSkyLink(out identificationMessageAir))
                {
                    airborneDeviceIdTextBox.SetTextTS(String.Format("0x{0:X10}", identificationMessageAir.DeviceIds[0].SerialNumber));

                    // Assigned the connected device to the correct radio
                    SkyLinkApp.GetRadioType((SkyLinkApp.Radio.Type)((identificationMessageAir.DeviceIds[0].SerialNumber & 0xFF00000000) >> 32), out airborneRadio);
                }

                // Stops before any configuration is written if the two detected models cannot work
                // together.
                if (!groundRadio.isCompatible(airborneRadio))
                {
                    this.UpdateStatusList(String.Format("Ground radio {0} and airbrone radio {1} are not compatible", 
                        groundRadio.name, airborneRadio.name));
                    this.UpdatePassFail(false);
                    return;
                }
                this.mainGuiForm.Update();
                Thread.Sleep(150);

                // send configuration to both units
                Gdl90.SkyLink.ConfigReportMessage.DeviceConfig tempTestConfig = new Gdl90.SkyLink.ConfigReportMessage.DeviceConfig
                {
                    stationType = Gdl90.SkyLink.ConfigReportMessage.StationType.Fixed,
                    utcPulsePolarity = Gdl90.SkyLink.ConfigReportMessage.UTCPulseType.TTL0,
                    UserPortBaudRate = 57600,
                    GPSPortBaudRate = 115200,
                    ControlPortBaudRate = 115200,
                    framerIdleEnabled = false,
                    framerStaleEnabled = true,
                    framerMTU = 240,
                };

                // Send configuration to ground device
                tempTestConfig.framerMTU = decimal.ToByte(groundRadio.maxMTU);
                // decimal.ToByte throws OverflowException when maxMTU is outside 0 to 255. That
                // exception lands in the catch, which logs it and shows FAILED.
                groundConnection.SendConfigurationToSkyLink(tempTestConfig);
                // Gives the device time to apply the new settings before they are read back.
                Thread.Sleep(100);

                // The ground check treats a failed read and a mismatched readback the same and
                // logs one message for both.
                Gdl90.SkyLink.ConfigReportMessage.DeviceConfig groundStatusReport;

                // Verify Configuration from Ground device
                if (!groundConnection.GetConfigurationFromSkyLink(out groundStatusReport) || !groundStatusReport.Equals(tempTestConfig))
                {
                    this.UpdateStatusList("Failed to verify ground device configuration");
                    this.UpdatePassFail(false);
                    return;
                }
                groundDeviceConfiguredLED.SetLEDState(true);
                this.mainGuiForm.Update();

                // configure differently for airborne unit
                tempTestConfig.stationType = Gdl90.SkyLink.ConfigReportMessage.StationType.Mobile;
                tempTestConfig.framerMTU = decimal.ToByte(airborneRadio.maxMTU);
                airborneConnection.SendConfigurationToSkyLink(tempTestConfig);
                Thread.Sleep(100);

                Gdl90.SkyLink.ConfigReportMessage.DeviceConfig airborneStatusReport;

                // The read result is ignored; a null report is what marks the failure, and a
                // non-null mismatch gets its own message.
                airborneConnection.GetConfigurationFromSkyLink(out airborneStatusReport);

                if (airborneStatusReport == null)
                {
                    this.UpdateStatusList("Failed to acquire airborne configuration");
                    this.UpdatePassFail(false);
                    return;
                }

                // Verify Configuration from Airborne device
                if (!airborneStatusReport.Equals(tempTestConfig))
                {
                    this.UpdateStatusList("Failed to verify airborne device configuration");
                    this.UpdatePassFail(false);
                    return;
                }
                airborneDeviceConfiguredLED.SetLEDState(true);
                this.mainGuiForm.Update();
                Thread.Sleep(150);

                // Build the default hop table for the selected region
                List<HopElement> statichoptable;
                // The region chosen in the drop-down picks which default hop table is generated.
                HopElement.GenerateDefaultHopTable(out statichoptable, (HopElement.RegionList)regionComboBox.GetSelectedItem(null));

                // Only when neither model has hop table controls enabled is the default table
                // replaced by NUM_HOPS entries, all at the ground radio's minimum frequency and
                // numbered 0 upward.
                if ( groundRadio.hopTableControlsEnable == false && airborneRadio.hopTableControlsEnable == false)
                {
                    statichoptable.Clear();
                    for (int hopindex = 0; hopindex < HopElement.NUM_HOPS; hopindex++)
                    {
                        statichoptable.Add(new HopElement(groundRadio.radioMinFrequency, 0, true, true, hopindex));
                    }
                }

                // send hop table to ground device
                if (!(groundConnection.SendHopTableToSkyLink(statichoptable, 
                    Gdl90.SkyLink.Message.HopTableType.Static, 
                    groundRadio.radioFrequencyOffset)))
                {
                    this.UpdateStatusList("Failed to save the hop table to the ground device");
                    this.UpdatePassFail(false);
                    return;
                }
                groundHopTableProgrammedLED.SetLEDState(true);
                this.mainGuiForm.Update();
                Thread.Sleep(150);

                // send hop table to airborne device
                if (!(airborneConnection.SendHopTableToSkyLink(statichoptable, 
                    Gdl90.SkyLink.Message.HopTableType.Static, 
                    airborneRadio.radioFrequencyOffset)))
                {
                    this.UpdateStatusList("Failed to save the hop table to the airborne device");
                    this.UpdatePassFail(false);
                    return;
                }

                airborneHopTableProgrammedLED.SetLEDState(true);
                this.mainGuiForm.Update();
                Thread.Sleep(150);

                passFailLabel.Text = "LINKING";

                // Read Status Message from both devices to check for link and RSSI's
                Gdl90.SkyLink.StatusMessage groundStatus;
                Gdl90.SkyLink.StatusMessage airStatus;

                // expDuration starts near zero, so the loop body runs at least once and every RSSI
                // list holds at least one sample before Average is called.
                DateTime expStartTime = DateTime.Now;
                TimeSpan expDuration = DateTime.Now - expStartTime;

                bool groundLinkUpPri = false;
                bool groundLinkUpSec = false;
                bool airLinkUpPri = false;
                bool airLinkUpSec = false;

                List<Double> groundRssiPri = new List<Double>();
                List<Double> groundRssiSec = new List<Double>();
                List<Double> airRssiPri = new List<Double>();
                List<Double> airRssiSec = new List<Double>();

                // Polls both devices back to back until five seconds have passed; any missing
                // status ends the test at once.
                while (expDuration.TotalSeconds < 5)
                {
                    bool groundStatusReceived = groundConnection.GetStatusFromSkyLink(out groundStatus);
                    bool airStatusReceived = airborneConnection.GetStatusFromSkyLink(out airStatus);

                    if (groundStatusReceived == false || groundStatus == null)
                    {
                        this.UpdateStatusList("Failed to receive status from ground device");
                        this.UpdatePassFail(false);
                        return;
                    }

                    if (airStatusReceived == false || airStatus == null)
                    {
                        this.UpdateStatusList("Failed to receive status from airborne device");
                        this.UpdatePassFail(false);
                        return;
                    }

                    expDuration = DateTime.Now - expStartTime;

                    // Link flags are overwritten each pass, so only the last sample decides the
                    // link result, while RSSI is averaged over all samples.
                    groundLinkUpPri = groundStatus.local.PrimaryRadioLinkStatus;
                    groundLinkUpSec = groundStatus.local.SecondaryRadioLinkStatus;

                    airLinkUpPri = airStatus.local.PrimaryRadioLinkStatus;
                    airLinkUpSec = airStatus.local.SecondaryRadioLinkStatus;

                    // Raw RSSI is divided by 100, so -7350 becomes -73.5.
                    groundRssiPri.Add(groundStatus.local.PrimaryAvgRSSI_dbE2 / 100.0);
                    groundRssiSec.Add(groundStatus.local.SecondaryAvgRSSI_dbE2 / 100.0);
                    airRssiPri.Add(airStatus.local.PrimaryAvgRSSI_dbE2 / 100.0);
                    airRssiSec.Add(airStatus.local.SecondaryAvgRSSI_dbE2 / 100.0);

                }

                Boolean errorsFound = false;

                groundLinkUpPrimaryLED.SetLEDState(groundLinkUpPri);
                groundLinkUpSecondaryLED.SetLEDState(groundLinkUpSec);

                if (groundLinkUpPri == false || groundLinkUpSec == false)
                {
                    this.UpdateStatusList("Ground device Failed to establish the link");
                    errorsFound |= enableManualLinkCheck;
                }

                airborneLinkUpPrimaryLED.SetLEDState(airLinkUpPri);
                airborneLinkUpSecondaryLED.SetLEDState(airLinkUpSec);

                if (airLinkUpPri == false || airLinkUpSec == false)
                {
                    this.UpdateStatusList("Airborne device Failed to establish the link");
                    errorsFound |= enableManualLinkCheck;
                }

                this.mainGuiForm.Update();
                Thread.Sleep(150);

                // Averages over all samples from the polling window.
                double meanRSSIPrimaryGnd = groundRssiPri.Average();
                double meanRSSISecondaryGnd = groundRssiSec.Average();
                double meanRSSIPrimaryAir = airRssiPri.Average();
                double meanRSSISecondaryAir = airRssiSec.Average();

                // Primary minus secondary per unit; the LED lights only when the magnitude is at
                // most 3.0, so -70.0 and -72.5 give 2.5 and pass, while -70.0 and -74.0 give 4.0
                // and fail.
                double diffRssiGnd = meanRSSIPrimaryGnd - meanRSSISecondaryGnd;
                double diffRssiAir = meanRSSIPrimaryAir - meanRSSISecondaryAir;

                this.UpdateStatusList("Ground Primary RSSI value = " + meanRSSIPrimaryGnd.ToString("F2") + " Secondary = " + meanRSSISecondaryGnd.ToString("F2") + " Diff = " + diffRssiGnd.ToString("F2"));
                this.UpdateStatusList("Airborne Primary RSSI value = " + meanRSSIPrimaryAir.ToString("F2") + " Secondary = " + meanRSSISecondaryAir.ToString("F2") + " Diff = " + diffRssiAir.ToString("F2"));

                if (Math.Abs(diffRssiGnd) <= 3.0)
                {
                    groundRSSISecondaryGoodLED.SetLEDState(true);
                }
                else
                {
                    this.UpdateStatusList("Fail, Ground Radio RSSI value difference too large");
                    errorsFound |= enableManualLinkCheck;
                }

                if ((Math.Abs(diffRssiAir)) <= 3.0)
                {
                    airborneRSSIGoodLED.SetLEDState(true);
                }
                else
                {
                    this.UpdateStatusList("Fail, Airborne Radio RSSI value difference too large");
                    errorsFound |= enableManualLinkCheck;
                }

                // PASS only when no link or RSSI check set errorsFound.
                this.UpdatePassFail(!errorsFound);

            }
            catch (Exception ex)
            {
                // An exception logs its text and fails the run.
                this.UpdateStatusList(ex.ToString());
                // Exceptions from any step, including the MTU conversions, end here after logging
                // the full exception text.
                this.UpdatePassFail(false);
            }
            finally
            {
                // Runs on every exit, including the early returns, so both ports are closed
                // whether the test passed, failed or threw.
                groundConnection?.ClosePort();
                groundConnection = null;
                airborneConnection?.ClosePort();
                airborneConnection = null;
            }
        }

    }
}
