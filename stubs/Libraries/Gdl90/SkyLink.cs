// Stand-in for the GDL90 library: the SkyLink messages, carried under Message.Id.Skylink as a
// subtype byte followed by the fields in little-endian order.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Gdl90.SkyLink
{
    public class Message : Gdl90.Message
    {
        public enum SubType : byte
        {
            REQUEST_CONFIG = 1,
            CONFIG_REPORT,
            REQUEST_HOPTABLE,
            HOPTABLE_REPORT,
            TESTMODE_REQUEST,
            TESTMODE_REPORT,
            STATS_MESSAGE,
            ADVANCED_STATUS,
            REQUEST_MASKED_HOPTABLE,
            MASKED_HOPTABLE_DATA,
            REQUEST_HOPTABLE_V2,
            HOPTABLE_REPORT_V2,
            REQUEST_TXRX_MASK,
            TXRX_MASK_DATA,
            ENVELOPE,
            FIRMWARE_CHUNK,
            FIRMWARE_ACK,
            LOOPBACK,
        }

        public enum HopTableType : byte
        {
            Static = 0,
            NetworkHopTable,
        }

        public SubType MessageSubtype { get; }

        /// <summary>Builds a message; a subtype with no fields needs nothing more.</summary>
        public Message(SubType subtype) : base(Id.Skylink, null)
        {
            MessageSubtype = subtype;
        }

        /// <summary>Reads the subtype of a received Skylink message.</summary>
        public Message(Gdl90.Message message) : base(Id.Skylink, message.GetPayload())
        {
            MessageSubtype = (SubType)payload[0];
        }

        internal BinaryReader Reader()
        {
            byte[] bytes = GetPayload();
            return new BinaryReader(new MemoryStream(bytes, 1, bytes.Length - 1));
        }

        public override byte[] GetPayload()
        {
            if (payload.Length > 0)
            {
                return payload;
            }
            var stream = new MemoryStream();
            stream.WriteByte((byte)MessageSubtype);
            Encode(new BinaryWriter(stream));
            return stream.ToArray();
        }

        protected virtual void Encode(BinaryWriter writer) { }
    }

    public class RequestConfigMessage : Message
    {
        public RequestConfigMessage() : base(SubType.REQUEST_CONFIG) { }
    }

    public class ConfigReportMessage : Message
    {
        public enum StationType : byte { Ground = 0, Fixed, Mobile }
        public enum UTCPulseType : byte { Positive = 0, TTL0 }

        public static readonly uint[] baudRates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600, 1843200, 3686400 };

        public class DeviceConfig
        {
            public StationType stationType;
            public UTCPulseType utcPulsePolarity;
            public uint ControlPortBaudRate = 115200;
            public uint GPSPortBaudRate = 115200;
            public uint UserPortBaudRate = 57600;
            public bool framerIdleEnabled;
            public bool framerStaleEnabled = true;
            public byte framerMTU = 240;

            public override bool Equals(object obj)
            {
                return obj is DeviceConfig other && stationType == other.stationType && utcPulsePolarity == other.utcPulsePolarity
                    && ControlPortBaudRate == other.ControlPortBaudRate && GPSPortBaudRate == other.GPSPortBaudRate
                    && UserPortBaudRate == other.UserPortBaudRate && framerIdleEnabled == other.framerIdleEnabled
                    && framerStaleEnabled == other.framerStaleEnabled && framerMTU == other.framerMTU;
            }

            public override int GetHashCode()
            {
                return (int)(ControlPortBaudRate ^ GPSPortBaudRate ^ UserPortBaudRate) ^ framerMTU;
            }
        }

        public DeviceConfig deviceConfig = new DeviceConfig();

        public ConfigReportMessage() : base(SubType.CONFIG_REPORT) { }

        public ConfigReportMessage(Message message) : this()
        {
            BinaryReader reader = message.Reader();
            deviceConfig.stationType = (StationType)reader.ReadByte();
            deviceConfig.utcPulsePolarity = (UTCPulseType)reader.ReadByte();
            deviceConfig.ControlPortBaudRate = reader.ReadUInt32();
            deviceConfig.GPSPortBaudRate = reader.ReadUInt32();
            deviceConfig.UserPortBaudRate = reader.ReadUInt32();
            deviceConfig.framerIdleEnabled = reader.ReadBoolean();
            deviceConfig.framerStaleEnabled = reader.ReadBoolean();
            deviceConfig.framerMTU = reader.ReadByte();
        }

        protected override void Encode(BinaryWriter writer)
        {
            writer.Write((byte)deviceConfig.stationType);
            writer.Write((byte)deviceConfig.utcPulsePolarity);
            writer.Write(deviceConfig.ControlPortBaudRate);
            writer.Write(deviceConfig.GPSPortBaudRate);
            writer.Write(deviceConfig.UserPortBaudRate);
            writer.Write(deviceConfig.framerIdleEnabled);
            writer.Write(deviceConfig.framerStaleEnabled);
            writer.Write(deviceConfig.framerMTU);
        }
    }

    /// <summary>
    /// Asks for the hop table from firstHopChannelRequested on. The same fields serve the masked and
    /// the version 2 requests.
    /// </summary>
    public class RequestHopTableMessage : Message
    {
        public byte firstHopChannelRequested;
        public HopTableType tableID;

        public RequestHopTableMessage() : this(SubType.REQUEST_HOPTABLE) { }
        public RequestHopTableMessage(SubType subtype) : base(subtype) { }

        public RequestHopTableMessage(Message message) : base(message.MessageSubtype)
        {
            BinaryReader reader = message.Reader();
            firstHopChannelRequested = reader.ReadByte();
            tableID = (HopTableType)reader.ReadByte();
        }

        protected override void Encode(BinaryWriter writer)
        {
            writer.Write(firstHopChannelRequested);
            writer.Write((byte)tableID);
        }
    }

    /// <summary>
    /// One section of a hop table. hopTable starts with 25 entries to fill; numHopChannelsInMsg of
    /// them are sent, and a received message holds exactly those.
    /// </summary>
    public class HopTableReportMessage : Message
    {
        public class HopEntry
        {
            public uint frequency_hz;
            public uint syncWord;
        }

        public byte firstHopChannelIndex;
        public HopTableType tableID;
        public byte totalNumHopChannels;
        public byte numHopChannelsInMsg;
        public List<HopEntry> hopTable = Enumerable.Range(0, 25).Select(i => new HopEntry()).ToList();

        public HopTableReportMessage() : base(SubType.HOPTABLE_REPORT) { }

        public HopTableReportMessage(Message message) : this()
        {
            BinaryReader reader = message.Reader();
            firstHopChannelIndex = reader.ReadByte();
            tableID = (HopTableType)reader.ReadByte();
            totalNumHopChannels = reader.ReadByte();
            numHopChannelsInMsg = reader.ReadByte();
            hopTable = Enumerable.Range(0, numHopChannelsInMsg)
                .Select(i => new HopEntry { frequency_hz = reader.ReadUInt32(), syncWord = reader.ReadUInt32() }).ToList();
        }

        protected override void Encode(BinaryWriter writer)
        {
            writer.Write(firstHopChannelIndex);
            writer.Write((byte)tableID);
            writer.Write(totalNumHopChannels);
            writer.Write(numHopChannelsInMsg);
            foreach (HopEntry entry in hopTable.Take(numHopChannelsInMsg))
            {
                writer.Write(entry.frequency_hz);
                writer.Write(entry.syncWord);
            }
        }
    }

    /// <summary>
    /// A hop table section with each channel's transmit and receive enables, laid out like
    /// HopTableReportMessage.
    /// </summary>
    public class MaskedHopTableCfgDataMessage : Message
    {
        public class MaskedHopEntry
        {
            public uint frequency_hz;
            public uint syncWord;
            public bool txEnable;
            public bool rxEnable;
        }

        public byte firstHopChannelIndex;
        public HopTableType tableID;
        public byte totalNumHopChannels;
        public byte numHopChannelsInMsg;
        public List<MaskedHopEntry> hopTable = Enumerable.Range(0, 25).Select(i => new MaskedHopEntry()).ToList();

        public MaskedHopTableCfgDataMessage() : base(SubType.MASKED_HOPTABLE_DATA) { }

        public MaskedHopTableCfgDataMessage(Message message) : this()
        {
            BinaryReader reader = message.Reader();
            firstHopChannelIndex = reader.ReadByte();
            tableID = (HopTableType)reader.ReadByte();
            totalNumHopChannels = reader.ReadByte();
            numHopChannelsInMsg = reader.ReadByte();
            hopTable = Enumerable.Range(0, numHopChannelsInMsg).Select(i => new MaskedHopEntry
            {
                frequency_hz = reader.ReadUInt32(),
                syncWord = reader.ReadUInt32(),
                txEnable = reader.ReadBoolean(),
                rxEnable = reader.ReadBoolean(),
            }).ToList();
        }

        protected override void Encode(BinaryWriter writer)
        {
            writer.Write(firstHopChannelIndex);
            writer.Write((byte)tableID);
            writer.Write(totalNumHopChannels);
            writer.Write(numHopChannelsInMsg);
            foreach (MaskedHopEntry entry in hopTable.Take(numHopChannelsInMsg))
            {
                writer.Write(entry.frequency_hz);
                writer.Write(entry.syncWord);
                writer.Write(entry.txEnable);
                writer.Write(entry.rxEnable);
            }
        }
    }

    /// <summary>
    /// The whole table as channel indexes and sync word pool indexes, 50 entries ready to fill.
    /// </summary>
    public class HopTableReportV2Message : Message
    {
        public class HopEntryV2
        {
            public byte channel;
            public byte syncWord;
        }

        public HopTableType tableID;
        public List<HopEntryV2> hopTable = Enumerable.Range(0, 50).Select(i => new HopEntryV2()).ToList();

        public HopTableReportV2Message() : base(SubType.HOPTABLE_REPORT_V2) { }

        public HopTableReportV2Message(Message message) : this()
        {
            BinaryReader reader = message.Reader();
            tableID = (HopTableType)reader.ReadByte();
            int count = reader.ReadByte();
            hopTable = Enumerable.Range(0, count)
                .Select(i => new HopEntryV2 { channel = reader.ReadByte(), syncWord = reader.ReadByte() }).ToList();
        }

        protected override void Encode(BinaryWriter writer)
        {
            writer.Write((byte)tableID);
            writer.Write((byte)hopTable.Count);
            foreach (HopEntryV2 entry in hopTable)
            {
                writer.Write(entry.channel);
                writer.Write(entry.syncWord);
            }
        }
    }

    public class TestModeReportMessage : Message
    {
        public bool TestModeEnabled;
        public bool PRNModulationEnabled;
        public bool ConstantTransmissionEnabled;
        public bool ConstantFrequencyEnabled;
        public bool tsgMode;
        public bool receiveModeEnabled;
        public ulong frequency_Hz;

        public TestModeReportMessage() : base(SubType.TESTMODE_REPORT) { }

        public TestModeReportMessage(Message message) : this()
        {
            BinaryReader reader = message.Reader();
            TestModeEnabled = reader.ReadBoolean();
            PRNModulationEnabled = reader.ReadBoolean();
            ConstantTransmissionEnabled = reader.ReadBoolean();
            ConstantFrequencyEnabled = reader.ReadBoolean();
            tsgMode = reader.ReadBoolean();
            receiveModeEnabled = reader.ReadBoolean();
            frequency_Hz = reader.ReadUInt64();
        }

        protected override void Encode(BinaryWriter writer)
        {
            writer.Write(TestModeEnabled);
            writer.Write(PRNModulationEnabled);
            writer.Write(ConstantTransmissionEnabled);
            writer.Write(ConstantFrequencyEnabled);
            writer.Write(tsgMode);
            writer.Write(receiveModeEnabled);
            writer.Write(frequency_Hz);
        }
    }

    /// <summary>
    /// The 50 transmit and receive channel masks and the operational mode.
    /// </summary>
    public class TxRxMaskCfgDataMessage : Message
    {
        public class MaskEntry
        {
            public bool enabled = true;
        }

        public MaskEntry[] txMaskTable = Enumerable.Range(0, 50).Select(i => new MaskEntry()).ToArray();
        public MaskEntry[] rxMaskTable = Enumerable.Range(0, 50).Select(i => new MaskEntry()).ToArray();
        public byte mode;

        public TxRxMaskCfgDataMessage() : base(SubType.TXRX_MASK_DATA) { }

        public TxRxMaskCfgDataMessage(Message message) : this()
        {
            BinaryReader reader = message.Reader();
            foreach (MaskEntry entry in txMaskTable.Concat(rxMaskTable))
            {
                entry.enabled = reader.ReadBoolean();
            }
            mode = reader.ReadByte();
        }

        protected override void Encode(BinaryWriter writer)
        {
            foreach (MaskEntry entry in txMaskTable.Concat(rxMaskTable))
            {
                writer.Write(entry.enabled);
            }
            writer.Write(mode);
        }
    }

    /// <summary>
    /// Link statistics of one radio. The fields travel in the order they are declared here.
    /// </summary>
    public class SKYLINK_STATS
    {
        public uint TxFrames { get; set; }
        public uint RxFrames { get; set; }
        public ulong TxByteTotal { get; set; }
        public ulong RxByteTotal { get; set; }
        public uint TxFramesPerSecond { get; set; }
        public uint RxFramesPerSecond { get; set; }
        public uint TxBytesPerSecond { get; set; }
        public uint RxBytesPerSecond { get; set; }
        public uint DroppedFrames { get; set; }
        public byte TxFrameQueueDepth { get; set; }
        public byte TxFrameMaxQueueDepth { get; set; }
        public byte RxFrameQueueDepth { get; set; }
        public byte RxFrameMaxQueueDepth { get; set; }
        public bool PrimaryRadioLinkStatus { get; set; }
        public bool SecondaryRadioLinkStatus { get; set; }
        public short PrimaryAvgRSSI_dbE2 { get; set; }
        public short SecondaryAvgRSSI_dbE2 { get; set; }
        public uint PrimaryBeaconFramesRx { get; set; }
        public uint PrimaryDataFramesRx { get; set; }
        public uint PrimaryMissedRx { get; set; }
        public uint SecondaryBeaconFramesRx { get; set; }
        public uint SecondaryDataFramesRx { get; set; }
        public uint SecondaryMissedRx { get; set; }
        public int Latitude_ddE7 { get; set; }
        public int Longitude_ddE7 { get; set; }
        public int GnssAltitude_mm { get; set; }
        public byte GpsFix { get; set; }
        public byte GpsSatellites { get; set; }

        static readonly PropertyInfo[] fields = typeof(SKYLINK_STATS).GetProperties();

        internal void Write(BinaryWriter writer)
        {
            foreach (PropertyInfo field in fields)
            {
                switch (field.GetValue(this))
                {
                    case bool value: writer.Write(value); break;
                    case byte value: writer.Write(value); break;
                    case short value: writer.Write(value); break;
                    case int value: writer.Write(value); break;
                    case uint value: writer.Write(value); break;
                    case ulong value: writer.Write(value); break;
                }
            }
        }

        internal static SKYLINK_STATS Read(BinaryReader reader)
        {
            var stats = new SKYLINK_STATS();
            foreach (PropertyInfo field in fields)
            {
                switch (System.Type.GetTypeCode(field.PropertyType))
                {
                    case System.TypeCode.Boolean: field.SetValue(stats, reader.ReadBoolean()); break;
                    case System.TypeCode.Byte: field.SetValue(stats, reader.ReadByte()); break;
                    case System.TypeCode.Int16: field.SetValue(stats, reader.ReadInt16()); break;
                    case System.TypeCode.Int32: field.SetValue(stats, reader.ReadInt32()); break;
                    case System.TypeCode.UInt32: field.SetValue(stats, reader.ReadUInt32()); break;
                    case System.TypeCode.UInt64: field.SetValue(stats, reader.ReadUInt64()); break;
                }
            }
            return stats;
        }
    }

    public class StatusMessage : Message
    {
        public SKYLINK_STATS local = new SKYLINK_STATS();
        public SKYLINK_STATS remote = new SKYLINK_STATS();

        public StatusMessage() : base(SubType.STATS_MESSAGE) { }

        public StatusMessage(Message message) : this()
        {
            BinaryReader reader = message.Reader();
            local = SKYLINK_STATS.Read(reader);
            remote = SKYLINK_STATS.Read(reader);
        }

        public StatusMessage(AdvancedStatusMessage advancedStatus) : this()
        {
            local = advancedStatus.local;
            remote = advancedStatus.remote;
        }

        protected override void Encode(BinaryWriter writer)
        {
            local.Write(writer);
            remote.Write(writer);
        }
    }

    /// <summary>
    /// Status with, for each side, where the statistics come from, the board temperature, the link
    /// latency, PPS synchronisation and the radio fault code.
    /// </summary>
    public class AdvancedStatusMessage : Message
    {
        public class SkylinkStatsDataSource
        {
            /// <summary>Milliseconds since the radio started.</summary>
            public uint timestamp { get; set; }
            /// <summary>The radio's 40-bit serial number, low byte first.</summary>
            public byte[] deviceId { get; set; } = new byte[5];
        }

        public SKYLINK_STATS local = new SKYLINK_STATS();
        public SKYLINK_STATS remote = new SKYLINK_STATS();
        public SkylinkStatsDataSource localDataSource = new SkylinkStatsDataSource();
        public SkylinkStatsDataSource remoteDataSource = new SkylinkStatsDataSource();
        public short localBoardTemperature_degCE2, remoteBoardTemperature_degCE2;
        public ushort localLatency_ms, remoteLatency_ms;
        public bool localPPSSync, remotePPSSync;
        public byte localRadioFaultCode, remoteRadioFaultCode;

        public AdvancedStatusMessage() : base(SubType.ADVANCED_STATUS) { }

        public AdvancedStatusMessage(Message message) : this()
        {
            BinaryReader reader = message.Reader();
            local = SKYLINK_STATS.Read(reader);
            remote = SKYLINK_STATS.Read(reader);
            foreach (SkylinkStatsDataSource source in new[] { localDataSource, remoteDataSource })
            {
                source.timestamp = reader.ReadUInt32();
                source.deviceId = reader.ReadBytes(5);
            }
            localBoardTemperature_degCE2 = reader.ReadInt16();
            remoteBoardTemperature_degCE2 = reader.ReadInt16();
            localLatency_ms = reader.ReadUInt16();
            remoteLatency_ms = reader.ReadUInt16();
            localPPSSync = reader.ReadBoolean();
            remotePPSSync = reader.ReadBoolean();
            localRadioFaultCode = reader.ReadByte();
            remoteRadioFaultCode = reader.ReadByte();
        }

        protected override void Encode(BinaryWriter writer)
        {
            local.Write(writer);
            remote.Write(writer);
            foreach (SkylinkStatsDataSource source in new[] { localDataSource, remoteDataSource })
            {
                writer.Write(source.timestamp);
                writer.Write(source.deviceId, 0, 5);
            }
            writer.Write(localBoardTemperature_degCE2);
            writer.Write(remoteBoardTemperature_degCE2);
            writer.Write(localLatency_ms);
            writer.Write(remoteLatency_ms);
            writer.Write(localPPSSync);
            writer.Write(remotePPSSync);
            writer.Write(localRadioFaultCode);
            writer.Write(remoteRadioFaultCode);
        }
    }

    /// <summary>
    /// Carries a SkyLink message through the local radio to the remote radio.
    /// </summary>
    public class EnvelopeMessage : Message
    {
        readonly Message inner;

        public EnvelopeMessage(Message inner) : base(SubType.ENVELOPE)
        {
            this.inner = inner;
        }

        /// <summary>The message a received envelope carries.</summary>
        public static Message Unwrap(Message envelope)
        {
            byte[] bytes = envelope.GetPayload();
            return new Message(new Gdl90.Message(Id.Skylink, bytes.Skip(1).ToArray()));
        }

        protected override void Encode(BinaryWriter writer)
        {
            writer.Write(inner.GetPayload());
        }
    }

    /// <summary>
    /// A piece of a radio firmware image, answered by a FirmwareAckMessage.
    /// </summary>
    public class FirmwareChunkMessage : Message
    {
        public uint offset;
        public uint imageLength;
        public byte[] data = new byte[0];

        public FirmwareChunkMessage() : base(SubType.FIRMWARE_CHUNK) { }

        public FirmwareChunkMessage(Message message) : this()
        {
            BinaryReader reader = message.Reader();
            offset = reader.ReadUInt32();
            imageLength = reader.ReadUInt32();
            data = reader.ReadBytes(reader.ReadUInt16());
        }

        protected override void Encode(BinaryWriter writer)
        {
            writer.Write(offset);
            writer.Write(imageLength);
            writer.Write((ushort)data.Length);
            writer.Write(data);
        }
    }

    public class FirmwareAckMessage : Message
    {
        public uint offset;
        public bool accepted;

        public FirmwareAckMessage() : base(SubType.FIRMWARE_ACK) { }

        public FirmwareAckMessage(Message message) : this()
        {
            BinaryReader reader = message.Reader();
            offset = reader.ReadUInt32();
            accepted = reader.ReadBoolean();
        }

        protected override void Encode(BinaryWriter writer)
        {
            writer.Write(offset);
            writer.Write(accepted);
        }
    }

    /// <summary>
    /// A numbered frame the radio sends back unchanged.
    /// </summary>
    public class LoopbackMessage : Message
    {
        public ushort sequence;
        public byte[] data = new byte[0];

        public LoopbackMessage() : base(SubType.LOOPBACK) { }

        public LoopbackMessage(Message message) : this()
        {
            BinaryReader reader = message.Reader();
            sequence = reader.ReadUInt16();
            data = reader.ReadBytes(reader.ReadUInt16());
        }

        protected override void Encode(BinaryWriter writer)
        {
            writer.Write(sequence);
            writer.Write((ushort)data.Length);
            writer.Write(data);
        }
    }
}
