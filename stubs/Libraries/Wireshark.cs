// Stand-in for WiresharkSender: Wireshark is a host program, so the frames are written as a pcap
// stream to <name>.pcap in the temp folder, which Wireshark opens.
using System;
using System.IO;

namespace Wireshark
{
    public class WiresharkSender : IDisposable
    {
        readonly BinaryWriter writer;

        public string FilePath { get; }

        /// <summary>
        /// Here pipeName only names the file, protocol and start go unused, and frames land in a
        /// pcap file, not a live Wireshark.
        /// </summary>
        public WiresharkSender(string pipeName, uint linkType, string protocol, bool start)
        {
            FilePath = Path.Combine(Path.GetTempPath(), pipeName + ".pcap");
            writer = new BinaryWriter(File.Create(FilePath));
            writer.Write(0xA1B2C3D4u);
            writer.Write((ushort)2);
            writer.Write((ushort)4);
            writer.Write(0);
            writer.Write(0u);
            writer.Write(65535u);
            writer.Write(linkType);
            writer.Flush();
        }

        public void SendToWireshark(byte[] buffer, int offset, int length)
        {
            long ticks = (DateTime.UtcNow - new DateTime(1970, 1, 1)).Ticks;
            lock (writer)
            {
                writer.Write((uint)(ticks / TimeSpan.TicksPerSecond));
                writer.Write((uint)(ticks % TimeSpan.TicksPerSecond / 10));
                writer.Write((uint)length);
                writer.Write((uint)length);
                writer.Write(buffer, offset, length);
                writer.Flush();
            }
        }

        public void Dispose()
        {
            lock (writer)
            {
                writer.Dispose();
            }
        }
    }
}
