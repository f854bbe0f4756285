/*
 * Checks the window's three log formats against a TCP-connected radio, plus the refusal to log
 * without a file name. Log picks a format, sets the file name, starts logging, waits two seconds
 * and stops, so each file holds the status received in that time. The KML file is read through the
 * KML 2.2 namespace, the CSV file by header name and the pcap file by walking its record headers.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SkyLinkApp.Tests
{
    public class LoggingTests
    {
        /// <summary>Logs with the given kind of log for about two seconds of status.</summary>
        static void Log(Window window, string kind, string path)
        {
            window.Invoke(form =>
            {
                window.Get<RadioButton>(kind).Checked = true;
                window.Get<TextBox>("logFilenameTextBox").Text = path;
                window.Get<CheckBox>("logStartCheckBoxButton").Checked = true;
            });
            // loggingEnabled must already be set right after the start box is ticked.
            Assert.True(window.Get<bool>("loggingEnabled"));
            // The tests below expect at least four status records within these two seconds.
            Thread.Sleep(2000);
            window.Invoke(form => window.Get<CheckBox>("logStartCheckBoxButton").Checked = false);
        }

        [Fact]
        public void KmlLogHoldsTheRadioPositionsAndTrack()
        {
            using (var window = new Window())
            using (var radio = new Radio("--local-pos", "47.39,8.54,450", "--remote-pos", "47.45,8.6,1500"))
            {
                window.ConnectTcp(radio.Port);
                string path = Temp.File(".kml");
                Log(window, "kmlLoggingRadioButton", path);

                XNamespace kml = "http://www.opengis.net/kml/2.2";
                XDocument document = XDocument.Load(path);
                // The root Folder holds one Folder per radio, remote first and then local.
                var folders = document.Root.Element(kml + "Folder").Elements(kml + "Folder").ToList();
                Assert.Equal(new[] { "Remote", "Local" }, folders.Select(f => f.Element(kml + "name").Value));
                var localPoints = folders[1].Descendants(kml + "Point").Select(p => p.Element(kml + "coordinates").Value).ToList();
                Assert.True(localPoints.Count >= 4);
                // KML writes longitude first, so latitude 47.39, longitude 8.54 and altitude 450
                // become 8.54,47.39,450.
                Assert.All(localPoints, point => Assert.Equal("8.54,47.39,450", point));
                string track = folders[0].Descendants(kml + "LineString").Single().Element(kml + "coordinates").Value;
                // The remote track is a single LineString with space-separated points, and its
                // first two points are the same fixed position.
                Assert.StartsWith("8.6,47.45,1500 8.6,47.45,1500", track);
            }
        }

        [Fact]
        public void CsvLogHasTheHeaderAndARowPerStatus()
        {
            using (var window = new Window())
            using (var radio = new Radio("--rssi", "-55,-57"))
            {
                window.ConnectTcp(radio.Port);
                string path = Temp.File(".csv");
                Log(window, "csvLoggingRadioButton", path);

                string[] lines = File.ReadAllLines(path);
                string[] header = lines[0].Split(',');
                Assert.Equal("Timestamp", header[0]);
                Assert.Contains("PrimaryAvgRSSI_dbE2_remote", header);
                Assert.Contains("deviceId_local", header);
                Assert.True(lines.Length >= 5);
                string[] row = lines.Last().Split(',');
                // The last row must have as many fields as the header, so no column is missing or
                // split.
                Assert.Equal(header.Length, row.Length);
                // The first --rssi value, -55, is written as -5500 in this column.
                Assert.Equal("-5500", row[Array.IndexOf(header, "PrimaryAvgRSSI_dbE2_remote")]);
                Assert.Equal("A1-00-00-00-01", row[Array.IndexOf(header, "deviceId_local")]);
            }
        }

        [Fact]
        public void WiresharkLogHoldsAPcapRecordPerReceivedFrame()
        {
            using (var window = new Window())
            using (var radio = new Radio())
            {
                window.ConnectTcp(radio.Port);
                Log(window, "wiresharkButton", "");

                // The file name box is given empty, and the Wireshark log goes to SkyLinkApp.pcap
                // in the temp directory.
                byte[] pcap = File.ReadAllBytes(Path.Combine(Path.GetTempPath(), "SkyLinkApp.pcap"));
                // The pcap global header is 24 bytes and starts with the magic 0xA1B2C3D4, read in
                // little-endian order, so records begin at offset 24.
                Assert.Equal(0xA1B2C3D4u, BitConverter.ToUInt32(pcap, 0));
                int records = 0;
                for (int offset = 24; offset < pcap.Length; records++)
                {
                    // Each record has a 16-byte header with the captured length at offset 8,
                    // followed by the frame, which must start and end with 0x7E; a record at 24
                    // with length 30 puts the next one at 70.
                    int length = BitConverter.ToInt32(pcap, offset + 8);
                    Assert.Equal(0x7E, pcap[offset + 16]);
                    Assert.Equal(0x7E, pcap[offset + 16 + length - 1]);
                    offset += 16 + length;
                }
                Assert.True(records >= 4);
            }
        }

        [Fact]
        public void StartingWithoutAFileNameIsRefused()
        {
            using (var window = new Window())
            {
                // Ticking the start box with no file name must give No file selected and leave
                // logging off.
                Ui.Post(() => window.Get<CheckBox>("logStartCheckBoxButton").Checked = true);
                Assert.Equal("No file selected.", Ui.CloseMessageBox());
                Assert.False(window.Get<bool>("loggingEnabled"));
            }
        }
    }
}
