/*
 * Checks what the window shows about the connected radio. A SkyLink radio started with serial
 * numbers, versions and a hardware ID must fill the version, device ID, CRC and type labels and
 * offer two operational modes. A MicroLink radio offers five modes and hides the secondary
 * version. SetDiagnosticMode toggles the test-mode controls, the logging group and the production
 * test tab.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SkyLinkApp.Tests
{
    public class IdentificationTests
    {
        [Fact]
        public void GetVersionsFillsTheLabelsAndTheRadioTypeDrivesTheModes()
        {
            using (var window = new Window())
            using (var radio = new Radio("--type", "SkyLink", "--local-sn", "12345678", "--remote-sn", "9ABCDEF0", "--version", "2.3.4", "--secondary-version", "5.6.7", "--hw-id", "42"))
            {
                window.ConnectTcp(radio.Port);
                // The hardware ID label gets a placeholder first, so seeing 42 there shows the
                // identification reply has arrived before the other labels are read.
                window.Invoke(form => window.Get<Label>("localHwId").Text = "---");
                window.Run("getDeviceIdentificationButton_click", window.Form, System.EventArgs.Empty);
                Ui.WaitFor(() => window.Get<Label>("localHwId").Text == "42", "the versions");

                // Minor and patch parts are shown with two digits, so 2.3.4 becomes 2.03.04.
                Assert.Equal("2.03.04", window.Text("localFirmwareVersion"));
                Assert.Equal("5.06.07", window.Text("remoteSecondaryFirmwareVersion"));
                // A leading 01 precedes the eight-digit serial, so 12345678 becomes 0x0112345678.
                Assert.Equal("0x0112345678", window.Text("localDeviceIdTextBox"));
                Assert.Equal("0x019ABCDEF0", window.Text("remoteDeviceIdTextBox"));
                Assert.Equal("0x00000000", window.Text("localFirmwareCrc"));
                Assert.Equal("SkyLink", window.Text("remoteRadioTypeLabel"));
                Assert.Equal(new[] { "STANDBY", "ACTIVE" }, Ui.Invoke(() => window.Get<ComboBox>("operationalModeComboBox").Items.Cast<string>().ToArray()));
            }

            using (var window = new Window())
            using (var radio = new Radio("--type", "MicroLink"))
            {
                window.ConnectTcp(radio.Port);
                // A radio started as MicroLink is shown as microLink, with a lower-case m.
                Assert.Equal("microLink", window.Text("localRadioTypeLabel"));
                Assert.Equal(5, Ui.Invoke(() => window.Get<ComboBox>("operationalModeComboBox").Items.Count));
                Assert.False(Ui.Invoke(() => window.Get<Label>("localSecondaryFirmwareVersion").Visible));
            }
        }

        [Fact]
        public void LogoDoubleClickTogglesDiagnosticMode()
        {
            using (var window = new Window())
            {
                window.Invoke(form => window.Get<TabControl>("mainTabControl").SelectedTab = window.Get<TabPage>("ConfigTab"));
                TabPage prodTestTab = window.Get<TabPage>("prodTestTab");
                // Shown needs both the test-mode group and the production test tab, so a toggle
                // that is only half applied fails both checks.
                bool Shown() => Ui.Invoke(() => window.Get<GroupBox>("testModeSettingGroupBox").Visible && window.Get<TabControl>("mainTabControl").TabPages.Contains(prodTestTab));
                bool LoggingShown() => Ui.Invoke(() => window.Get<GroupBox>("groupBox5").Visible);

                Assert.False(Shown() || LoggingShown());
                window.SetDiagnosticMode();
                Assert.True(Shown() && LoggingShown());
                Assert.True(Ui.Invoke(() => window.Get<Button>("requestHopTableButton").Visible));
                // A second call hides them again; the logging group is not checked after it.
                window.SetDiagnosticMode();
                Assert.False(Ui.Invoke(() => window.Get<GroupBox>("testModeSettingGroupBox").Visible || window.Get<TabControl>("mainTabControl").TabPages.Contains(prodTestTab)));
            }
        }
    }
}
