/*
 * Refreshes the main form from device reports and builds outgoing messages from its controls. Each
 * status report fills a ground panel from its local block and an airborne panel from its remote
 * block, then restarts the data-timeout timer. Hop tables arriving in pages are rebuilt in the
 * shared hopTable list, and the next page is requested until the reported total is reached.
 * Outgoing hop tables take the reverse path, subtracting the frequency offset that the receive
 * side adds. Every send is wrapped in an EnvelopeMessage when routeEnvelope is set, then framed
 * and written through gdl90Receiver.
 */
using System;
using System.Collections.Generic;
using Gdl90;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;
using System.IO;
using System.Net.Sockets;
using SharpKml.Base;
using SharpKml.Dom;

using Gdl90.SkyLink;
using SharpKml.Engine;
using System.Net.NetworkInformation;
using Timer = System.Windows.Forms.Timer;

using Wireshark;
using System.Media;

using System.Resources;
using System.Threading;

using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET;
using IPAddressControlLib;

namespace SkyLinkApp
{
    public partial class SkyLinkApp : Form
    {
        /// <summary>
        /// Handles one status report, local fields for the ground panel and remote fields for the
        /// airborne panel, through the thread-safe setters so a non-UI thread can call it; the
        /// direct slantRangeLabel.Text assignment is the one exception.
        /// </summary>
        private void UpdateStatusGui(object sender, StatusMessage skyLinkStatusMsg)
        {
            //new FIS RX and TX queue monitor fields
            groundRxQueueMaxLabel.SetTextTS((skyLinkStatusMsg.local.RxFrameMaxQueueDepth).ToString() + "%");
            // Max queue depths are shown with a percent sign, while the current depths below are
            // only plotted.
            groundTxQueueMaxLabel.SetTextTS((skyLinkStatusMsg.local.TxFrameMaxQueueDepth).ToString() + "%");

            // Each chart gets one new point per report, so the charts' time axis advances at the
            // rate status messages arrive.
            groundQueueRxChart.AddNewChartData(skyLinkStatusMsg.local.RxFrameQueueDepth, "Series1");
            groundQueueTxChart.AddNewChartData(skyLinkStatusMsg.local.TxFrameQueueDepth, "Series1");
            groundRxFrameRateChart.AddNewChartData(skyLinkStatusMsg.local.RxFramesPerSecond, "Series1");
            groundTxFrameRateChart.AddNewChartData(skyLinkStatusMsg.local.TxFramesPerSecond, "Series1");
            groundRxDataRateChart.AddNewChartData(skyLinkStatusMsg.local.RxBytesPerSecond, "Series1");
            groundTxDataRateChart.AddNewChartData(skyLinkStatusMsg.local.TxBytesPerSecond, "Series1");

            groundRxFrameCountLabel.SetTextTS(skyLinkStatusMsg.local.RxFrames.ToString());
            groundTxFrameCountLabel.SetTextTS(skyLinkStatusMsg.local.TxFrames.ToString());
            // Stays 0 when nothing has been received, so an empty link shows "0 (0%)" instead of
            // dividing by zero.
            float dropRate = 0.0f;
            if (skyLinkStatusMsg.local.RxFrames > 0)
            {
                // Multiplying by 100f first makes the division floating-point: 5 dropped of 200
                // received gives 2.5.
                dropRate = 100f * skyLinkStatusMsg.local.DroppedFrames / skyLinkStatusMsg.local.RxFrames;
            }
            groundDroppedFrameCountLabel.SetTextTS(skyLinkStatusMsg.local.DroppedFrames.ToString() + " (" + dropRate.ToString() + "%)");
            groundRxDataTotalLabel.SetTextTS(formatDataTotal(skyLinkStatusMsg.local.RxByteTotal));
            groundTxDataTotalLabel.SetTextTS(formatDataTotal(skyLinkStatusMsg.local.TxByteTotal));
            priGroundRadioLinkStatusLED.SetLEDState(skyLinkStatusMsg.local.PrimaryRadioLinkStatus);
            secGroundRadioLinkStatusLED.SetLEDState(skyLinkStatusMsg.local.SecondaryRadioLinkStatus);

            // Reused for all four radios below; each branch assigns it before use, so a stale
            // value never reaches a label.
            double rssi = 0.0;
            if (skyLinkStatusMsg.local.PrimaryRadioLinkStatus)
            {
                // The report carries hundredths of a dB, so -8734 becomes -87.34 dBm.
                rssi = skyLinkStatusMsg.local.PrimaryAvgRSSI_dbE2 / 100.0;
                priGroundRadioRSSILabel.SetTextTS(rssi.ToString() + " dBm");
                groundRadioRSSIChart.AddNewChartData(rssi, "primary");
            }
            else
            {
                // With the link down, the point is placed at the chart's Y-axis minimum, so the
                // trace drops to the bottom of the chart rather than leaving a gap.
                groundRadioRSSIChart.AddNewChartData(groundRadioRSSIChart.ChartAreas[0].AxisY.Minimum, "primary");
                priGroundRadioRSSILabel.SetTextTS("N/A");
            }
            if (skyLinkStatusMsg.local.SecondaryRadioLinkStatus)
            {
                rssi = skyLinkStatusMsg.local.SecondaryAvgRSSI_dbE2 / 100.0;
                secGroundRadioRSSILabel.SetTextTS(rssi.ToString() + " dBm");
                groundRadioRSSIChart.AddNewChartData(rssi, "secondary");
                // The secondary-radio controls are only ever made visible here; a later loss of
                // the secondary link sets "N/A" but does not hide them again.
                label49.SetVisibleTS(true);
                label54.SetVisibleTS(true);
                secGroundRadioRSSILabel.SetVisibleTS(true);
                secGroundRadioLinkStatusLED.SetVisibleTS(true);
                secGroundRadioBeaconFrameCountLabel.SetVisibleTS(true);
                secGroundRadioDataFrameCountLabel.SetVisibleTS(true);
                secGroundRadioMissedFrameCountLabel.SetVisibleTS(true);
                groundRadioRSSIChart.SetChartSeriesEnabledTS("secondary", true);
            }
            else
            {
                // Same bottom-of-axis placeholder as the primary branch, which keeps the primary
                // and secondary series the same length.
                groundRadioRSSIChart.AddNewChartData(groundRadioRSSIChart.ChartAreas[0].AxisY.Minimum, "secondary");
                secGroundRadioRSSILabel.SetTextTS("N/A");
            }

            priGroundRadioBeaconFrameCountLabel.SetTextTS(skyLinkStatusMsg.local.PrimaryBeaconFramesRx.ToString());
            priGroundRadioDataFrameCountLabel.SetTextTS(skyLinkStatusMsg.local.PrimaryDataFramesRx.ToString());
            priGroundRadioMissedFrameCountLabel.SetTextTS(skyLinkStatusMsg.local.PrimaryMissedRx.ToString());

            secGroundRadioBeaconFrameCountLabel.SetTextTS(skyLinkStatusMsg.local.SecondaryBeaconFramesRx.ToString());
            secGroundRadioDataFrameCountLabel.SetTextTS(skyLinkStatusMsg.local.SecondaryDataFramesRx.ToString());
            secGroundRadioMissedFrameCountLabel.SetTextTS(skyLinkStatusMsg.local.SecondaryMissedRx.ToString());
            // The map gets the raw degrees-times-1e7 integers; the labels below get the converted
            // values.
            groundMap.updateMapPosition(skyLinkStatusMsg.local.Latitude_ddE7, skyLinkStatusMsg.local.Longitude_ddE7);
            
            // Dividing by 1e7 turns 473456789 into 47.3456789 degrees; the converted values are
            // also used for slant range.
            double gndLat = skyLinkStatusMsg.local.Latitude_ddE7/1e7;
            groundLatitudeLabel.SetTextTS(gndLat.ToString() + " deg");
            double gndLong = skyLinkStatusMsg.local.Longitude_ddE7/1e7;
            groundLongitudeLabel.SetTextTS(gndLong.ToString() + " deg");
            // Millimetres to metres: 152400 becomes 152.4 m.
            double gndAlt = skyLinkStatusMsg.local.GnssAltitude_mm/1e3;
            groundGPSAltitudeLabel.SetTextTS(gndAlt.ToString() + " m");
            groundSVCountLabel.SetTextTS(skyLinkStatusMsg.local.GpsSatellites.ToString());
            // GpsFix 0 or 1 shows "None", 2 shows "2D", 3 or more shows "3D".
            string groundFixType = skyLinkStatusMsg.local.GpsFix <= 1 ? "None" : skyLinkStatusMsg.local.GpsFix>=3 ? "3D": "2D";
            groundGPSFixTypeLabel.SetTextTS(groundFixType);

            //new FIS RX and TX queue monitor fields
            airborneRxQueueMaxLabel.SetTextTS((skyLinkStatusMsg.remote.RxFrameMaxQueueDepth).ToString() + "%");
            // The airborne block repeats the ground logic using the remote fields, with the same
            // units and fallbacks.
            airborneTxQueueMaxLabel.SetTextTS((skyLinkStatusMsg.remote.TxFrameMaxQueueDepth).ToString()+"%");

            airborneQueueRxChart.AddNewChartData(skyLinkStatusMsg.remote.RxFrameQueueDepth, "Series1");
            airborneQueueTxChart.AddNewChartData(skyLinkStatusMsg.remote.TxFrameQueueDepth, "Series1");
            airborneRxFrameRateChart.AddNewChartData(skyLinkStatusMsg.remote.RxFramesPerSecond, "Series1");
            airborneTxFrameRateChart.AddNewChartData(skyLinkStatusMsg.remote.TxFramesPerSecond, "Series1");
            airborneRxDataRateChart.AddNewChartData(skyLinkStatusMsg.remote.RxBytesPerSecond, "Series1");
            airborneTxDataRateChart.AddNewChartData(skyLinkStatusMsg.remote.TxBytesPerSecond, "Series1");

            airborneRxFrameCountLabel.SetTextTS(skyLinkStatusMsg.remote.RxFrames.ToString());
            airborneTxFrameCountLabel.SetTextTS(skyLinkStatusMsg.remote.TxFrames.ToString());
            // Reset because the local drop rate is still held in it; without the reset, a remote
            // side with zero received frames would show the ground percentage.
            dropRate = 0.0f;
            if (skyLinkStatusMsg.remote.RxFrames > 0)
            {
                dropRate = 100f * skyLinkStatusMsg.remote.DroppedFrames / skyLinkStatusMsg.remote.RxFrames;
            }
            airborneDroppedFrameCountLabel.SetTextTS(skyLinkStatusMsg.remote.DroppedFrames.ToString() + " (" + dropRate.ToString() + "%)");
            airborneRxDataTotalLabel.SetTextTS(formatDataTotal(skyLinkStatusMsg.remote.RxByteTotal));
            airborneTxDataTotalLabel.SetTextTS(formatDataTotal(skyLinkStatusMsg.remote.TxByteTotal));
            priAirborneRadioLinkStatusLED.SetLEDState(skyLinkStatusMsg.remote.PrimaryRadioLinkStatus);
            // Primary and secondary RSSI use the same scaling and axis-minimum fallback as on the
            // ground side.
            if (skyLinkStatusMsg.remote.PrimaryRadioLinkStatus)
            {
                rssi = skyLinkStatusMsg.remote.PrimaryAvgRSSI_dbE2 / 100.0;
                priAirborneRadioRSSILabel.SetTextTS(rssi.ToString() + " dBm");
                airborneRadioRSSIChart.AddNewChartData(rssi, "primary");
            }
            else
            {
                airborneRadioRSSIChart.AddNewChartData(airborneRadioRSSIChart.ChartAreas[0].AxisY.Minimum, "primary");
                priAirborneRadioRSSILabel.SetTextTS("N/A");
            }
            secAirborneRadioLinkStatusLED.SetLEDState(skyLinkStatusMsg.remote.SecondaryRadioLinkStatus);
            if (skyLinkStatusMsg.remote.SecondaryRadioLinkStatus)
            {
                rssi = skyLinkStatusMsg.remote.SecondaryAvgRSSI_dbE2 / 100.0;
                secAirborneRadioRSSILabel.SetTextTS(rssi.ToString() + " dBm");
                airborneRadioRSSIChart.AddNewChartData(rssi, "secondary");
                // As on the ground side, the airborne secondary controls are only switched on,
                // never off.
                label50.SetVisibleTS(true);
                label58.SetVisibleTS(true);
                secAirborneRadioRSSILabel.SetVisibleTS(true);
                secAirborneRadioLinkStatusLED.SetVisibleTS(true);
                secAirborneRadioBeaconFrameCountLabel.SetVisibleTS(true);
                secAirborneRadioDataFrameCountLabel.SetVisibleTS(true);
                secAirborneRadioMissedFrameCountLabel.SetVisibleTS(true);
                airborneRadioRSSIChart.SetChartSeriesEnabledTS("secondary", true);
            }
            else
            {
                airborneRadioRSSIChart.AddNewChartData(airborneRadioRSSIChart.ChartAreas[0].AxisY.Minimum, "secondary");
                secAirborneRadioRSSILabel.SetTextTS("N/A");
            }
            priAirborneRadioBeaconFrameCountLabel.SetTextTS(skyLinkStatusMsg.remote.PrimaryBeaconFramesRx.ToString());
            priAirborneRadioDataFrameCountLabel.SetTextTS(skyLinkStatusMsg.remote.PrimaryDataFramesRx.ToString());
            priAirborneRadioMissedFrameCountLabel.SetTextTS(skyLinkStatusMsg.remote.PrimaryMissedRx.ToString());

            secAirborneRadioBeaconFrameCountLabel.SetTextTS(skyLinkStatusMsg.remote.SecondaryBeaconFramesRx.ToString());
            secAirborneRadioDataFrameCountLabel.SetTextTS(skyLinkStatusMsg.remote.SecondaryDataFramesRx.ToString());
            secAirborneRadioMissedFrameCountLabel.SetTextTS(skyLinkStatusMsg.remote.SecondaryMissedRx.ToString());
            // The airborne map and labels use the remote position, which is the far end of the
            // slant-range calculation below.
            airborneMap.updateMapPosition(skyLinkStatusMsg.remote.Latitude_ddE7, skyLinkStatusMsg.remote.Longitude_ddE7);
            double airLat = skyLinkStatusMsg.remote.Latitude_ddE7/1e7;
            airborneLatitudeLabel.SetTextTS(airLat.ToString() + " deg");
            double airLong = skyLinkStatusMsg.remote.Longitude_ddE7/1e7;
            airborneLongitudeLabel.SetTextTS(airLong.ToString() + " deg");
            double airAlt = skyLinkStatusMsg.remote.GnssAltitude_mm/1e3;
            airborneGPSAltitudeLabel.SetTextTS(airAlt.ToString() + " m");
            airborneSVCountLabel.SetTextTS(skyLinkStatusMsg.remote.GpsSatellites.ToString());
            string airFixType = skyLinkStatusMsg.remote.GpsFix <= 1 ? "None" : skyLinkStatusMsg.remote.GpsFix>=3 ? "3D": "2D";
            airborneGPSFixTypeLabel.SetTextTS(airFixType);

            // Slant range is computed only while a local radio link is up, using both converted
            // positions and the constant 6378.137 passed through to CalculateSlantRange; otherwise
            // the label shows dashes.
            if (skyLinkStatusMsg.local.PrimaryRadioLinkStatus || skyLinkStatusMsg.local.SecondaryRadioLinkStatus) 
            {              
                slantRangeLabel.Text = formatDistance(CalculateSlantRange(gndLat, gndLong, gndAlt, airLat, airLong, airAlt, 6378.137), 3);
            }
            else{
                slantRangeLabel.Text = "---";
            }
            
            // Stop then Start resets the countdown, so the timer fires only after 2500 ms pass
            // with no status report.
            if (dataTimeoutTimer != null)
            {
                dataTimeoutTimer.Stop();
                dataTimeoutTimer.Interval = 2500;
                dataTimeoutTimer.Start();
            }
        }
        /// <summary>
        /// Pushes a device configuration into the configuration controls; baud rates are matched as
        /// strings, so the combo boxes must hold their items in that form.
        /// </summary>
        private void updateGUIDeviceConfiguration(ConfigReportMessage.DeviceConfig newConfig)
        {
            this.stationTypeCombobox.SetSelectedItem(newConfig.stationType);
            this.utcPulsePolarityCombobox.SetSelectedItem(newConfig.utcPulsePolarity);
            this.controlPortBaudRateCombobox.SetSelectedItem(newConfig.ControlPortBaudRate.ToString());
            this.gpsPortBaudRateCombobox.SetSelectedItem(newConfig.GPSPortBaudRate.ToString());
            this.userPortBaudRateCombobox.SetSelectedItem(newConfig.UserPortBaudRate.ToString());
            this.framerIdleRadiobutton.SetCheckedTS(newConfig.framerIdleEnabled);
            this.framerStaleRadiobutton.SetCheckedTS(newConfig.framerStaleEnabled);
            this.framerMTUNumericbox.SetValueTS(newConfig.framerMTU);
        }

        /// <summary>
        /// Reads the configuration controls into a new DeviceConfig, passing each getter a fallback
        /// argument (Ground, Positive, 115200, 115200, 57600, false, true).
        /// </summary>
        private ConfigReportMessage.DeviceConfig GetGUIDeviceConfiguration()
        {
            ConfigReportMessage.DeviceConfig newConfig = new ConfigReportMessage.DeviceConfig();

            // An exception is swallowed, so the fields assigned before it keep their values, later
            // fields keep the DeviceConfig constructor defaults, and the method still returns an
            // object.
            try
            {
                newConfig.stationType = (ConfigReportMessage.StationType)this.stationTypeCombobox.GetSelectedItem(ConfigReportMessage.StationType.Ground);
                newConfig.utcPulsePolarity = (ConfigReportMessage.UTCPulseType)this.utcPulsePolarityCombobox.GetSelectedItem(ConfigReportMessage.UTCPulseType.Positive);
                newConfig.ControlPortBaudRate = Convert.ToUInt32(this.controlPortBaudRateCombobox.GetSelectedItem(115200));
                newConfig.GPSPortBaudRate = Convert.ToUInt32(this.gpsPortBaudRateCombobox.GetSelectedItem(115200));
                newConfig.UserPortBaudRate = Convert.ToUInt32(this.userPortBaudRateCombobox.GetSelectedItem(57600));
                newConfig.framerIdleEnabled = this.framerIdleRadiobutton.GetCheckedTS(false);
                newConfig.framerStaleEnabled = this.framerStaleRadiobutton.GetCheckedTS(true);
                // The numeric box value is cast to byte, which is the MTU field's type.
                newConfig.framerMTU = (byte)this.framerMTUNumericbox.GetValueTS();
            }
            catch (Exception)
            {
            }
            return newConfig;
        }

        /// <summary>
        /// Appends one page of a V1 hop table; the device frequency plus radioFrequencyOffset gives
        /// the displayed frequency, and every entry is enabled for both transmit and receive.
        /// </summary>
        private void updateGuiHopTable(List<HopTableReportMessage.HopEntry> newHopTable)
        {
            if (hopTable == null)
            {
                return;
            }           

            // Numbering starts at the current count so paged messages continue it: with 25 entries
            // already stored, the next page starts at index 25.
            int index = hopTable.Count;
            foreach (HopTableReportMessage.HopEntry newHopElement in newHopTable)
            {
                hopTable?.Add(new HopElement(newHopElement.frequency_hz + localRadio.radioFrequencyOffset, newHopElement.syncWord, true, true, index));
                // Only the very first entry of the whole table (index 0) sets the frequency box,
                // since later pages start above 0.
                if (index == 0)
                {
                    frequencyUpDownNumeric.SetValueTS(newHopElement.frequency_hz + localRadio.radioFrequencyOffset);
                }
                index++;
            }
        }

        /// <summary>
        /// Fills the hop table from a V2 report, which holds the whole table, so numbering always
        /// starts at 0.
        /// </summary>
        private void updateGuiHopTable(List<HopTableReportV2Message.HopEntryV2> newHopTable)
        {
            int index = 0;
            foreach (HopTableReportV2Message.HopEntryV2 newHopEntryV2 in newHopTable)
            {
                // V2 entries carry a channel number rather than a frequency;
                // HopElement.getFrequency turns it into a frequency using the V2 offset.
                ulong frequency = HopElement.getFrequency(localRadio.radioFrequencyOffsetV2, newHopEntryV2.channel);
                uint syncWord;

                // The sync word is taken from the odd or even pool, chosen by the parity of the
                // entry index, at the pool index the entry carries (0..NUM_SYNC_WORD-1).
                if ((index % 2) == 1)
                {
                    // Odd positions (1, 3, 5...) use the odd pool and even positions (0, 2, 4...)
                    // the even pool, at the pool index carried in the entry.
                    syncWord = HopElement.sync_word_pool_odd[newHopEntryV2.syncWord];
                }
                else
                {
                    syncWord = HopElement.sync_word_pool_even[newHopEntryV2.syncWord];
                }

                hopTable?.Add(new HopElement(frequency, syncWord, true, true, index));
                if (index == 0)
                {
                    frequencyUpDownNumeric.SetValueTS(frequency);
                }
                index++;
            }
        }
    

        /// <summary>
        /// Receives one page of a V1 hop table and asks for the next page until the whole table has
        /// arrived.
        /// </summary>
        private void handleHopTableReportMessage(object sender, HopTableReportMessage reportMessage)
        {
            // A page starting at channel 0 begins a new table, so earlier entries are cleared
            // before appending.
            if (reportMessage.firstHopChannelIndex == 0)
            {
                hopTable?.Clear();      
            }
            updateGuiHopTable(reportMessage.hopTable);
            // For a 50-channel table sent 25 at a time: first 0 + 25 < 50 requests index 25, then
            // 25 + 25 = 50 stops.
            if (reportMessage.firstHopChannelIndex + reportMessage.numHopChannelsInMsg < reportMessage.totalNumHopChannels)
            {
                RequestHopTableFromDevice((byte)(reportMessage.firstHopChannelIndex + reportMessage.numHopChannelsInMsg), reportMessage.tableID);
            }
        }
        /// <summary>
        /// A V2 report carries the full table, so every report replaces the list outright.
        /// </summary>
        private void handleHopTableReportV2Message(object sender, HopTableReportV2Message reportMessage)
        {
            hopTable?.Clear();
            updateGuiHopTable(reportMessage.hopTable);
        }

        /// <summary>
        /// Sends one 25-entry page of the hop table starting at startingIndex, with
        /// radioFrequencyOffset removed from each frequency so the device gets the same values the
        /// receive path adds the offset to.
        /// </summary>
        private void sendHopTableToDevice(List<HopElement> newHopTable, byte startingIndex, Gdl90.SkyLink.Message.HopTableType tableID, ulong radioFrequencyOffset)
        {
            if (newHopTable?.Count == 0)
            {
                return;
            }            

            HopTableReportMessage reportMessage = new HopTableReportMessage();
            // GetRange needs at least startingIndex + 25 entries in the list, otherwise it throws
            // ArgumentException.
            List<HopElement> msgHopTable = newHopTable.GetRange(startingIndex, 25);

            reportMessage.firstHopChannelIndex = startingIndex;
            reportMessage.tableID = tableID;
            // The total is stored as a byte, which is the width of the channel fields in the
            // message.
            reportMessage.totalNumHopChannels = (byte)newHopTable?.Count;
            Console.WriteLine(String.Format("Sending Hop table index {0}", startingIndex.ToString()));
            // The pending-message counter counts down but never goes below zero.
            if (numHopTableMsgs > 0)
            {
                numHopTableMsgs--;
            }
            
            // Zip pairs the page with the message's preallocated entries and stops at the shorter
            // of the two, so numHopChannelsInMsg counts only the entries actually filled.
            foreach (var hopElement in (msgHopTable.Zip(reportMessage.hopTable, Tuple.Create)))
            {
                // Subtracts the offset and casts to uint, the inverse of the receive-side
                // addition.
                hopElement.Item2.frequency_hz = (uint)(hopElement.Item1.Frequency_Hz - radioFrequencyOffset);
                hopElement.Item2.syncWord = hopElement.Item1.Syncword;
                reportMessage.numHopChannelsInMsg++;
            }
            // When routeEnvelope is set, the report is wrapped in an EnvelopeMessage before
            // framing; otherwise it is framed directly.
            if (routeEnvelope)
            {
                EnvelopeMessage envelopeMessage = new EnvelopeMessage(reportMessage);
                gdl90Receiver?.Write(Frame.FrameMessage(envelopeMessage));
            }
            else
            {
                gdl90Receiver?.Write(Frame.FrameMessage(reportMessage));
            }
        }

        /// <summary>
        /// Builds a V2 network hop table message and sends the whole table in one frame.
        /// </summary>
        private void sendHopTableV2ToDevice(List<HopElement> newHopTable)
        {
            if (newHopTable?.Count == 0)
            {
                return;
            }

            HopTableReportV2Message reportMessage = new HopTableReportV2Message();
            reportMessage.tableID = Gdl90.SkyLink.Message.HopTableType.NetworkHopTable;
            int idx = 0;
            foreach (HopElement element in newHopTable)
            {
                // Channel and sync-word indexes come from the static HopElement.hop_table and
                // sync_word_table at the same position, so newHopTable supplies only the number of
                // entries written.
                reportMessage.hopTable[idx].channel = HopElement.hop_table[idx].index;
                reportMessage.hopTable[idx].syncWord = HopElement.sync_word_table[idx].index;
                idx++;
            }


            if (routeEnvelope)
            {
                EnvelopeMessage envelopeMessage = new EnvelopeMessage(reportMessage);
                gdl90Receiver?.Write(Frame.FrameMessage(envelopeMessage));
            }
            else
            {
                gdl90Receiver?.Write(Frame.FrameMessage(reportMessage));
            }
        }      

        /// <summary>
        /// Answers a device's request for a hop table page by sending 25 entries from the requested
        /// index.
        /// </summary>
        private void handleHopTableRequestMessage(object sender, RequestHopTableMessage requestMessage)
        {
            List<HopElement> txHopTable;
            Console.WriteLine(String.Format("Received Request for hop table index {0}",requestMessage.firstHopChannelRequested.ToString()));
            // Receiving a request also counts down the pending-message counter, floored at zero.
            if (numHopTableMsgs > 0)
            {
                numHopTableMsgs--;
            }
            // Requests at or beyond NUM_HOPS are ignored and no reply is sent.
            if (requestMessage.firstHopChannelRequested < HopElement.NUM_HOPS)
            {
                // ToList makes a new list, so the page is cut from a snapshot rather than from the
                // list the GUI is editing.
                txHopTable = hopTable?.ToList();
                sendHopTableToDevice(txHopTable, requestMessage.firstHopChannelRequested, requestMessage.tableID, localRadio.radioFrequencyOffset);
            }
        }

        /// <summary>
        /// Shows a test-mode report in the test controls, but only while hiddenMode is set;
        /// otherwise the report is dropped.
        /// </summary>
        private void handleTestModeReportMessage(object sender, TestModeReportMessage reportMessage)
        {
            if (!hiddenMode)
            {
                return;
            }

            TestModeEnabledCheckbox.Checked = reportMessage.TestModeEnabled;
            modulationEnabledCheckbox.Checked = reportMessage.PRNModulationEnabled;
            constantTransmissionCheckbox.Checked = reportMessage.ConstantTransmissionEnabled;
            constantFrequencyCheckbox.Checked = reportMessage.ConstantFrequencyEnabled;
            tsgModeCheckbox.Checked = reportMessage.tsgMode;
            // Hz to MHz as a decimal: 433000000 becomes 433.
            constantFrequencyNumericbox.Value = (decimal)reportMessage.frequency_Hz / 1000000;
            // The two radio buttons are set as a pair from one flag, so exactly one is checked.
            TestModeTransmitRadioButton.Checked = !reportMessage.receiveModeEnabled;
            TestModeReceiveRadioButton.Checked = reportMessage.receiveModeEnabled;
        }

        /// <summary>
        /// Appends one page of a masked hop table; like the V1 path it adds radioFrequencyOffset,
        /// but keeps each entry's own transmit and receive enables.
        /// </summary>
        private void updateGuiMaskedHopTable(List<MaskedHopTableCfgDataMessage.MaskedHopEntry> newHopTable)
        {
            if (hopTable == null)
            {
                return;
            }

            // Numbering continues from the current count so later pages keep their positions.
            int index = hopTable.Count;
            foreach (MaskedHopTableCfgDataMessage.MaskedHopEntry newHopElement in newHopTable)
            {
                hopTable?.Add(new HopElement(newHopElement.frequency_hz + localRadio.radioFrequencyOffset, newHopElement.syncWord, newHopElement.txEnable, newHopElement.rxEnable, index));
                if (index == 0)
                {
                    frequencyUpDownNumeric.SetValueTS(newHopElement.frequency_hz + localRadio.radioFrequencyOffset);
                }
                index++;
            }
        }
        /// <summary>
        /// Receives one page of a masked hop table, tracks how many channels have arrived and
        /// requests the rest.
        /// </summary>
        private void handleMaskedHopTableCfgDataMessage(object sender, MaskedHopTableCfgDataMessage cfgDataMessage)
        {
            // Index 0 starts a new table, clearing both the list and the running count.
            if (cfgDataMessage.firstHopChannelIndex == 0)
            {
                hopTable?.Clear();
                indexMaskedHopCfgDataRx = 0;
            }
            // The running count comes from the per-message counts rather than
            // firstHopChannelIndex, so the next request starts right after the last entry
            // received.
            indexMaskedHopCfgDataRx += cfgDataMessage.numHopChannelsInMsg;
            updateGuiMaskedHopTable(cfgDataMessage.hopTable);

            // With a 50-channel total and 25 per page, the count 25 requests index 25; at 50 the
            // table is complete.
            if (indexMaskedHopCfgDataRx < cfgDataMessage.totalNumHopChannels)
            {
                RequestMaskedHopTableFromDevice((byte)indexMaskedHopCfgDataRx, cfgDataMessage.tableID);
            }
            else
            {
                // Runs only once the full table is in, so the check sees every entry.
                bool anyTxEnables = false;

                foreach (HopElement element in hopTable)
                {
                    anyTxEnables |= element.txEn;
                }
                
                // The box is checked when no entry has transmit enabled; with three entries all
                // off it is checked, and one enabled entry clears it.
                txOffCheckBox.Checked = !anyTxEnables;
            }
        }
        /// <summary>
        /// Rebuilds the mask override table from a report, pairing the transmit and receive enable
        /// flags at each hop position.
        /// </summary>
        private void handleTxRxMaskCfgDataMessage(object sender, TxRxMaskCfgDataMessage reportMessage)
        {
            maskOverrideTable.Clear();

            // Reads exactly NUM_HOPS entries from each mask table in the report, numbered 0 to
            // NUM_HOPS-1.
            for (int i = 0; i < HopElement.NUM_HOPS; i++)
            {
                maskOverrideTable.Add(new MaskElement(reportMessage.txMaskTable[i].enabled, reportMessage.rxMaskTable[i].enabled, i));
            }

            // The mode number indexes localRadio.operationalModes directly to pick the text shown.
            operationalModeTextBox.Text = localRadio.operationalModes[reportMessage.mode];
        }
    }
}
