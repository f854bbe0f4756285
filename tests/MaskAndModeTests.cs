/*
 * Covers the Tx/Rx mask override table, the operational mode and where a saved configuration goes.
 * EditDefaultMasks starts from the default mask table, then clears transmit on entry 3 and receive
 * on entry 7. Flags renders every mask as T/t and R/r letters, so one string compare checks the
 * whole table after a round trip through a MicroLink radio or a JSON file. The last test checks
 * that routeControlToRemote decides which radio of the pair receives the configuration.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Gdl90.SkyLink;
using Xunit;

namespace SkyLinkApp.Tests
{
    public class MaskAndModeTests
    {
        static BindingList<MaskElement> Masks(Window window) => window.Get<BindingList<MaskElement>>("maskOverrideTable");

        static string Flags(Window window) => Ui.Invoke(() => string.Concat(Masks(window).Select(m => (m.transmitEnabled ? "T" : "t") + (m.receiveEnabled ? "R" : "r"))));

        static void EditDefaultMasks(Window window)
        {
            window.Run("generateDefaultMaskTable_Click", window.Form, EventArgs.Empty);
            window.Invoke(form =>
            {
                // Entries 3 and 7 are changed in different flags, so the rendering also shows that
                // transmit and receive are kept apart.
                Masks(window)[3].transmitEnabled = false;
                Masks(window)[7].receiveEnabled = false;
            });
        }

        [Fact]
        public void EditedMasksSavedToTheRadioReadBackWithTheChosenMode()
        {
            using (var window = new Window())
            using (var radio = new Radio("--type", "MicroLink"))
            {
                window.ConnectTcp(radio.Port);
                window.SetDiagnosticMode();
                EditDefaultMasks(window);
                string edited = Flags(window);
                window.Run("saveTxRxMaskToDeviceButton_Click", window.Form, EventArgs.Empty);
                // Clearing first means the awaited match can only come from the radio's reply.
                window.Invoke(form => Masks(window).Clear());
                window.Run("getTxRxMaskFromDeviceButton_Click", window.Form, EventArgs.Empty);
                Ui.WaitFor(() => Flags(window) == edited, "the masks read back");

                // Choosing SNIFFER_OVERRIDE and then requesting the mode must show it in the text
                // box and leave the masks unchanged.
                window.Invoke(form => window.Get<ComboBox>("operationalModeComboBox").SelectedItem = "SNIFFER_OVERRIDE");
                window.Run("getOperationalModeButton_Click", window.Form, EventArgs.Empty);
                Ui.WaitFor(() => window.Get<TextBox>("operationalModeTextBox").Text == "SNIFFER_OVERRIDE", "the mode chosen");
                Assert.Equal(edited, Flags(window));
            }
        }

        [Fact]
        public void MaskFileRoundTripsAndABadOneIsRefused()
        {
            using (var window = new Window())
            {
                string path = Temp.File(".json");
                EditDefaultMasks(window);
                string edited = Flags(window);
                window.Click("saveTxRxMaskToFile_Click");
                Ui.AnswerFileDialog(path);
                Ui.WaitFor(() => File.Exists(path) && new FileInfo(path).Length > 0, "the mask file");

                // Regenerating the defaults restores entries 3 and 7, so only a good load can
                // bring the edited string back.
                window.Run("generateDefaultMaskTable_Click", window.Form, EventArgs.Empty);
                window.Click("loadTxRxMaskFromFileButton_Click");
                Ui.AnswerFileDialog(path);
                Ui.WaitFor(() => Flags(window) == edited, "the masks from the file");

                // A version 1 file with no Entries is refused with a message naming Entries, and
                // the table keeps the masks loaded before.
                File.WriteAllText(path, "{ \"Version\": 1 }");
                window.Click("loadTxRxMaskFromFileButton_Click");
                Ui.AnswerFileDialog(path);
                Assert.Contains("Entries", Ui.CloseMessageBox());
                Assert.Equal(edited, Flags(window));
            }
        }

        [Fact]
        public void ConfigureRemoteRadioRoutesTheConfigurationToTheRemoteRadioOnly()
        {
            using (var window = new Window())
            using (var radio = new Radio())
            {
                window.ConnectTcp(radio.Port);
                // routeControlToRemote is ticked once connected, so the first save goes to the
                // remote radio and the local one keeps Ground.
                Assert.True(Ui.Invoke(() => window.Get<CheckBox>("routeControlToRemote").Checked));
                window.Invoke(form => window.Get<ComboBox>("stationTypeCombobox").SelectedItem = ConfigReportMessage.StationType.Fixed);
                window.Run("saveDeviceConfigButton_Click", window.Form, EventArgs.Empty);
                Ui.WaitFor(() => radio.StandIn.Remote.Config.stationType == ConfigReportMessage.StationType.Fixed, "the remote configuration");
                Assert.Equal(ConfigReportMessage.StationType.Ground, radio.StandIn.Local.Config.stationType);

                // Unticking the box sends the next save to the local radio, and the remote one
                // keeps Fixed.
                window.Invoke(form => window.Get<CheckBox>("routeControlToRemote").Checked = false);
                Thread.Sleep(500); // lets the configuration that the box's refresh asks for arrive first
                window.Invoke(form => window.Get<ComboBox>("stationTypeCombobox").SelectedItem = ConfigReportMessage.StationType.Mobile);
                window.Run("saveDeviceConfigButton_Click", window.Form, EventArgs.Empty);
                Ui.WaitFor(() => radio.StandIn.Local.Config.stationType == ConfigReportMessage.StationType.Mobile, "the local configuration");
                Assert.Equal(ConfigReportMessage.StationType.Fixed, radio.StandIn.Remote.Config.stationType);
            }
        }
    }
}
