// Stand-in for a SkyLink radio pair (a device): a console program that listens on TCP, UDP and/or a
// serial path, keeps a local and a remote radio state, answers from that state and streams status.
using System;
using System.Threading;

namespace RadioStandIn
{
    static class Program
    {
        const string Usage = @"RadioStandIn.exe [options]
  --tcp [ADDR:]PORT          listen for TCP connections (address 127.0.0.1 unless given)
  --udp [ADDR:]PORT          listen for UDP datagrams and answer their sender
  --udp-peer ADDR:PORT       also send status there until someone else talks to us
  --serial PATH              use a serial device, e.g. one end of a socat pseudo-terminal pair
  --type TYPE                MicroLink, SkyLink (default) or MicroSkyLink
  --local-sn HEX / --remote-sn HEX / --station-sn HEX   serial numbers (lower 32 bits)
  --local-pos LAT,LON,ALT / --remote-pos LAT,LON,ALT    positions in degrees and metres
  --rssi PRIMARY,SECONDARY   average RSSI of both radios in dBm (default -60,-61)
  --version A.B.C / --secondary-version A.B.C / --hw-id N
  --temperature C / --latency MS / --fault CODE   advanced status of both radios (default 35, 0, 0)";

        static int Main(string[] args)
        {
            StandIn standIn;
            try
            {
                standIn = new StandIn(new Options(args));
                standIn.Start();
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine(exception.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }
            Console.WriteLine("Radio stand-in running; stop it with Ctrl+C.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
