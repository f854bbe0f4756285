// Radio stand-in: what a user would see from a real pair, set on the command line.
using System;
using System.Globalization;
using System.Linq;
using System.Net;

namespace RadioStandIn
{
    /// <summary>The radio type a serial number carries in bits 32-39.</summary>
    public enum RadioType : byte { MicroLink = 0, SkyLink, MicroSkyLink }

    public class Options
    {
        public IPEndPoint Tcp, Udp, UdpPeer;
        public string SerialPath;
        public RadioType RadioType = RadioType.SkyLink;
        public uint LocalSerial = 0x000000A1, RemoteSerial = 0x000000B2, StationSerial = 0x000000C3;
        public double[] LocalPosition, RemotePosition;
        public double PrimaryRssi = -60, SecondaryRssi = -61;
        public byte[] Version = { 1, 0, 0 }, SecondaryVersion = { 1, 0, 0 };
        public uint HardwareId = 1;
        public double Temperature = 35;
        public ushort Latency;
        public byte FaultCode;

        public Options(params string[] args)
        {
            for (int i = 0; i < args.Length; i += 2)
            {
                if (i + 1 >= args.Length)
                {
                    throw new ArgumentException($"{args[i]} needs a value");
                }
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--tcp": Tcp = EndPoint(value); break;
                    case "--udp": Udp = EndPoint(value); break;
                    case "--udp-peer": UdpPeer = EndPoint(value); break;
                    case "--serial": SerialPath = value; break;
                    case "--type": RadioType = (RadioType)Enum.Parse(typeof(RadioType), value, true); break;
                    case "--local-sn": LocalSerial = Hex(value); break;
                    case "--remote-sn": RemoteSerial = Hex(value); break;
                    case "--station-sn": StationSerial = Hex(value); break;
                    case "--local-pos": LocalPosition = Numbers(value, 3); break;
                    case "--remote-pos": RemotePosition = Numbers(value, 3); break;
                    case "--rssi":
                        double[] rssi = Numbers(value, 2);
                        PrimaryRssi = rssi[0];
                        SecondaryRssi = rssi[1];
                        break;
                    case "--version": Version = VersionBytes(value); break;
                    case "--secondary-version": SecondaryVersion = VersionBytes(value); break;
                    case "--hw-id": HardwareId = uint.Parse(value); break;
                    case "--temperature": Temperature = Numbers(value, 1)[0]; break;
                    case "--latency": Latency = ushort.Parse(value); break;
                    case "--fault": FaultCode = byte.Parse(value); break;
                    default: throw new ArgumentException($"Unknown option {args[i]}");
                }
            }
            if (Tcp == null && Udp == null && SerialPath == null)
            {
                throw new ArgumentException("Give --tcp, --udp or --serial");
            }
        }

        static IPEndPoint EndPoint(string value)
        {
            int colon = value.LastIndexOf(':');
            return new IPEndPoint(colon < 0 ? IPAddress.Loopback : IPAddress.Parse(value.Substring(0, colon)), int.Parse(value.Substring(colon + 1)));
        }

        static uint Hex(string value)
        {
            return Convert.ToUInt32(value, 16);
        }

        static byte[] VersionBytes(string value)
        {
            byte[] version = value.Split('.').Select(byte.Parse).ToArray();
            if (version.Length != 3)
            {
                throw new ArgumentException($"{value}: a version is A.B.C");
            }
            return version;
        }

        static double[] Numbers(string value, int count)
        {
            double[] numbers = value.Split(',').Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray();
            if (numbers.Length != count)
            {
                throw new ArgumentException($"{value}: {count} numbers expected");
            }
            return numbers;
        }
    }
}
