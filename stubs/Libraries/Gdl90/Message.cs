// Stand-in for the GDL90 library: the message base, requests and identification.
using System.IO;

namespace Gdl90
{
    public class Message
    {
        /// <summary>
        /// Message IDs that the public GDL90 specification leaves free.
        /// </summary>
        public enum Id : byte
        {
            Request = 0x60,
            Ident = 0x61,
            Skylink = 0x62,
        }

        public Id MessageId { get; }
        protected readonly byte[] payload;

        public Message(Id id, byte[] payload)
        {
            MessageId = id;
            this.payload = payload ?? new byte[0];
        }

        public virtual byte[] GetPayload()
        {
            return payload;
        }
    }

    /// <summary>
    /// Asks the device to send the message with the given ID.
    /// </summary>
    public class RequestMessage : Message
    {
        public Id RequestedId => (Id)payload[0];

        public RequestMessage(Id requested) : base(Id.Request, new[] { (byte)requested }) { }
        public RequestMessage(Message message) : base(Id.Request, message.GetPayload()) { }
    }

    /// <summary>
    /// Identification of the local radio (0), the remote radio (1) and the skyStation (2).
    /// </summary>
    public class IdentificationMessage : Message
    {
        public class DeviceId
        {
            /// <summary>40 bits; bits 32-39 carry the radio type.</summary>
            public ulong SerialNumber;
            public byte[] FirmwareVersion = new byte[3];
            public byte[] SecondaryFirmwareVersion = new byte[3];
            public uint HardwareId;
            public uint FirmwareCrc;
        }

        public DeviceId[] DeviceIds = { new DeviceId(), new DeviceId(), new DeviceId() };

        public IdentificationMessage() : base(Id.Ident, null) { }

        public IdentificationMessage(Message message) : base(Id.Ident, message.GetPayload())
        {
            var reader = new BinaryReader(new MemoryStream(payload));
            foreach (DeviceId device in DeviceIds)
            {
                device.SerialNumber = reader.ReadUInt32() | ((ulong)reader.ReadByte() << 32);
                device.FirmwareVersion = reader.ReadBytes(3);
                device.SecondaryFirmwareVersion = reader.ReadBytes(3);
                device.HardwareId = reader.ReadUInt32();
                device.FirmwareCrc = reader.ReadUInt32();
            }
        }

        public override byte[] GetPayload()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            foreach (DeviceId device in DeviceIds)
            {
                writer.Write((uint)device.SerialNumber);
                writer.Write((byte)(device.SerialNumber >> 32));
                writer.Write(device.FirmwareVersion, 0, 3);
                writer.Write(device.SecondaryFirmwareVersion, 0, 3);
                writer.Write(device.HardwareId);
                writer.Write(device.FirmwareCrc);
            }
            return stream.ToArray();
        }
    }
}
