/*
 * Runs request and reply exchanges with a device over a serial GDL90 receiver. OpenPort must
 * succeed first; until then every write is skipped through the null-conditional calls, and
 * requests end by timeout. Each request method clears its queue, replaces its CountdownEvent,
 * writes a framed message and waits. Gdl90MessageReceivedHandler, fed by the receiver's
 * MessageReceivedEvent, parses each reply, enqueues it and signals the matching event, which wakes
 * the waiting method so it can dequeue the result. A hop table goes out in 25-entry sections, and
 * each later section is sent only after the device asks for the index it wants next.
 */
using Gdl90;
using Gdl90.SkyLink;
using static Gdl90.SkyLink.ConfigReportMessage;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace SkyLinkApp
{
    internal class SkyLinkComms
    {
        private enum COM_MODE : byte
        {
            Serial = 0,
            UDP,
            TCP
        }
        /// <summary>
        /// The constructor sets Serial, and OpenPort opens a receiver only in that mode; TCP and
        /// UDP return false.
        /// </summary>
        private COM_MODE comMode;
        private System.Windows.Forms.Form guiForm;
        private Gdl90.Receiver gdl90Receiver;
        private readonly ConcurrentQueue<DeviceConfig> deviceConfigQueue = new ConcurrentQueue<DeviceConfig>();
        private readonly ConcurrentQueue<IdentificationMessage> deviceIdentQueue = new ConcurrentQueue<IdentificationMessage>();
        private readonly ConcurrentQueue<Byte> hopTableRequestQueue = new ConcurrentQueue<byte>();
        private readonly ConcurrentQueue<StatusMessage> statusMessageQueue = new ConcurrentQueue<StatusMessage>();
        /// <summary>
        /// The open failure path sets both values to null. A null port name matches no system port,
        /// so later OpenPort calls return false.
        /// </summary>
        private string currentPort, currentBaudrate;
        /// <summary>
        /// Each request replaces its CountdownEvent with a new one of count 1, and the receive
        /// handler signals whichever one is current while it is not yet set.
        /// </summary>
        private CountdownEvent hopTableTransferCount, configurationReplyCount, identificationReplyCount, statusMessageCount;
        /// <summary>
        /// SendHopTableToSkyLink stores the table here, and SendHopTableSection reads its sections
        /// from it.
        /// </summary>
        private List<HopElement> newHopTable;

        public Byte[] groundDeviceId = new byte[5];
        public Byte[] airborneDeviceId = new byte[5];

        public SkyLinkComms(System.Windows.Forms.Form guiForm, String comPort, String baudRate)
        {
            currentPort = comPort;
            currentBaudrate = baudRate;
            comMode = COM_MODE.Serial;
            this.guiForm = guiForm;
        }

        /// <summary>
        /// The finalizer closes any receiver still held when the object is collected.
        /// </summary>
        ~SkyLinkComms()
        {
            gdl90Receiver?.Close();
            gdl90Receiver=null;
        }

        private bool updatePortAndRate()
        {
            // An existing receiver is closed and the port gets 250 ms before it is opened again
            // with the current settings.
            if (gdl90Receiver != null)
            {
                gdl90Receiver?.Close();
                gdl90Receiver=null;
                Thread.Sleep(250);
            }

            try
            {
                // open specified serial port
                gdl90Receiver = new SerialReceiver(currentPort, Convert.ToInt32(currentBaudrate), true);
                gdl90Receiver.MessageReceivedEvent += Gdl90MessageReceivedHandler;
                gdl90Receiver.ErrorEvent += Gdl90ReceiverErrorHandler;
                return true;
            }
            catch (Exception e)
            {
                // On any failure the stored port and rate are cleared, and a partly built receiver
                // is closed, so no handler stays attached.
                Console.WriteLine(string.Format("Exception: {0}", e.ToString()));
                currentPort = null;
                currentBaudrate = null;
                if (gdl90Receiver != null)
                {
                    gdl90Receiver.Close();
                    gdl90Receiver=null;
                }
                return false;
            }
        }

        public Boolean OpenPort()
        {
            switch (comMode)
            {
                case COM_MODE.Serial:
                    // The port is opened only if its name is in the list of ports the system
                    // reports now.
                    if (Array.Exists(SerialPort.GetPortNames(), element => element == currentPort))
                    {
                        return updatePortAndRate();
                    }
                    break;

                case COM_MODE.TCP:
                case COM_MODE.UDP:
                default:
                    break;
            }
            return false;
        }

        public void ClosePort()
        {
            gdl90Receiver?.Close();
            gdl90Receiver=null;
        }

        public Boolean SendConfigurationToSkyLink(DeviceConfig newDeviceConfig)
        {
            ConfigReportMessage m = new ConfigReportMessage();
            m.deviceConfig = newDeviceConfig;            
            // The write is fire-and-forget, so this returns true even with no open receiver and
            // without any reply from the device.
            gdl90Receiver?.Write(Gdl90.Frame.FrameMessage(m));
            return true;
        }

        public Boolean GetConfigurationFromSkyLink(out DeviceConfig deviceConfig)
        {
            // The event is created before the request is written so that a quick reply signals
            // this request's event. Draining the queue drops replies that arrived unasked, so only
            // the answer to this request can be returned.
            configurationReplyCount = new CountdownEvent(1);
            RequestConfigMessage m = new RequestConfigMessage();
            deviceConfig = null;            
            while (deviceConfigQueue.TryDequeue(out _)) { }
            gdl90Receiver?.Write(Gdl90.Frame.FrameMessage(m));

            configurationReplyCount.Wait(5000);
            // The result is false when 5 s pass without a signal or when the queue is empty after
            // the signal.
            if ((configurationReplyCount.CurrentCount != 0) || (deviceConfigQueue.Count == 0))
            {
                return false;
            }
            else
            {
                deviceConfigQueue.TryDequeue(out deviceConfig);
                return true;
            }
        }

        public Boolean GetIdentificationFromSkyLink(out IdentificationMessage idMsg)
        {
            identificationReplyCount = new CountdownEvent(1);
            // Unlike the configuration request, this one waits 2 s and checks only the event, not
            // the queue count.
            Gdl90.RequestMessage m = new Gdl90.RequestMessage(Gdl90.Message.Id.Ident);
            idMsg = null;
            while (deviceIdentQueue.TryDequeue(out _)) { }
            gdl90Receiver?.Write(Gdl90.Frame.FrameMessage(m));
            identificationReplyCount.Wait(2000);
            if (identificationReplyCount.CurrentCount != 0)
            {
                return false;
            }
            else
            {
                deviceIdentQueue.TryDequeue(out idMsg);
            }
            return true;
        }

        public Boolean SendHopTableToSkyLink(List<HopElement> newHopTable, Gdl90.SkyLink.Message.HopTableType tableID, ulong radioFrequencyOffset)
        {
            // With, for example, 50 hops, section 0 holds entries 0 to 24. The device then asks
            // for 25, the second section sends 25 to 49, and the device asks for 50. Success needs
            // that final request to equal HopElement.NUM_HOPS.
            hopTableTransferCount = new CountdownEvent(1);
            this.newHopTable = newHopTable;
            while (hopTableRequestQueue.TryDequeue(out _)) { }

            SendHopTableSection(0, tableID, radioFrequencyOffset);
            hopTableTransferCount.Wait(2000);

            // Each round fails if the device sends no REQUEST_HOPTABLE within 2 s.
            if ((hopTableTransferCount.CurrentCount != 0) || (hopTableRequestQueue.Count == 0))
            {
                return false;
            }

            hopTableRequestQueue.TryDequeue(out byte lastChannelRequested);
            // Reset restores the count to its initial 1, so the next request can signal again.
            hopTableTransferCount.Reset();
            SendHopTableSection(lastChannelRequested, tableID, radioFrequencyOffset);
            hopTableTransferCount.Wait(2000);

            if ((hopTableTransferCount.CurrentCount != 0) || (hopTableRequestQueue.Count == 0))
            {                
                return false;
            }

            hopTableRequestQueue.TryDequeue(out lastChannelRequested);
            return lastChannelRequested == HopElement.NUM_HOPS;
        }

        private void SendHopTableSection(byte startingIndex, Gdl90.SkyLink.Message.HopTableType tableID, ulong radioFrequencyOffset)
        {
            HopTableReportMessage hopTableReportMessage = new HopTableReportMessage();
            // GetRange needs at least 25 entries starting at startingIndex, otherwise it throws.
            List<HopElement> subList = newHopTable.GetRange(startingIndex, 25);

            hopTableReportMessage.firstHopChannelIndex = startingIndex;
            hopTableReportMessage.tableID = tableID;
            hopTableReportMessage.totalNumHopChannels = (byte)newHopTable.Count();

            Console.WriteLine(string.Format("Sending Hop table index {0}", startingIndex.ToString()));
            // Zip stops at the shorter of the sublist and the message's hopTable, and
            // numHopChannelsInMsg counts the pairs actually filled.
            foreach (var i in subList.Zip(hopTableReportMessage.hopTable, Tuple.Create))
            {
                // Frequencies are sent relative to the offset. For example, 5,050,000,000 Hz with
                // an offset of 5,030,000,000 is sent as 20,000,000.
                i.Item2.frequency_hz = (UInt32) (i.Item1.Frequency_Hz - radioFrequencyOffset);
                i.Item2.syncWord = i.Item1.Syncword;
                hopTableReportMessage.numHopChannelsInMsg++;
            }
            gdl90Receiver?.Write(Gdl90.Frame.FrameMessage(hopTableReportMessage));
        }

        public Boolean GetStatusFromSkyLink(out StatusMessage statusMessage)
        {
            // No request is written here; the method waits up to 1 s for the next STATS_MESSAGE or
            // ADVANCED_STATUS that the device sends.
            statusMessageCount = new CountdownEvent(1);
            statusMessage = null;

            statusMessageCount.Wait(1000);

            if ((statusMessageCount.CurrentCount != 0) || (statusMessageQueue.Count == 0))
            {
                return false;
            }
            else
            {
                statusMessageQueue.TryDequeue(out statusMessage);
                return true;
            }
        }

        /// <summary>
        /// Receiver errors are ignored, and a request that loses its reply ends by its timeout.
        /// </summary>
        private void Gdl90ReceiverErrorHandler(Object sender, Gdl90.ErrorEventArgs e)
        {
        }

        private void Gdl90MessageReceivedHandler(Object sender, Gdl90.MessageRxEventArgs e)
        {
            Gdl90.Message message = e.Message;
            // Message IDs other than Ident and Skylink are dropped.
            switch (message.MessageId)
            {
                case Gdl90.Message.Id.Ident:
                    IdentificationMessage identMsg = new IdentificationMessage(message);
                    // Identification and config replies are queued whenever they arrive, whether
                    // or not a request is waiting. The next request drops what is queued.
                    deviceIdentQueue.Enqueue(identMsg);
                    if (identificationReplyCount?.IsSet == false) identificationReplyCount.Signal();
                    break;

                case Gdl90.Message.Id.Skylink:
                    Gdl90.SkyLink.Message skyLink = new Gdl90.SkyLink.Message(message);                    
                    switch (skyLink.MessageSubtype)
                    {
                        // These subtypes are received but not acted on.
                        case Gdl90.SkyLink.Message.SubType.REQUEST_CONFIG:
                        case Gdl90.SkyLink.Message.SubType.HOPTABLE_REPORT:
                        case Gdl90.SkyLink.Message.SubType.TESTMODE_REQUEST:
                        case Gdl90.SkyLink.Message.SubType.TESTMODE_REPORT:
                            break;

                        case Gdl90.SkyLink.Message.SubType.STATS_MESSAGE:
                            StatusMessage sMsg = new StatusMessage(skyLink);
                            // Status messages are queued only while a status wait is pending, so
                            // at most one is stored per GetStatusFromSkyLink call.
                            if (statusMessageCount != null && !statusMessageCount.IsSet)
                            {
                                statusMessageQueue.Enqueue(sMsg);
                                statusMessageCount?.Signal();
                            }
                            break;

                        case Gdl90.SkyLink.Message.SubType.ADVANCED_STATUS:
                            // An advanced status is wrapped into a StatusMessage so that
                            // GetStatusFromSkyLink always returns the same type.
                            Gdl90.SkyLink.StatusMessage statusMsg = new StatusMessage(new AdvancedStatusMessage(skyLink));
                            if (statusMessageCount != null && !statusMessageCount.IsSet)
                            {
                                statusMessageQueue.Enqueue(statusMsg);
                                statusMessageCount?.Signal();
                            }
                            break;

                        case Gdl90.SkyLink.Message.SubType.CONFIG_REPORT:
                            ConfigReportMessage configRcpt = new ConfigReportMessage(skyLink);
                            deviceConfigQueue.Enqueue(configRcpt.deviceConfig);
                            if (configurationReplyCount?.IsSet == false) configurationReplyCount.Signal();
                            break;

                        case Gdl90.SkyLink.Message.SubType.REQUEST_HOPTABLE:
                            Gdl90.SkyLink.RequestHopTableMessage requestHopTableMsg = new Gdl90.SkyLink.RequestHopTableMessage(skyLink);
                            // The queued byte is the hop index the device wants next, and
                            // SendHopTableToSkyLink uses it as the start of the following section.
                            hopTableRequestQueue.Enqueue(requestHopTableMsg.firstHopChannelRequested);
                            if (hopTableTransferCount?.IsSet == false) hopTableTransferCount.Signal();
                            break;
                    }
                    break;
            }
        }
    }
}
