using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SkyLinkApp.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// True only when the label holds a number above zero; the "---" shown when there is no
        /// status fails the parse and gives false.
        /// </summary>
        static bool Counting(Window window, string label) => uint.TryParse(window.Get<Label>(label).Text, out uint count) && count > 0;

        [Fact]
        public void TcpStatusFillsBothSidesAndGoesQuietWhenTheRadioStops()
        {
            using (var window = new Window())
            {
                var radio = new Radio("--local-pos", "47,8,0", "--remote-pos", "47,8,1000", "--temperature", "41.5", "--latency", "12", "--fault", "2");
                window.ConnectTcp(radio.Port);
                Ui.WaitFor(() => Counting(window, "groundTxFrameCountLabel") && window.Get<Label>("airborneGPSAltitudeLabel").Text == "1000 m", "status");
                Assert.Equal("1.000 km", window.Text("slantRangeLabel"));
                Assert.Equal("47 deg", window.Text("groundLatitudeLabel"));
                Assert.Equal("-60 dBm", window.Text("priGroundRadioRSSILabel"));
                Assert.Equal(Color.Green, Ui.Invoke(() => window.Get<Button>("priAirborneRadioLinkStatusLED").BackColor));
                // The 41.5 degrees travels as Math.Round(41.5 * 100) = 4150 hundredths and is
                // shown with two decimals.
                Assert.Equal("41.50 °C", window.Text("localBoardTemperature"));
                Assert.Equal("12", window.Text("remoteLatencyLabel"));
                Assert.Equal("PPS Sync", window.Text("remotePPSSyncLabel"));
                Assert.Equal("RF Fault", window.Text("localRadioStatusLabel"));

                radio.Dispose();
                Ui.WaitFor(() => window.Get<Button>("comPortStatusLED").BackColor == Color.Yellow, "the quiet LED", 6000);
                Assert.Equal("---", window.Text("groundTxFrameCountLabel"));
                Assert.Equal("---", window.Text("slantRangeLabel"));
                Assert.Equal(Color.Red, Ui.Invoke(() => window.Get<Button>("priGroundRadioLinkStatusLED").BackColor));
            }
        }

        [Fact]
        public void LinkMovedToAPortWithoutARadioClearsTheValues()
        {
            using (var window = new Window())
            using (var radio = new Radio())
            {
                window.ConnectTcp(radio.Port);
                Ui.WaitFor(() => Counting(window, "groundTxFrameCountLabel"), "status");
                window.Invoke(form => window.Get<Control>("comIPPortTextBox").Text = "1");
                // The timeout clears the values and then turns the LEDs red on a thread of its own.
                Ui.WaitFor(() => window.Get<Label>("groundTxFrameCountLabel").Text == "---"
                    && window.Get<Button>("priGroundRadioLinkStatusLED").BackColor == Color.Red
                    && window.Get<Button>("comPortStatusLED").BackColor == Color.Red, "the values to clear and the LEDs to turn red", 6000);
            }
        }

        [Fact]
        public void UdpLearnsTheRadioAddressFromWhatArrives()
        {
            using (var window = new Window())
            using (var radio = new Radio("--udp", "127.0.0.2:42590", "--udp-peer", "127.0.0.1:42590"))
            {
                window.Invoke(form =>
                {
                    window.Get<Control>("comIPAddressControl").Text = "0.0.0.0";
                    window.Get<Control>("comIPPortTextBox").Text = "42590";
                    window.Get<ComboBox>("comModeComboBox").SelectedItem = SkyLinkApp.COM_MODE.UDP;
                    Ui.Call(form, "comModeComboBox_SelectionChangeCommitted", form, System.EventArgs.Empty);
                });
                Ui.WaitFor(() => window.Get<Control>("comIPAddressControl").Text == "127.0.0.2", "the learned address");
                window.WaitForIdentification();
                Ui.WaitFor(() => Counting(window, "groundRxFrameCountLabel"), "status over UDP");
            }
        }

        [Fact]
        public void SerialLinkOpensThePseudoTerminalThePortListShows()
        {
            using (var pty = new PtyPair())
            using (var radio = new Radio("--serial", pty.RadioEnd))
            using (var window = new Window())
            {
                window.Invoke(form =>
                {
                    window.Get<ComboBox>("comModeComboBox").SelectedItem = SkyLinkApp.COM_MODE.Serial;
                    Ui.Call(form, "comModeComboBox_SelectionChangeCommitted", form, System.EventArgs.Empty);
                });
                // The program end must appear in the list before it can be selected below.
                Ui.WaitFor(() => window.Get<ComboBox>("comPortComboBox").Items.Contains(pty.ProgramEnd), "the pseudo-terminal in the port list");
                window.Invoke(form =>
                {
                    window.Get<ComboBox>("comPortComboBox").SelectedItem = pty.ProgramEnd;
                    Ui.Call(form, "updatePortAndRateWithConfigReset", form, System.EventArgs.Empty);
                });
                window.WaitForIdentification();
                Ui.WaitFor(() => Counting(window, "groundRxFrameCountLabel"), "status over the serial link");
            }
        }

        [Fact]
        public void SavedProfileRestoresItsSettingsAndClosingKeepsTheDefaults()
        {
            using (var radio = new Radio())
            {
                // This window is not in a using block, because the default settings are checked
                // after it has been disposed.
                var window = new Window();
                window.ConnectTcp(radio.Port);
                window.Invoke(form =>
                {
                    window.Get<ComboBox>("deviceNameComboBox").Text = "bench";
                    Ui.Call(form, "comDeviceNameSaveButton_Click", form, System.EventArgs.Empty);
                    // Port 1 is typed after the profile is saved, so the check on the port text
                    // below shows that selecting "bench" brought back the saved port.
                    window.Get<Control>("comIPPortTextBox").Text = "1";
                    window.Get<ComboBox>("deviceNameComboBox").SelectedItem = "bench";
                });
                Assert.Equal(radio.Port.ToString(), window.Text("comIPPortTextBox"));
                Ui.WaitFor(() => window.Get<Button>("comPortStatusLED").BackColor == Color.Green, "the restored link");

                window.Dispose();
                Assert.Equal("127.0.0.1", Properties.Settings.Default.DefaultIpAddress);
                Assert.Equal(radio.Port.ToString(), Properties.Settings.Default.DefaultPort);
                Assert.Equal("TCP", Properties.Settings.Default.DefaultComType);
            }
        }
    }
}
