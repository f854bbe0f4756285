// Stand-in for the GDL90 library: framing as the public GDL90 specification gives it.
using System.Collections.Generic;

namespace Gdl90
{
    /// <summary>
    /// A frame is 0x7E, message ID, payload, CRC-16 (low byte first), 0x7E. Inside the flags 0x7D and
    /// 0x7E are sent as 0x7D followed by the byte XOR 0x20.
    /// </summary>
    public static class Frame
    {
        public const byte FlagByte = 0x7E;
        public const byte ControlEscape = 0x7D;

        static readonly ushort[] crcTable = BuildCrcTable();

        static ushort[] BuildCrcTable()
        {
            var table = new ushort[256];
            for (int i = 0; i < 256; i++)
            {
                int crc = i << 8;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc << 1) ^ ((crc & 0x8000) != 0 ? 0x1021 : 0);
                }
                table[i] = (ushort)crc;
            }
            return table;
        }

        public static ushort Crc(IList<byte> data, int count)
        {
            ushort crc = 0;
            for (int i = 0; i < count; i++)
            {
                crc = (ushort)(crcTable[crc >> 8] ^ (crc << 8) ^ data[i]);
            }
            return crc;
        }

        public static byte[] FrameMessage(Message message)
        {
            var clear = new List<byte> { (byte)message.MessageId };
            clear.AddRange(message.GetPayload());
            ushort crc = Crc(clear, clear.Count);
            clear.Add((byte)(crc & 0xFF));
            clear.Add((byte)(crc >> 8));

            var framed = new List<byte> { FlagByte };
            foreach (byte b in clear)
            {
                if (b == FlagByte || b == ControlEscape)
                {
                    framed.Add(ControlEscape);
                    framed.Add((byte)(b ^ 0x20));
                }
                else
                {
                    framed.Add(b);
                }
            }
            framed.Add(FlagByte);
            return framed.ToArray();
        }

        /// <summary>
        /// Decodes the bytes found between two flags. Returns null when the CRC does not match.
        /// </summary>
        public static Message Decode(IList<byte> stuffed)
        {
            var clear = new List<byte>(stuffed.Count);
            for (int i = 0; i < stuffed.Count; i++)
            {
                if (stuffed[i] == ControlEscape && i + 1 < stuffed.Count)
                {
                    clear.Add((byte)(stuffed[++i] ^ 0x20));
                }
                else
                {
                    clear.Add(stuffed[i]);
                }
            }
            if (clear.Count < 3)
            {
                return null;
            }
            int length = clear.Count - 2;
            ushort crc = (ushort)(clear[length] | (clear[length + 1] << 8));
            if (crc != Crc(clear, length))
            {
                return null;
            }
            return new Message((Message.Id)clear[0], clear.GetRange(1, length - 1).ToArray());
        }
    }
}
