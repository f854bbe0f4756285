#region CompilerIncludes
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using CsvHelper;
using Gdl90;
using Newtonsoft.Json.Linq;
using SharpKml.Base;
using SharpKml.Dom;
using SharpKml.Engine;
using Wireshark;
#endregion

namespace SkyLinkApp
{
	public partial class SkyLinkApp : Form
	{
#region private methods
		/// <summary>
		///  This method is called to update if the skyLink app has
		///  been instructed to be in diagnostic mode.  Diagnostic
		///  mode enables controls that are otherwise hidden.
		/// </summary>
		private void updateHiddenModeControls()
		{
			testModeSettingGroupBox.SetVisibleTS(hiddenMode);
			TestIcon.SetVisibleTS(hiddenMode);
			//Mask section
			maskOverrideGroupBox.SetVisibleTS(hiddenMode && localRadio.txRxMaskControlsEnable);
			maskOverrideGridView.SetVisibleTS(hiddenMode);
			loadTxRxMaskFromFileButton.SetVisibleTS(hiddenMode);
			saveTxRxMaskToFile.SetVisibleTS(hiddenMode);
			generateDefaultMaskTable.SetVisibleTS(hiddenMode);
			getTxRxMaskFromDeviceButton.SetVisibleTS(hiddenMode);
			saveTxRxMaskToDeviceButton.SetVisibleTS(hiddenMode);

			label44.SetVisibleTS(hiddenMode);
			gpsPortBaudRateCombobox.SetVisibleTS(hiddenMode);
			label46.SetVisibleTS(hiddenMode);
			controlPortBaudRateCombobox.SetVisibleTS(hiddenMode);

			utcPulsePolarity.SetVisibleTS(hiddenMode);
			utcPulsePolarityCombobox.SetVisibleTS(hiddenMode);

			// Outside hidden mode the framer MTU cannot be set above the radio's own maxMTU;
			// hidden mode raises the limit to 255 whatever the radio reports.
			framerMTUNumericbox.SetMaxTS(hiddenMode ? 255 : localRadio.maxMTU);

			wiresharkButton.SetVisibleTS(hiddenMode);
			useChannelMaskingCheckBox.SetVisibleTS(hiddenMode);

			hoppingTableGridView.Columns[3].Visible = hiddenMode;
			hoppingTableGridView.Columns[4].Visible = hiddenMode;

			txDisableAllButton.SetVisibleTS(hiddenMode);
			txDisableOddButton.SetVisibleTS(hiddenMode);
			txDisable23Button.SetVisibleTS(hiddenMode);
			txInvertButton.SetVisibleTS(hiddenMode);

			rxDisableAllButton.SetVisibleTS(hiddenMode);
			rxDisableOddButton.SetVisibleTS(hiddenMode);
			rxDisable23Button.SetVisibleTS(hiddenMode);
			rxInvertButton.SetVisibleTS(hiddenMode);
			transmitMaskOps.SetVisibleTS(hiddenMode);
			rxMaskOps.SetVisibleTS(hiddenMode);
			operationalGroupBox.SetVisibleTS(hiddenMode);

			requestHopTableButton.SetVisibleTS(hiddenMode);
			fileLoadHoppingTableButton.SetVisibleTS(hiddenMode);
			fileSaveHoppingTableButton.SetVisibleTS(hiddenMode);
			randomlyGenerateHoppingTableButton.SetVisibleTS(hiddenMode);
			defaultISMHoppingTableButton.SetVisibleTS(hiddenMode);
			hopFileLoadedLabel.SetVisibleTS(hiddenMode);
			inputFilenameLabel.SetVisibleTS(hiddenMode);

			txOffCheckBox.SetVisibleTS(hiddenMode);
			useHopTableV2CheckBox.SetVisibleTS(hiddenMode);

			label64.SetVisibleTS(hiddenMode);
			label78.SetVisibleTS(hiddenMode);
			skyStationFirmwareVersion.SetVisibleTS(hiddenMode && !localRadio.secondaryFirmwareVersionEnable);
			label47.SetVisibleTS(hiddenMode);
			framerMTUNumericbox.SetVisibleTS(hiddenMode);

			groupBox5.SetVisibleTS(hiddenMode);
			groupBox11.SetVisibleTS(hiddenMode);

		}

		private void pelviVelLogoPic_DoubleClick(object sender, EventArgs e)
		{
			// A double-click on the logo switches diagnostic mode on or off.
			hiddenMode = !hiddenMode;
			updateHiddenModeControls();
			if (hiddenMode)
			{
				mainTabControl.TabPages.Add(prodTestTab);
			}
			else
			{
				mainTabControl.TabPages.Remove(prodTestTab);
			}
		}

		/// <summary>
		/// Checks for available ports and updates the combox
		/// </summary>
		private void portTimer_Tick(object sender, EventArgs e)
		{
			// Runs on every tick. In serial mode the port list is rebuilt each time, so ports that
			// are plugged in or removed show up without a restart.
			var selectedItem = comModeComboBox.GetSelectedItem();
			if (selectedItem is COM_MODE)
			{
				switch ((COM_MODE)selectedItem)
				{
					case COM_MODE.Serial:
						var newPorts = SerialPort.GetPortNames();
						var oldSelectedPort = comPortComboBox.SelectedItem;

						comPortComboBox.Items.Clear();
						//If there are any ports in the list, add them to the ComboBox
						if (newPorts.Length > 0)
						{
							comPortComboBox.Items.AddRange(newPorts);
							// Keeps the user's port selected if it still exists after the rebuild;
							// otherwise the first port is chosen.
							if (oldSelectedPort != null && comPortComboBox.Items.Contains(oldSelectedPort as string))
							{
								comPortComboBox.SelectedItem = oldSelectedPort;
							}
							else
							{
								comPortComboBox.SelectedIndex = 0;
							}

							// Connection settings are applied only while no receiver is open, so a
							// live link is not rebuilt on each tick.
							if (gdl90Receiver == null)
							{
								updateComSettings(this,null);
							}
						}

						break;

					case COM_MODE.UDP:
						if (gdl90Receiver != null)
						{
							try
							{
								var r = (UdpReceiver)gdl90Receiver;
								if (updateIPFromReceivedSrcIP && comIPAddressControl.Text == "0.0.0.0" && r.Hostname != "0.0.0.0")
								{
									comIPAddressControl.Text = r.Hostname;
									updateIPFromReceivedSrcIP = false;
									comPortStatusLED.SetLEDState(true);
								}
							}
							catch (System.Exception)
							{
								gdl90Receiver?.Close();
								gdl90Receiver = null;
								comPortStatusLED.SetLEDState(false);
							}
						}
						else
						{
							updateComSettings(this,null);
						}
						break;
				}
			}
		}

		private void requestDeviceConfigButton_Click(object sender, EventArgs e)
		{
			RequestConfigDataFromDevice();
		}

		private void getTestModeButton_Click(object sender, EventArgs e)
		{
			RequestTestModeFromDevice();
		}

		/// <summary>
		/// This method is called back when the dataTimeoutTimer times out
		/// </summary>
		private void dataTimeoutTimer_Tick(object sender, EventArgs e)
		{
			// Both local and remote data are timed out together. The timer stays stopped until the
			// watchdog starts it again, so a silent link raises the timeout only once.
			timeoutFormData(FormDataGroup.Local_Data);
			timeoutFormData(FormDataGroup.Remote_Data);
			// Stop this timer until watchdog reset it.
			dataTimeoutTimer.Stop();
			if (gdl90Receiver != null)
			{
				// A green LED only turns yellow, meaning the link is open but quiet. With no
				// receiver at all the LED goes red.
				if (gdl90Receiver.Active == true && comPortStatusLED.BackColor == Color.Green)
				{
					comPortStatusLED.SetLEDColor(Color.Yellow);
				}
			}
			else
			{
				comPortStatusLED.SetLEDColor(Color.Red);
			}
		}

		/// <summary>
		/// This method is called when the config tab is selected.  Requests initial
		/// config values from the skyLink device.
		/// </summary>
		private void mainTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Config, hop table and mask requests are only sent when the config tab becomes the
			// one selected, not on other tab changes.
			if (mainTabControl.SelectedIndex == mainTabControl.TabPages.IndexOf(ConfigTab))
			{
				// Request control port values
				RequestConfigDataFromDevice();
				// Request 1202MHz radio masked hop table for now
				RequestMaskedHopTableFromDevice(0, Gdl90.SkyLink.Message.HopTableType.Static);
				RequestTxRxMaskTableFromDevice();
				if (hiddenMode)
				{
					// Test mode is only read in hidden mode, where its controls are visible.
					RequestTestModeFromDevice();
				}
			}
		}

		/// <summary>
		/// This method is called when the save button is clicked.
		///
		/// This method save the configuration entered into the GUI and sends
		/// it to the device via the serial port.
		///
		/// </summary>
		private void saveDeviceConfigButton_Click(object sender, EventArgs e)
		{
			// One-shot timer (AutoReset false) fires once, 100 ms after the write below is queued,
			// then reads the config back so the form shows what the device accepted. Elapsed runs
			// on a thread-pool thread, not the UI thread.
			new System.Timers.Timer()
			{
				Interval = 100,
				Enabled = true,
				AutoReset = false
			}.Elapsed += (s, E) =>
			{
				// Requesting config data from the device after waiting 100 ms
				RequestConfigDataFromDevice();
			};

			Gdl90.SkyLink.ConfigReportMessage.DeviceConfig devConfig = GetGUIDeviceConfiguration();
			Gdl90.SkyLink.ConfigReportMessage configReportMessage = new Gdl90.SkyLink.ConfigReportMessage();
			configReportMessage.deviceConfig = devConfig;

			// With envelope routing on, the config report is wrapped in an envelope message before
			// framing; otherwise it is framed directly. Nothing is sent when there is no receiver.
			if (routeEnvelope)
			{
				Gdl90.SkyLink.EnvelopeMessage envMessage = new Gdl90.SkyLink.EnvelopeMessage(configReportMessage);
				gdl90Receiver?.Write(Frame.FrameMessage(envMessage));
			}
			else
			{
				gdl90Receiver?.Write(Frame.FrameMessage(configReportMessage));
			}

			// Outside hidden mode the test mode controls are hidden, so saving the config also
			// sends default test mode settings, which keeps the device from staying in a test mode
			// the user cannot see.
			if (!hiddenMode)
			{
				/* Queue a test mode config */
				defaultTestModeSettings();
				sendTestModeToDevice();
			}
		}

		/// <summary>
		/// This method is called when the save test mode button is clicked.
		/// This method save the configuration entered into the GUI and sends
		/// it to the device via the serial port.
		/// </summary>
		private void saveTestModeButton_Click(object sender, EventArgs e)
		{
			// Same 100 ms one-shot read-back as the config save: the test mode is re-requested
			// after the send below so the form shows the device's values.
			new System.Timers.Timer()
			{
				Interval = 100,
				Enabled = true,
				AutoReset = false
			}.Elapsed += (s, E) =>
			{
				// Requesting test mode config from device
				RequestTestModeFromDevice();
			};
			sendTestModeToDevice();
		}

		/// <summary>
		/// This method is called when "Random Hop Table" button is clicked.
		///
		/// Generates a random hopping table and displays it in the hop table grid view.
		/// </summary>
		private void generateRandomHoppingTableButton_Click(object sender, EventArgs e)
		{
			var regionList = HopElement.RegionList.USA;
			var selectFrequencyRegionDialog = new SelectListbox("Select Region of Operation", "Region", regionList);
			object selectedRegion = new object();
			if (selectFrequencyRegionDialog.ShowInputBox(ref selectedRegion) != DialogResult.OK)
			{
				return;
			}

			// Generate random hop table list based on region
			if (HopElement.GenerateRandomHopTable(out List<HopElement> hopList, (HopElement.RegionList)selectedRegion))
			{
				hopTable?.Clear();
				int index = 0;
				foreach (var x in hopList)
				{
					// Each entry is renumbered from 0 and has tx and rx enabled, whatever the
					// generator returned.
					x.index = index++;
					x.rxEn = true;
					x.txEn = true;
					hopTable?.Add(x);
				}
			}
			else
			{
				MessageBox.Show("Error Creating Hop Table", "Error", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// This method is called when "Generate CID Hop Table" button is clicked.
		///
		/// Generates a hopping table based on device ID and displays it in the hop table grid view.
		/// </summary>
		private void GenerateHopTableFromDeviceID(object sender, System.EventArgs e)
		{
			const string ok = "abcabc";
			string deviceID;
			// Only a minimum of 10 characters is checked here; longer input is passed on, and any
			// further validation is left to GenerateDeviceIDHopTable, whose failure shows the hex
			// input message.
			if (deviceIdInputTextBox.TextLength < 10)
			{
				MessageBox.Show("Enter a 10 character DeviceID");
				return;
			}
			else if (Convert.ToUInt64(ok, 16) != 0)
			{
				deviceID = deviceIdInputTextBox.Text;
			}
			else
			{
				MessageBox.Show("Invalid character(s) in input");
				return;
			}

			if (HopElement.GenerateDeviceIDHopTable(out List<HopElement> hopList, deviceID, HopElement.RegionList.USA, localRadio.radioFrequencyOffsetV2))
			{
				hopTable?.Clear();
				int index = 0;
				foreach (var element in hopList)
				{
					element.index = index++;
					element.txEn = true;
					element.rxEn = true;
					hopTable?.Add(element);
				}
			}
			else
			{
				MessageBox.Show("DeviceID input not valid. \nInput 10 hex characters [0-9,A-F]", "Error Creating Hop Table", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// This method is called when the "Request Hop Table" button is clicked.
		///
		/// This method will request hop table from the
		/// device and displays it in the hop table grid view.
		/// </summary>
		private void requestHopTableButton_Click(object sender, EventArgs e)
		{
			if (useHopTableV2CheckBox.Checked)
			{
				RequestHopTableV2FromDevice(0, Gdl90.SkyLink.Message.HopTableType.Static);
			}
			else
			{
				RequestMaskedHopTableFromDevice(0, Gdl90.SkyLink.Message.HopTableType.Static);
			}
		}

		/// <summary>
		/// This method is called when the SaveStaticHopTableTimeout timer
		/// times out.
		///
		/// This method enables the send static hop table button when all hop
		/// Table messages are sent to the device.
		/// </summary>
		private void SaveStaticHopTableTimeout_Tick(object sender, EventArgs e)
		{
			if (numHopTableMsgs == 0)
			{
				saveHopTableButton.SetLEDState(true);
			}
			else
			{
				saveHopTableButton.SetLEDState(false);
			}
		}

		/// <summary>
		/// This method is called when the "Send Static Hop Table" button is clicked.
		///
		/// This method sends the hop table in the grid view to the device.
		///
		/// </summary>
		private void SaveStaticHopTableButton_Click(object sender, EventArgs e)
		{
			// If the radio doesn't support hop tables, generate one based on the selected frequency
			if (!localRadio.hopTableControlsEnable)
			{
				ulong frequencySelection = (ulong)frequencyUpDownNumeric.GetValueTS();

				hopTable?.Clear();
				// Radios without hop table controls get a table of 50 identical entries at the
				// chosen frequency, with offset 0 and both tx and rx enabled, so the same send
				// path can be used.
				for (int index = 0; index < HopElement.NUM_HOPS; index++)
				{
					hopTable?.Add(new HopElement(frequencySelection, 0, true, true, index));
				}
			}
			hoppingTableGridView.Refresh();

			// Tables over 50 entries only raise a warning here; the whole list is still passed to
			// the send call below.
			if (hopTable?.Count > HopElement.NUM_HOPS)
			{
				MessageBox.Show("Hopping Table Too Large and will be truncated", "Attention!", MessageBoxButtons.OK);
			}

			if(useHopTableV2CheckBox.Checked)
			{
				sendHopTableV2ToDevice(hopTable.ToList());
			}
			else
			{
				// Set to 3 before the send so the save-hop-table LED stays off until the send path
				// brings the count back to zero; per the existing note, the prefix sent for 50
				// hops resets it, so a send that never clears it leaves the LED off.
				numHopTableMsgs = 3; //work around for race condition. Prefix to 50 hops will reset count to zero
				sendMaskedHopTableToDevice(hopTable.ToList(), 0, localRadio.radioFrequencyOffset);
			}
		}

		/// <summary>
		/// This method is called when "Default ISM Hop Table" button is clicked.
		///
		/// Generates the default ISM frequency hop table and displays it in the hop table grid view.
		/// </summary>
		private void defaultISMHoppingTableButton_Click(object sender, EventArgs e)
		{
			// Generate Default ISM hop table list
			HopElement.GenerateDefaultHopTable(out List<HopElement> hopList, HopElement.RegionList.USA);
			hopTable?.Clear();
			int index = 0;
			foreach (var x in hopList)
			{
				x.index = index++;
				x.txEn = true;
				x.rxEn = true;
				hopTable?.Add(x);
			}
		}

		/// <summary>
		/// This method is called when the "Save..." button to export a JSON file is clicked.
		/// </summary>
		private void fileSaveHoppingTableButton_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "JSON Files (.json)|*.json|All Files (*.*)|*.*";
			saveFileDialog.FilterIndex = 1;

			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			HopTableFile hopTableFile = new HopTableFile();
			// The live bound list is written out, not a copy. A new Uuid is stamped on every save,
			// so two saves of the same table give different files.
			hopTableFile.Entries = hopTable;
			hopTableFile.Uuid = Guid.NewGuid();

			try
			{
				// The cast assumes the dialog returns a FileStream. Only IOException is caught, so
				// other failures are not reported through this message box.
				using (var fs = (FileStream)saveFileDialog.OpenFile())
				using (var sw = new StreamWriter(fs))
				{
					var serializer = new Newtonsoft.Json.JsonSerializer()
					{
						NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
						Formatting = Newtonsoft.Json.Formatting.Indented
					};

					serializer.Serialize(sw, hopTableFile);
				}
			}
			catch (IOException exception)
			{
				MessageBox.Show($"Failed to export hop table.\n\nReason: {exception.Message}",
					"Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			inputFilename = saveFileDialog.FileName;
			inputFilenameLabel.Text = Path.GetFileName(inputFilename);
		}

		/// <summary>
		/// This method is called when the "Load..." button to import a JSON hop table file is clicked.
		/// </summary>
		private void fileLoadHoppingTableButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "JSON Files (.json)|*.json|All Files (*.*)|*.*";
			openFileDialog.FilterIndex = 1;

			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			string filename = openFileDialog.FileName;

			HopTableFile hopTableFile = null;
			try
			{
				using (var sr = File.OpenText(filename))
				using (var reader = new Newtonsoft.Json.JsonTextReader(sr))
				{
					// Determine if the file is empty
					if (!reader.Read())
					{
						throw new IOException("File is empty.");
					}

					var jsonObj = JObject.Load(reader);
					int? version = (int?)jsonObj.SelectToken("Version");
					// Files without a Version field, or with any value other than RequiredVersion,
					// are rejected before deserialising.
					if (!(version.HasValue && version.Value == HopTableFile.RequiredVersion))
					{
						throw new Newtonsoft.Json.JsonSerializationException("Invalid or missing file version.");
					}

					var settings = new Newtonsoft.Json.JsonSerializer
					{
						MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Error,
					};

					hopTableFile = jsonObj.ToObject<HopTableFile>(settings);
				}
			}
			catch (Exception exception) when (exception is IOException || exception is Newtonsoft.Json.JsonException)
			{
				MessageBox.Show($"Failed to import hop table.\n\nReason: {exception.Message}",
					"Load Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (hopTableFile == null)
			{
				return;
			}

			// The table is replaced by a new BindingList, so the grid must be rebound below.
			// Indexes are rebuilt from 0 in file order, and any stored index is ignored.
			hopTable = new BindingList<HopElement>(hopTableFile.Entries);
			int index = 0;
			foreach (var element in hopTable)
			{
				element.index = index++;
			}

			hoppingTableGridView.DataSource = hopTable;
			inputFilename = openFileDialog.SafeFileName;
			inputFilenameLabel.Text = inputFilename;
		}

		/// <summary>
		/// This method is called when "Test Mode Enabled" checkbox checked state is changed.
		///
		/// </summary>
		private void TestModeEnabledCheckbox_CheckStateChanged(object sender, EventArgs e)
		{
			if (TestModeEnabledCheckbox.Checked == false)
			{
				defaultTestModeSettings();
			}
		}

		/// <summary>
		/// This method is called when the Rx and Tx test mode radio buttons
		/// are checked.
		/// </summary>
		private void TestModeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (TestModeReceiveRadioButton.Checked)
			{
				modulationEnabledCheckbox.Enabled = false;
			}
			else if (TestModeTransmitRadioButton.Checked)
			{
				modulationEnabledCheckbox.Enabled = true;
			}
		}

		/// <summary>
		/// This method is called when the Log File Browse Button is clicked.
		///
		/// This method opens a file dialog box to name a logging file.
		/// </summary>
		private void logBrowseButton_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			if (kmlLoggingRadioButton.Checked == true)
			{
				saveFileDialog1.Filter = "KML Files (.kml)|*.kml|All Files (*.*)|*.*";
			}
			else if (csvLoggingRadioButton.Checked == true)
			{
				saveFileDialog1.Filter = "CSV Files (.csv)|*.csv|All Files (*.*)|*.*";
			}
			else
			{
				return;
			}
			saveFileDialog1.FilterIndex = 1;
			saveFileDialog1.CheckPathExists = true;
			saveFileDialog1.OverwritePrompt = true;
			// The default name uses the UTC time to the second, so logs from separate sessions
			// don't clash.
			saveFileDialog1.FileName = "SkyLinkLog_" + DateTime.UtcNow.ToString("yyyyMMddHHmmss");

			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				logFilenameTextBox.Text = saveFileDialog1.FileName;
			}
		}

		/// <summary>
		/// This method is called when the Logging Checkbox Checked state is changed.
		/// </summary>
		private void logStartCheckBoxButton_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox sendingCheckBox = sender as CheckBox;
			if (sendingCheckBox.Checked == true)
			{
				string filename = logFilenameTextBox.Text;
				if (wiresharkButton.Checked)
				{
					if (wiresharkSender == null)
					{
						// Selected Wireshark Logging
						wiresharkSender = new WiresharkSender("SkyLinkApp", 1, "GDL90", true);
					}
				}
				else
				{
					if (string.IsNullOrWhiteSpace(filename))
					{
						MessageBox.Show("No file selected.", "Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}

					// A file that already exists is confirmed here a second time, because the path
					// may be typed without going through the Browse dialog.
					if (File.Exists(filename))
					{
						// Verify that the user wants to overwrite the file
						var confirmResult = MessageBox.Show(
							$"{filename} already exists.\n" +
							"Do you want to replace it?",
							"Confirm Save As",
							MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

						if (confirmResult == DialogResult.No)
						{
							return;
						}
					}
					else
					{
						try
						{
							if (Directory.Exists(filename))
							{
								throw new ArgumentException("Selected path is a directory.");
							}

							// File does not exist, try to create it
							File.Create(filename).Close();
						}
						catch (Exception exception)
						{
							MessageBox.Show($"{filename} is an invalid file.\n" +
							$"Reason: {exception.Message}",
							"Invalid File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
					}
				}

				if (kmlLoggingRadioButton.Checked == true)
				{
					KmlLog.Initialize(filename);
				}
				if (csvLoggingRadioButton.Checked == true)
				{
					CsvLog.Initialize(filename);
				}

				// Log settings are locked while logging runs, so the stop branch closes the same
				// kind of log that was started.
				logFilenameTextBox.Enabled = false;
				logBrowseButton.Enabled = false;
				csvLoggingRadioButton.Enabled = false;
				kmlLoggingRadioButton.Enabled = false;
				wiresharkButton.Enabled = false;
				sendingCheckBox.Text = "Stop Logging";
				loggingEnabled = true;
			}
			else
			{
				if (kmlLoggingRadioButton.Checked == true)
				{
					KmlLog.WriteOut();
				}
				if (csvLoggingRadioButton.Checked == true)
				{
					CsvLog.WriteOut();
					CsvLog.Close();
				}
				if (wiresharkButton.Checked)
				{
					wiresharkSender.Dispose();
					wiresharkSender = null;
				}

				logFilenameTextBox.Enabled = true;
				logBrowseButton.Enabled = true;
				csvLoggingRadioButton.Enabled = true;
				kmlLoggingRadioButton.Enabled = true;
				wiresharkButton.Enabled = true;
				sendingCheckBox.Text = "Start Logging";
				loggingEnabled = false;
			}
		}

		/// <summary>
		/// This method is called when Communication Type combo box selection is changed.
		///
		/// This method sets COM port settings configured by the user.
		/// </summary>
		public void comModeComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			var selectedItem = comModeComboBox.SelectedItem;
			// Every network mode (UDP, TCP, EthernetDirect) has the same layout: IP and port replace
			// the COM port and baud controls, and the serial settings are cleared to 0.
			if (selectedItem is COM_MODE && (COM_MODE)selectedItem != COM_MODE.Serial)
			{
				comPortProtocolLabel.Text = "skyStation IP";
				comPortComboBox.Visible = false;
				baudRateComboBox.Visible = false;
				comBaudPortLabel.Text = "Port";
				comIPAddressControl.Visible = true;
				comIPPortTextBox.Visible = true;
				currentBaudrate = 0;
				currentPort = 0;
				// Whether the device port settings can be edited depends on envelope routing and
				// hidden mode together. The rule is reversed between network and serial links, and
				// hidden mode always enables them.
				if (!routeEnvelope && !hiddenMode)
				{
					gpsPortBaudRateCombobox.Enabled = false;
					controlPortBaudRateCombobox.Enabled = false;
					utcPulsePolarityCombobox.Enabled = false;
				}
				else
				{
					gpsPortBaudRateCombobox.Enabled = true;
					controlPortBaudRateCombobox.Enabled = true;
					utcPulsePolarityCombobox.Enabled = true;
				}
				userPortBaudRateCombobox.Enabled = routeEnvelope;
			}
			else
			{
				comPortProtocolLabel.Text = "Port";
				comPortComboBox.Visible = true;
				baudRateComboBox.Visible = true;
				comBaudPortLabel.Text = "App Baud";
				comIPAddressControl.Visible = false;
				comIPPortTextBox.Visible = false;

				currentIPAddress = null;
				currentIPPort = null;
				if (routeEnvelope && !hiddenMode)
				{
					gpsPortBaudRateCombobox.Enabled = false;
					controlPortBaudRateCombobox.Enabled = false;
					utcPulsePolarityCombobox.Enabled = false;
				}
				else
				{
					gpsPortBaudRateCombobox.Enabled = true;
					controlPortBaudRateCombobox.Enabled = true;
					utcPulsePolarityCombobox.Enabled = true;
				}
				userPortBaudRateCombobox.Enabled = !routeEnvelope;
			}

			// The new link settings are applied first, then the config and hop table views are
			// reset and requested again over that link.
			updateComSettings(sender, e);
			refreshConfigAndHopTableDisplay();
		}

		// Resets config and hop table landing pages
		private void refreshConfigAndHopTableDisplay() {
			resetConfigurationControls();
			requestHopTableButton_Click(null,null);
			requestDeviceConfigButton_Click(null,null);
		}

#endregion
	}
}
