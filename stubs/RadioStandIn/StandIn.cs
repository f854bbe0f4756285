// Radio stand-in: the local and remote radio states, the links to the program, and the answers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Gdl90;
using Gdl90.SkyLink;
using Message = Gdl90.SkyLink.Message;

namespace RadioStandIn
{
    /// <summary>What one radio of the pair holds and counts.</summary>
    public class RadioState
    {
        public ulong SerialNumber;
        public double[] Position;
        public ConfigReportMessage.DeviceConfig Config = new ConfigReportMessage.DeviceConfig();
        public List<MaskedHopTableCfgDataMessage.MaskedHopEntry> HopTable = new List<MaskedHopTableCfgDataMessage.MaskedHopEntry>();
        public List<HopTableReportV2Message.HopEntryV2> HopTableV2 = new HopTableReportV2Message().hopTable;
        public TxRxMaskCfgDataMessage Masks = new TxRxMaskCfgDataMessage();
        public TestModeReportMessage TestMode = new TestModeReportMessage { frequency_Hz = 915250000 };
        public MemoryStream FirmwareImage = new MemoryStream();
        public uint FirmwareCrc;
        public uint TxFrames, RxFrames, DroppedFrames, OverAirRx;
        public ulong TxBytes, RxBytes;
        public uint LastTxFrames, LastRxFrames;
        public ulong LastTxBytes, LastRxBytes;
    }

    public class StandIn
    {
        readonly Options options;
        readonly List<Receiver> links = new List<Receiver>();
        readonly Stopwatch uptime = Stopwatch.StartNew();
        readonly object stateLock = new object();
        TcpListener listener;
        Timer statusTimer;
        uint beacons;

        public RadioState Local { get; } = new RadioState();
        public RadioState Remote { get; } = new RadioState();

        public StandIn(Options options)
        {
            this.options = options;
            Local.SerialNumber = ((ulong)options.RadioType << 32) | options.LocalSerial;
            Remote.SerialNumber = ((ulong)options.RadioType << 32) | options.RemoteSerial;
            Local.Position = options.LocalPosition;
            Remote.Position = options.RemotePosition;
            Remote.Config.stationType = ConfigReportMessage.StationType.Mobile;
            // Both radios start ACTIVE: index 1 of a microLink's modes, 2 of a SkyLink's.
            Local.Masks.mode = Remote.Masks.mode = (byte)(options.RadioType == RadioType.MicroLink ? 1 : 2);
        }

        public void Start()
        {
            if (options.Tcp != null)
            {
                listener = new TcpListener(options.Tcp);
                listener.Start();
                new Thread(AcceptLoop) { IsBackground = true }.Start();
            }
            if (options.Udp != null)
            {
                AddLink(new UdpReceiver(options.Udp, options.UdpPeer));
            }
            if (options.SerialPath != null)
            {
                AddLink(new SerialReceiver(options.SerialPath, 115200, true));
            }
            statusTimer = new Timer(state => SendStatus(), null, 250, 250);
        }

        public void Stop()
        {
            statusTimer?.Dispose();
            listener?.Stop();
            lock (links)
            {
                links.ForEach(link => link.Close());
                links.Clear();
            }
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    AddLink(new TcpReceiver(listener.AcceptTcpClient()));
                }
            }
            catch (SocketException)
            {
                // The listener was stopped.
            }
        }

        void AddLink(Receiver link)
        {
            link.ErrorEvent += (sender, e) =>
            {
                if (e.Exception is InvalidDataException)
                {
                    Local.DroppedFrames++;
                    return;
                }
                Console.WriteLine($"Link error: {e.Exception.Message}");
                if (!(link is TcpReceiver))
                {
                    // A serial line or UDP socket stays open for whoever talks next.
                    return;
                }
                lock (links)
                {
                    links.Remove(link);
                }
                link.Close();
            };
            lock (links)
            {
                links.Add(link);
            }
            link.MessageReceivedEvent += (sender, e) => Handle(link, e.Message);
        }

        void Send(Receiver link, Gdl90.Message message)
        {
            byte[] frame = Frame.FrameMessage(message);
            link.Write(frame);
            Local.TxFrames++;
            Local.TxBytes += (ulong)frame.Length;
        }

        void Handle(Receiver link, Gdl90.Message message)
        {
            lock (stateLock)
            {
                Local.RxFrames++;
                Local.RxBytes += (ulong)Frame.FrameMessage(message).Length;
                Gdl90.Message reply;
                if (message.MessageId == Gdl90.Message.Id.Request && new RequestMessage(message).RequestedId == Gdl90.Message.Id.Ident)
                {
                    reply = Identification();
                }
                else if (message.MessageId != Gdl90.Message.Id.Skylink)
                {
                    return;
                }
                else
                {
                    var skyLink = new Message(message);
                    if (skyLink.MessageSubtype == Message.SubType.ENVELOPE)
                    {
                        // The local radio passes the inner message over the air to the remote one.
                        Remote.RxFrames++;
                        Remote.OverAirRx++;
                        reply = Answer(Remote, EnvelopeMessage.Unwrap(skyLink));
                        if (reply != null)
                        {
                            Remote.TxFrames++;
                            Local.OverAirRx++;
                        }
                    }
                    else
                    {
                        reply = Answer(Local, skyLink);
                    }
                }
                if (reply != null)
                {
                    Send(link, reply);
                }
            }
        }

        IdentificationMessage Identification()
        {
            var ident = new IdentificationMessage();
            ulong[] serials = { Local.SerialNumber, Remote.SerialNumber, options.StationSerial };
            uint[] crcs = { Local.FirmwareCrc, Remote.FirmwareCrc, 0 };
            for (int i = 0; i < 3; i++)
            {
                ident.DeviceIds[i].SerialNumber = serials[i];
                ident.DeviceIds[i].FirmwareVersion = options.Version;
                ident.DeviceIds[i].SecondaryFirmwareVersion = options.SecondaryVersion;
                ident.DeviceIds[i].HardwareId = options.HardwareId;
                ident.DeviceIds[i].FirmwareCrc = crcs[i];
            }
            return ident;
        }

        /// <summary>Applies a message to one radio and returns its answer, if it has one.</summary>
        Message Answer(RadioState radio, Message message)
        {
            switch (message.MessageSubtype)
            {
                case Message.SubType.REQUEST_CONFIG:
                    return new ConfigReportMessage { deviceConfig = radio.Config };

                case Message.SubType.CONFIG_REPORT:
                    radio.Config = new ConfigReportMessage(message).deviceConfig;
                    return null;

                case Message.SubType.REQUEST_HOPTABLE:
                case Message.SubType.REQUEST_MASKED_HOPTABLE:
                    return HopTableSection(radio, new RequestHopTableMessage(message));

                case Message.SubType.HOPTABLE_REPORT:
                    var report = new HopTableReportMessage(message);
                    StoreSection(radio, report.firstHopChannelIndex, report.totalNumHopChannels,
                        report.hopTable.Select(e => new MaskedHopTableCfgDataMessage.MaskedHopEntry { frequency_hz = e.frequency_hz, syncWord = e.syncWord, txEnable = true, rxEnable = true }));
                    return new RequestHopTableMessage { firstHopChannelRequested = (byte)(report.firstHopChannelIndex + report.numHopChannelsInMsg), tableID = report.tableID };

                case Message.SubType.MASKED_HOPTABLE_DATA:
                    var data = new MaskedHopTableCfgDataMessage(message);
                    StoreSection(radio, data.firstHopChannelIndex, data.totalNumHopChannels, data.hopTable);
                    return data.firstHopChannelIndex + data.numHopChannelsInMsg < data.totalNumHopChannels ? null
                        : new RequestHopTableMessage { firstHopChannelRequested = data.totalNumHopChannels, tableID = data.tableID };

                case Message.SubType.REQUEST_HOPTABLE_V2:
                    return new HopTableReportV2Message { tableID = new RequestHopTableMessage(message).tableID, hopTable = radio.HopTableV2 };

                case Message.SubType.HOPTABLE_REPORT_V2:
                    radio.HopTableV2 = new HopTableReportV2Message(message).hopTable;
                    return null;

                case Message.SubType.TESTMODE_REQUEST:
                    return radio.TestMode;

                case Message.SubType.TESTMODE_REPORT:
                    radio.TestMode = new TestModeReportMessage(message);
                    return null;

                case Message.SubType.REQUEST_TXRX_MASK:
                    return radio.Masks;

                case Message.SubType.TXRX_MASK_DATA:
                    radio.Masks = new TxRxMaskCfgDataMessage(message);
                    return null;

                case Message.SubType.FIRMWARE_CHUNK:
                    var chunk = new FirmwareChunkMessage(message);
                    if (chunk.offset == 0)
                    {
                        radio.FirmwareImage = new MemoryStream();
                    }
                    bool accepted = chunk.offset == radio.FirmwareImage.Length;
                    if (accepted)
                    {
                        radio.FirmwareImage.Write(chunk.data, 0, chunk.data.Length);
                        if (radio.FirmwareImage.Length == chunk.imageLength)
                        {
                            radio.FirmwareCrc = Crc32(radio.FirmwareImage.ToArray());
                        }
                    }
                    return new FirmwareAckMessage { offset = chunk.offset, accepted = accepted };

                case Message.SubType.LOOPBACK:
                    return message;

                default:
                    return null;
            }
        }

        static void StoreSection(RadioState radio, int first, int total, IEnumerable<MaskedHopTableCfgDataMessage.MaskedHopEntry> entries)
        {
            if (first == 0)
            {
                radio.HopTable = Enumerable.Range(0, total).Select(i => new MaskedHopTableCfgDataMessage.MaskedHopEntry()).ToList();
            }
            foreach (var entry in entries)
            {
                if (first < radio.HopTable.Count)
                {
                    radio.HopTable[first++] = entry;
                }
            }
        }

        /// <summary>Up to 25 entries from the first index asked, in the form the request names.</summary>
        static Message HopTableSection(RadioState radio, RequestHopTableMessage request)
        {
            var section = radio.HopTable.Skip(request.firstHopChannelRequested).Take(25).ToList();
            if (request.MessageSubtype == Message.SubType.REQUEST_HOPTABLE)
            {
                return new HopTableReportMessage
                {
                    firstHopChannelIndex = request.firstHopChannelRequested,
                    tableID = request.tableID,
                    totalNumHopChannels = (byte)radio.HopTable.Count,
                    numHopChannelsInMsg = (byte)section.Count,
                    hopTable = section.Select(e => new HopTableReportMessage.HopEntry { frequency_hz = e.frequency_hz, syncWord = e.syncWord }).ToList(),
                };
            }
            return new MaskedHopTableCfgDataMessage
            {
                firstHopChannelIndex = request.firstHopChannelRequested,
                tableID = request.tableID,
                totalNumHopChannels = (byte)radio.HopTable.Count,
                numHopChannelsInMsg = (byte)section.Count,
                hopTable = section,
            };
        }

        static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
                }
            }
            return ~crc;
        }

        SKYLINK_STATS Stats(RadioState radio, double seconds)
        {
            var stats = new SKYLINK_STATS
            {
                TxFrames = radio.TxFrames,
                RxFrames = radio.RxFrames,
                TxByteTotal = radio.TxBytes,
                RxByteTotal = radio.RxBytes,
                TxFramesPerSecond = (uint)((radio.TxFrames - radio.LastTxFrames) / seconds),
                RxFramesPerSecond = (uint)((radio.RxFrames - radio.LastRxFrames) / seconds),
                TxBytesPerSecond = (uint)((radio.TxBytes - radio.LastTxBytes) / seconds),
                RxBytesPerSecond = (uint)((radio.RxBytes - radio.LastRxBytes) / seconds),
                DroppedFrames = radio.DroppedFrames,
                PrimaryRadioLinkStatus = true,
                SecondaryRadioLinkStatus = true,
                PrimaryAvgRSSI_dbE2 = (short)Math.Round(options.PrimaryRssi * 100),
                SecondaryAvgRSSI_dbE2 = (short)Math.Round(options.SecondaryRssi * 100),
                PrimaryBeaconFramesRx = beacons,
                SecondaryBeaconFramesRx = beacons,
                PrimaryDataFramesRx = radio.OverAirRx,
                SecondaryDataFramesRx = radio.OverAirRx,
            };
            if (radio.Position != null)
            {
                stats.Latitude_ddE7 = (int)Math.Round(radio.Position[0] * 1e7);
                stats.Longitude_ddE7 = (int)Math.Round(radio.Position[1] * 1e7);
                stats.GnssAltitude_mm = (int)Math.Round(radio.Position[2] * 1e3);
                // Whenever a position was given, the fix type and satellite count are fixed here,
                // where a real radio reports what its receiver tracks.
                stats.GpsFix = 3;
                stats.GpsSatellites = 10;
            }
            radio.LastTxFrames = radio.TxFrames;
            radio.LastRxFrames = radio.RxFrames;
            radio.LastTxBytes = radio.TxBytes;
            radio.LastRxBytes = radio.RxBytes;
            return stats;
        }

        DateTime lastStatus = DateTime.UtcNow;

        /// <summary>
        /// A microLink sends STATS_MESSAGE; the SkyLink radios, which report their status, send
        /// ADVANCED_STATUS.
        /// </summary>
        void SendStatus()
        {
            List<Receiver> current;
            lock (links)
            {
                current = links.ToList();
            }
            lock (stateLock)
            {
                beacons++;
                double seconds = Math.Max(0.001, (DateTime.UtcNow - lastStatus).TotalSeconds);
                lastStatus = DateTime.UtcNow;
                SKYLINK_STATS local = Stats(Local, seconds), remote = Stats(Remote, seconds);
                Gdl90.Message status;
                if (options.RadioType == RadioType.MicroLink)
                {
                    status = new StatusMessage { local = local, remote = remote };
                }
                else
                {
                    var advanced = new AdvancedStatusMessage { local = local, remote = remote };
                    advanced.localDataSource.timestamp = advanced.remoteDataSource.timestamp = (uint)uptime.ElapsedMilliseconds;
                    advanced.localDataSource.deviceId = BitConverter.GetBytes(Local.SerialNumber).Take(5).ToArray();
                    advanced.remoteDataSource.deviceId = BitConverter.GetBytes(Remote.SerialNumber).Take(5).ToArray();
                    advanced.localBoardTemperature_degCE2 = advanced.remoteBoardTemperature_degCE2 = (short)Math.Round(options.Temperature * 100);
                    advanced.localLatency_ms = advanced.remoteLatency_ms = options.Latency;
                    advanced.localRadioFaultCode = advanced.remoteRadioFaultCode = options.FaultCode;
                    advanced.localPPSSync = Local.Position != null;
                    advanced.remotePPSSync = Remote.Position != null;
                    status = advanced;
                }
                foreach (Receiver link in current)
                {
                    Send(link, status);
                }
            }
        }
    }
}
