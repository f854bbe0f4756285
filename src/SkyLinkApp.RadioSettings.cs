/*
 * Configures the radio from the main form: device settings, hop tables, Tx/Rx masks with the
 * operational mode, test mode, a loopback test and firmware updates. Every request and setting
 * goes through sendToDevice, which frames the message and writes it to gdl90Receiver, wrapped in
 * an envelope for the remote radio while routeEnvelope is set. Replies are not awaited here: a
 * request only sends, and the answer arrives through code elsewhere. Device configurations and
 * mask tables share one pair of JSON save and load helpers that check a file version. The firmware
 * update runs on a worker thread and waits, chunk by chunk, on acknowledgements that it takes from
 * firmwareAcks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Gdl90;
using Gdl90.SkyLink;
using LoopbackTestApp;
using Newtonsoft.Json.Linq;

namespace SkyLinkApp
{
    public partial class SkyLinkApp : Form
    {
        /// <summary>Acknowledgements of firmware chunks, filled on the receiver's thread.</summary>
        private readonly BlockingCollection<FirmwareAckMessage> firmwareAcks = new BlockingCollection<FirmwareAckMessage>();

        /// <summary>
        /// Sends a message to the radio being configured: in an envelope for the remote radio while
        /// routeEnvelope is set, else to the local radio.
        /// </summary>
        private void sendToDevice(Gdl90.SkyLink.Message message)
        {
            // When gdl90Receiver is null the null-conditional call skips the write, so the message
            // is dropped without any error.
            gdl90Receiver?.Write(Frame.FrameMessage(routeEnvelope ? new EnvelopeMessage(message) : message));
        }

        #region Device configuration

        private void RequestConfigDataFromDevice()
        {
            sendToDevice(new RequestConfigMessage());
        }

        /// <summary>
        /// Clears the configuration controls until the radio reports its configuration.
        /// </summary>
        private void resetConfigurationControls()
        {
            // A SelectedIndex of -1 leaves each combo box with nothing selected, so no stale value
            // shows before the radio reports.
            foreach (ComboBox comboBox in new[] { stationTypeCombobox, utcPulsePolarityCombobox, userPortBaudRateCombobox, gpsPortBaudRateCombobox, controlPortBaudRateCombobox })
            {
                comboBox.SelectedIndex = -1;
            }
            // Both framing radio buttons are cleared, so neither framing method looks chosen.
            framerIdleRadiobutton.Checked = false;
            framerStaleRadiobutton.Checked = false;
        }

        private void fileSaveConfigButton_Click(object sender, EventArgs e)
        {
            // The file gets what the controls show now, which may not be what the radio holds.
            ConfigReportMessage.DeviceConfig devConfig = GetGUIDeviceConfiguration();
            // Baud rates are stored as strings and turned back into numbers with Convert.ToUInt32
            // on load. A new Uuid is made on each save, so two saves of the same settings still
            // give different files.
            var configFile = new DeviceConfigFile
            {
                stationType = (byte)devConfig.stationType,
                userPortBaudRate = devConfig.UserPortBaudRate.ToString(),
                gpsPortBaudRate = devConfig.GPSPortBaudRate.ToString(),
                controlPortBaudRate = devConfig.ControlPortBaudRate.ToString(),
                utcPulsePolarity = (byte)devConfig.utcPulsePolarity,
                // 1 frames on UART idle, 0 when data goes stale.
                framingMethod = (byte)(devConfig.framerIdleEnabled ? 1 : 0),
                framingMTU = devConfig.framerMTU,
                Uuid = Guid.NewGuid(),
            };

            // Null means the user cancelled or the write failed; then the remembered filename and
            // the label stay as they were.
            string filename = saveJsonFile(configFile, "configuration");
            if (filename != null)
            {
                deviceConfigFilename = filename;
                configFileLoadedLabel.Text = Path.GetFileName(filename);
            }
        }

        private void fileLoadConfigButton_Click(object sender, EventArgs e)
        {
            DeviceConfigFile configFile = loadJsonFile<DeviceConfigFile>(DeviceConfigFile.RequiredVersion, "configuration", out string filename);
            if (configFile == null)
            {
                return;
            }

            // framingMethod 1 selects idle framing; any other value, such as 0, selects stale
            // framing, so exactly one of the two flags is set.
            updateGUIDeviceConfiguration(new ConfigReportMessage.DeviceConfig
            {
                stationType = (ConfigReportMessage.StationType)configFile.stationType,
                utcPulsePolarity = (ConfigReportMessage.UTCPulseType)configFile.utcPulsePolarity,
                UserPortBaudRate = Convert.ToUInt32(configFile.userPortBaudRate),
                GPSPortBaudRate = Convert.ToUInt32(configFile.gpsPortBaudRate),
                ControlPortBaudRate = Convert.ToUInt32(configFile.controlPortBaudRate),
                framerIdleEnabled = configFile.framingMethod == 1,
                framerStaleEnabled = configFile.framingMethod != 1,
                framerMTU = configFile.framingMTU,
            });
            // The filename is remembered only after the controls have been updated from the file.
            deviceConfigFilename = filename;
            configFileLoadedLabel.Text = Path.GetFileName(filename);
        }

        /// <summary>
        /// Writes content as indented JSON to a file the user picks. Returns its name, or null.
        /// </summary>
        private string saveJsonFile(object content, string what)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Each filter is a label and pattern pair; FilterIndex is 1-based, so 1 preselects the
            // JSON filter.
            saveFileDialog.Filter = "JSON Files (.json)|*.json|All Files (*.*)|*.*";
            saveFileDialog.FilterIndex = 1;
            // A cancelled dialog returns null before anything is written.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            try
            {
                // OpenFile opens the chosen file for writing, and disposing the writer at the end
                // of the using block flushes the JSON into it.
                using (var sw = new StreamWriter(saveFileDialog.OpenFile()))
                {
                    new Newtonsoft.Json.JsonSerializer()
                    {
                        // Properties whose value is null are left out of the file rather than
                        // written as null.
                        NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                        Formatting = Newtonsoft.Json.Formatting.Indented
                    }.Serialize(sw, content);
                }
            }
            catch (IOException exception)
            {
                MessageBox.Show($"Failed to export {what}.\n\nReason: {exception.Message}",
                    "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // FileName is the full path, which callers shorten with Path.GetFileName for display.
            return saveFileDialog.FileName;
        }

        /// <summary>
        /// Reads a JSON file the user picks, as the hop table file is read: a file whose Version is
        /// not requiredVersion, or that does not fit T, is refused with a message and gives null.
        /// </summary>
        private T loadJsonFile<T>(int requiredVersion, string what, out string filename) where T : class
        {
            // The out parameter is set first, so every failing path leaves the caller with a null
            // filename.
            filename = null;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "JSON Files (.json)|*.json|All Files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            try
            {
                using (var sr = File.OpenText(openFileDialog.FileName))
                using (var reader = new Newtonsoft.Json.JsonTextReader(sr))
                {
                    // Read moves the reader onto the first token and returns false when there is
                    // none, as with an empty file; the IOException thrown then is caught below and
                    // shown as a message.
                    if (!reader.Read())
                    {
                        throw new IOException("File is empty.");
                    }

                    // JObject.Load reads the object starting at the current token; content that is
                    // not a JSON object throws a JsonReaderException, which the catch below
                    // handles.
                    var jsonObj = JObject.Load(reader);
                    // A missing Version property gives null through the nullable cast, which the
                    // next check rejects.
                    int? version = (int?)jsonObj.SelectToken("Version");
                    // For example, with requiredVersion 2, a file holding Version 1 or no Version
                    // is refused.
                    if (!(version.HasValue && version.Value == requiredVersion))
                    {
                        throw new Newtonsoft.Json.JsonSerializationException("Invalid or missing file version.");
                    }

                    // With MissingMemberHandling.Error, any property in the file that T has no
                    // member for throws JsonSerializationException; since Version is present, T
                    // must have a member for it as well.
                    T content = jsonObj.ToObject<T>(new Newtonsoft.Json.JsonSerializer
                    {
                        MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Error,
                    });
                    // The filename is set only once the content has been read without error.
                    filename = openFileDialog.FileName;
                    return content;
                }
            }
            catch (Exception exception) when (exception is IOException || exception is Newtonsoft.Json.JsonException)
            {
                MessageBox.Show($"Failed to import {what}.\n\nReason: {exception.Message}",
                    "Load Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        #endregion

        #region Hop table

        /// <summary>
        /// Asks for the hop table from firstHopChannel on, with its channel masks while masked hop
        /// tables are used.
        /// </summary>
        private void RequestMaskedHopTableFromDevice(byte firstHopChannel, Gdl90.SkyLink.Message.HopTableType tableID)
        {
            // Without channel masking the plain hop table request is sent instead of the masked
            // one.
            if (!useChannelMaskingCheckBox.Checked)
            {
                RequestHopTableFromDevice(firstHopChannel, tableID);
                return;
            }
            sendToDevice(new RequestHopTableMessage(Gdl90.SkyLink.Message.SubType.REQUEST_MASKED_HOPTABLE) { firstHopChannelRequested = firstHopChannel, tableID = tableID });
        }

        private void RequestHopTableFromDevice(byte firstHopChannel, Gdl90.SkyLink.Message.HopTableType tableID)
        {
            sendToDevice(new RequestHopTableMessage() { firstHopChannelRequested = firstHopChannel, tableID = tableID });
        }

        private void RequestHopTableV2FromDevice(byte firstHopChannel, Gdl90.SkyLink.Message.HopTableType tableID)
        {
            // Differs from RequestHopTableFromDevice only in asking with the REQUEST_HOPTABLE_V2
            // subtype.
            sendToDevice(new RequestHopTableMessage(Gdl90.SkyLink.Message.SubType.REQUEST_HOPTABLE_V2) { firstHopChannelRequested = firstHopChannel, tableID = tableID });
        }

        /// <summary>
        /// Sends the first 50 entries in sections of 25 with their masks, each one step of
        /// numHopTableMsgs; the radio's request for index 50 takes the last step. A second later
        /// SaveStaticHopTableTimeout_Tick turns the save button green if every step was taken.
        /// Without masked hop tables the first section goes as a hop table report and the radio
        /// asks for the rest.
        /// </summary>
        private void sendMaskedHopTableToDevice(List<HopElement> newHopTable, byte startingIndex, ulong radioFrequencyOffset)
        {
            if (!useChannelMaskingCheckBox.Checked)
            {
                sendHopTableToDevice(newHopTable, startingIndex, Gdl90.SkyLink.Message.HopTableType.Static, radioFrequencyOffset);
            }
            else
            {
                // The count is capped at HopElement.NUM_HOPS, and this capped total is also what
                // the radio is told as totalNumHopChannels.
                int total = Math.Min(newHopTable.Count, HopElement.NUM_HOPS);
                // The loop variable is the field indexMaskedHopCfgDataTx, so after the loop it
                // holds the first index past total. For example, startingIndex 0 and total 50 send
                // sections at 0 and 25 and leave the field at 50.
                for (indexMaskedHopCfgDataTx = startingIndex; indexMaskedHopCfgDataTx < total; indexMaskedHopCfgDataTx += 25)
                {
                    var cfgDataMessage = new MaskedHopTableCfgDataMessage
                    {
                        firstHopChannelIndex = indexMaskedHopCfgDataTx,
                        tableID = Gdl90.SkyLink.Message.HopTableType.Static,
                        totalNumHopChannels = (byte)total,
                    };
                    // Take(total).Skip(index) picks the entries from the section start, and Zip
                    // pairs them with the message's hopTable slots, stopping at the shorter
                    // sequence. For index 25 and total 50 this pairs entries 25 to 49, and
                    // numHopChannelsInMsg counts each pair.
                    foreach (var hopElement in newHopTable.Take(total).Skip(indexMaskedHopCfgDataTx).Zip(cfgDataMessage.hopTable, Tuple.Create))
                    {
                        // Frequencies are sent relative to radioFrequencyOffset: for example,
                        // 915,250,000 Hz with an offset of 902,000,000 Hz is sent as 13,250,000.
                        hopElement.Item2.frequency_hz = (uint)(hopElement.Item1.Frequency_Hz - radioFrequencyOffset);
                        hopElement.Item2.syncWord = hopElement.Item1.Syncword;
                        hopElement.Item2.txEnable = hopElement.Item1.txEn;
                        hopElement.Item2.rxEnable = hopElement.Item1.rxEn;
                        cfgDataMessage.numHopChannelsInMsg++;
                    }
                    // Each section sent takes one step off numHopTableMsgs, which never goes below
                    // zero here.
                    if (numHopTableMsgs > 0)
                    {
                        numHopTableMsgs--;
                    }
                    sendToDevice(cfgDataMessage);
                }
            }

            // A System.Timers.Timer without a SynchronizingObject raises Elapsed on a thread-pool
            // thread, not the UI thread. AutoReset false makes it fire just once, 1000 ms after
            // this call.
            new System.Timers.Timer()
            {
                Interval = 1000,
                Enabled = true,
                AutoReset = false
            }.Elapsed += SaveStaticHopTableTimeout_Tick;
        }

        /// <summary>
        /// Applies change to the hop table entries whose position names selects.
        /// </summary>
        private void changeHopTableEntries(Func<int, bool> selects, Action<HopElement> change)
        {
            // selects receives the entry's position, not the entry, so the choice depends only on
            // order in the table.
            for (int i = 0; i < hopTable.Count; i++)
            {
                if (selects(i))
                {
                    change(hopTable[i]);
                }
            }
            // The grid is repainted so the changed enables show at once.
            hoppingTableGridView.Refresh();
        }

        private void txDisableAllButton_Click(object sender, EventArgs e) => changeHopTableEntries(i => true, h => h.txEn = false);
        /// <summary>
        /// i % 2 == 1 picks positions 1, 3, 5 and so on, leaving the even positions as they are.
        /// </summary>
        private void txDisableOddButton_Click(object sender, EventArgs e) => changeHopTableEntries(i => i % 2 == 1, h => h.txEn = false);
        /// <summary>
        /// i % 3 != 0 picks two of every three positions, 1, 2, 4, 5 and so on, leaving 0, 3, 6 and
        /// so on untouched.
        /// </summary>
        private void txDisable23Button_Click(object sender, EventArgs e) => changeHopTableEntries(i => i % 3 != 0, h => h.txEn = false);
        /// <summary>
        /// Invert flips each entry's own flag, so a mixed table stays mixed but reversed.
        /// </summary>
        private void txInvertButton_Click(object sender, EventArgs e) => changeHopTableEntries(i => true, h => h.txEn = !h.txEn);
        private void rxDisableAllButton_Click(object sender, EventArgs e) => changeHopTableEntries(i => true, h => h.rxEn = false);
        private void rxDisableOddButton_Click(object sender, EventArgs e) => changeHopTableEntries(i => i % 2 == 1, h => h.rxEn = false);
        private void rxDisable23Button_Click(object sender, EventArgs e) => changeHopTableEntries(i => i % 3 != 0, h => h.rxEn = false);
        private void rxInvertButton_Click(object sender, EventArgs e) => changeHopTableEntries(i => true, h => h.rxEn = !h.rxEn);

        private void useChannelMaskingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Columns 3 and 4 show only when channel masking is on and hiddenMode is set;
            // otherwise both are hidden.
            hoppingTableGridView.Columns[3].Visible = useChannelMaskingCheckBox.Checked && hiddenMode;
            hoppingTableGridView.Columns[4].Visible = useChannelMaskingCheckBox.Checked && hiddenMode;
        }

        /// <summary>
        /// A user's click turns transmit off on every channel, or on again. The check that
        /// handleMaskedHopTableCfgDataMessage sets for a received table agrees with the table's
        /// Tx enables, so it leaves the table as it is.
        /// </summary>
        private void txOffCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Entries change only when the box disagrees with the table. Checked while some entry
            // transmits turns Tx off everywhere; unchecked while no entry transmits turns it on
            // everywhere. For example, a table with every Tx off and the box checked stays as it
            // is.
            if (txOffCheckBox.Checked == hopTable.Any(h => h.txEn))
            {
                changeHopTableEntries(i => true, h => h.txEn = !txOffCheckBox.Checked);
            }
        }

        #endregion

        #region Tx/Rx mask override and operational mode

        /// <summary>
        /// Asks for the Tx/Rx masks; the answer also carries the operational mode.
        /// </summary>
        private void RequestTxRxMaskTableFromDevice()
        {
            sendToDevice(new Gdl90.SkyLink.Message(Gdl90.SkyLink.Message.SubType.REQUEST_TXRX_MASK));
        }

        /// <summary>
        /// Sends the mask table with the operational mode at index mode of the radio's
        /// operationalModes. Channels the table lacks stay enabled.
        /// </summary>
        private void sendTxRxMaskToDevice(int mode)
        {
            // A negative mode comes from Array.IndexOf when the selected item is not among
            // operationalModes or nothing is selected; then nothing is sent.
            if (mode < 0)
            {
                return;
            }
            var maskMessage = new TxRxMaskCfgDataMessage { mode = (byte)mode };
            // The loop stops at the shorter of the override table and the message's txMaskTable,
            // so neither is read past its end.
            for (int i = 0; i < Math.Min(maskOverrideTable.Count, maskMessage.txMaskTable.Length); i++)
            {
                maskMessage.txMaskTable[i].enabled = maskOverrideTable[i].transmitEnabled;
                maskMessage.rxMaskTable[i].enabled = maskOverrideTable[i].receiveEnabled;
            }
            sendToDevice(maskMessage);
        }

        private void getTxRxMaskFromDeviceButton_Click(object sender, EventArgs e)
        {
            RequestTxRxMaskTableFromDevice();
        }

        private void saveTxRxMaskToDeviceButton_Click(object sender, EventArgs e)
        {
            // The mode is the position of the selected item within the local radio's
            // operationalModes.
            sendTxRxMaskToDevice(Array.IndexOf(localRadio.operationalModes, operationalModeComboBox.SelectedItem));
        }

        private void generateDefaultMaskTable_Click(object sender, EventArgs e)
        {
            // The existing list is cleared and refilled rather than replaced, so the grid stays
            // bound to the same list and sees each change.
            MaskElement.GenerateDefaultMaskTable(out List<MaskElement> maskTable);
            maskOverrideTable.Clear();
            foreach (MaskElement element in maskTable)
            {
                maskOverrideTable.Add(element);
            }
        }

        /// <summary>
        /// Saves the mask table to a JSON file.
        /// </summary>
        private void saveTxRxMaskToFile_Click(object sender, EventArgs e)
        {
            // The file holds the entries as they are in the live table at the moment of saving,
            // under a new Uuid each time.
            saveJsonFile(new MaskTableFile { Entries = maskOverrideTable, Uuid = Guid.NewGuid() }, "mask table");
        }

        /// <summary>
        /// Loads the mask table from a JSON file.
        /// </summary>
        private void loadTxRxMaskFromFileButton_Click(object sender, EventArgs e)
        {
            MaskTableFile maskTableFile = loadJsonFile<MaskTableFile>(MaskTableFile.RequiredVersion, "mask table", out string filename);
            if (maskTableFile != null)
            {
                // Loading replaces the list with a new one, so the grid's DataSource must be
                // pointed at it again, unlike generating defaults, which refills the list in
                // place.
                maskOverrideTable = new BindingList<MaskElement>(maskTableFile.Entries);
                maskOverrideGridView.DataSource = maskOverrideTable;
            }
        }

        private void getOperationalModeButton_Click(object sender, EventArgs e)
        {
            RequestTxRxMaskTableFromDevice();
        }

        private void operationalModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Until initializationComplete is set, selection changes, such as those made while the
            // form sets itself up, send nothing to the radio.
            if (initializationComplete)
            {
                sendTxRxMaskToDevice(Array.IndexOf(localRadio.operationalModes, operationalModeComboBox.SelectedItem));
            }
        }

        /// <summary>
        /// "Configure Remote Radio": commands go in envelopes to the remote radio while it is
        /// checked. The link rules are applied again and the pages read from the radio now addressed.
        /// </summary>
        private void routeCommandsToRemote_CheckedChanged(object sender, EventArgs e)
        {
            // routeEnvelope is set before the handler runs, so the requests it makes go to the
            // radio now chosen.
            routeEnvelope = routeControlToRemote.Checked;
            comModeComboBox_SelectionChangeCommitted(sender, e);
        }

        #endregion

        #region Test mode

        private void RequestTestModeFromDevice()
        {
            sendToDevice(new Gdl90.SkyLink.Message(Gdl90.SkyLink.Message.SubType.TESTMODE_REQUEST));
        }

        private void sendTestModeToDevice()
        {
            // receiveModeEnabled follows the receive radio button; when the transmit button is
            // chosen instead, it is false.
            sendToDevice(new TestModeReportMessage
            {
                TestModeEnabled = TestModeEnabledCheckbox.Checked,
                PRNModulationEnabled = modulationEnabledCheckbox.Checked,
                ConstantTransmissionEnabled = constantTransmissionCheckbox.Checked,
                ConstantFrequencyEnabled = constantFrequencyCheckbox.Checked,
                tsgMode = tsgModeCheckbox.Checked,
                receiveModeEnabled = TestModeReceiveRadioButton.Checked,
                // Shown in MHz, sent in Hz.
                frequency_Hz = (ulong)(constantFrequencyNumericbox.Value * 1000000),
            });
        }

        /// <summary>
        /// Puts the test mode controls back to the designer's values: test mode off, transmit at
        /// 915.25 MHz.
        /// </summary>
        private void defaultTestModeSettings()
        {
            TestModeEnabledCheckbox.Checked = false;
            modulationEnabledCheckbox.Checked = false;
            constantTransmissionCheckbox.Checked = false;
            constantFrequencyCheckbox.Checked = false;
            tsgModeCheckbox.Checked = false;
            TestModeTransmitRadioButton.Checked = true;
            // The M suffix makes 915.25 a decimal literal, the type NumericUpDown.Value takes.
            constantFrequencyNumericbox.Value = 915.25M;
        }

        private async void loopbackTestButton_Click(object sender, EventArgs e)
        {
            const int frameCount = 20;
            // The receiver is copied once, so the test uses the same link even if the field
            // changes meanwhile. A null link gives 0 without running the test, reported as 0 of
            // 20.
            Receiver link = gdl90Receiver;
            // Task.Run keeps the UI thread free during the test, and await resumes on the UI
            // thread, where the message box is shown.
            int returned = link == null ? 0 : await Task.Run(() => LoopbackTest.Run(link, frameCount, TimeSpan.FromSeconds(2)));
            // The information icon shows only when all 20 frames came back; any shortfall gets a
            // warning.
            MessageBox.Show($"{returned} of {frameCount} loopback frames returned intact.", "Loopback Test", MessageBoxButtons.OK,
                returned == frameCount ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        #endregion

        #region Radio firmware update

        /// <summary>
        /// Sends a firmware image the user picks to the local radio in acknowledged chunks, off the
        /// UI thread, then asks for identification so the new firmware CRC shows.
        /// </summary>
        private async void radioFwUpdateButton_Click(object sender, EventArgs e)
        {
            // A second click while an update runs is ignored, as a guard besides the disabled
            // button.
            if (firmwareUpdateInProgress)
            {
                return;
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Firmware Images (*.bin)|*.bin|All Files (*.*)|*.*";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The whole image is read into memory before anything is sent.
            byte[] image = File.ReadAllBytes(openFileDialog.FileName);
            Receiver link = gdl90Receiver;
            firmwareUpdateInProgress = true;
            radioFwUpdateButton.Enabled = false;
            // The link and image are captured beforehand, so the worker uses what was current when
            // the update began.
            string failure = await Task.Run(() => sendFirmwareImage(link, image, cancelToken.Token));
            firmwareUpdateInProgress = false;
            // After cancellation the method returns at once, leaving the button disabled, showing
            // no message and sending no identification request.
            if (cancelToken.IsCancellationRequested)
            {
                return;
            }
            radioFwUpdateButton.Enabled = true;
            if (failure != null)
            {
                MessageBox.Show(failure, "Radio FW Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Identification is requested after a failure too, once its message has been closed.
            getDeviceIdentificationButton_click(sender, e);
        }

        /// <summary>
        /// Returns null when every chunk was acknowledged, else what went wrong.
        /// </summary>
        private string sendFirmwareImage(Receiver link, byte[] image, CancellationToken token)
        {
            const int chunkSize = 128;
            // Acknowledgements left over from an earlier attempt are drained first, so a stale one
            // cannot be matched to a chunk of this run.
            while (firmwareAcks.TryTake(out FirmwareAckMessage stale))
            {
            }
            try
            {
                // For example, a 300-byte image goes as chunks at offsets 0, 128 and 256, the last
                // holding 44 bytes; each chunk also carries the full image length.
                for (int offset = 0; offset < image.Length; offset += chunkSize)
                {
                    var chunk = new FirmwareChunkMessage
                    {
                        offset = (uint)offset,
                        imageLength = (uint)image.Length,
                        data = new ArraySegment<byte>(image, offset, Math.Min(chunkSize, image.Length - offset)).ToArray(),
                    };
                    // Only one chunk is sent at a time: the next goes out only after this one is
                    // acknowledged.
                    link?.Write(Frame.FrameMessage(chunk));
                    // TryTake waits up to 2000 ms and throws OperationCanceledException if the
                    // token is cancelled. The ack must carry this chunk's offset and be accepted,
                    // otherwise the update stops at that offset.
                    if (!firmwareAcks.TryTake(out FirmwareAckMessage ack, 2000, token) || ack.offset != offset || !ack.accepted)
                    {
                        return $"Firmware update failed: the radio did not acknowledge the data at offset {offset}.";
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is returned as a message rather than thrown, so the awaiting click
                // handler always gets a string or null.
                return "Firmware update cancelled.";
            }
            return null;
        }

        #endregion
    }
}
