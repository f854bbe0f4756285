using System;
using System.IO;
using System.Windows.Forms;
using Gdl90.SkyLink;
using Xunit;

namespace SkyLinkApp.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// The GPS port, control port and UTC polarity always get the same values, so only station
        /// type, user baud rate, MTU and idle or stale framing vary between calls.
        /// </summary>
        static void SetControls(Window window, ConfigReportMessage.StationType station, string userBaud, int mtu, bool idle)
        {
            window.Invoke(form =>
            {
                window.Get<ComboBox>("stationTypeCombobox").SelectedItem = station;
                window.Get<ComboBox>("userPortBaudRateCombobox").SelectedItem = userBaud;
                window.Get<ComboBox>("gpsPortBaudRateCombobox").SelectedItem = "38400";
                window.Get<ComboBox>("controlPortBaudRateCombobox").SelectedItem = "115200";
                window.Get<ComboBox>("utcPulsePolarityCombobox").SelectedItem = ConfigReportMessage.UTCPulseType.TTL0;
                window.Get<NumericUpDown>("framerMTUNumericbox").Value = mtu;
                window.Get<RadioButton>(idle ? "framerIdleRadiobutton" : "framerStaleRadiobutton").Checked = true;
            });
        }

        /// <summary>
        /// Joins six values with commas, in this order: station type, user baud, GPS baud, UTC
        /// polarity, MTU, and whether idle framing is checked. The control port rate is not
        /// included, so its setting is never checked.
        /// </summary>
        static string Shown(Window window) => Ui.Invoke(() => string.Join(",",
            window.Get<ComboBox>("stationTypeCombobox").SelectedItem, window.Get<ComboBox>("userPortBaudRateCombobox").SelectedItem,
            window.Get<ComboBox>("gpsPortBaudRateCombobox").SelectedItem, window.Get<ComboBox>("utcPulsePolarityCombobox").SelectedItem,
            window.Get<NumericUpDown>("framerMTUNumericbox").Value, window.Get<RadioButton>("framerIdleRadiobutton").Checked));

        [Fact]
        public void ConfigurationSavedToTheRadioReadsBack()
        {
            using (var radio = new Radio())
            {
                using (var window = new Window())
                {
                    window.ConnectTcp(radio.Port);
                    SetControls(window, ConfigReportMessage.StationType.Fixed, "9600", 200, true);
                    window.Run("saveDeviceConfigButton_Click", window.Form, EventArgs.Empty);
                    window.Run("resetConfigurationControls");
                    // After the reset the controls must differ from what was saved, or the
                    // read-back below could pass without any reply arriving.
                    Assert.Equal("Ground,,,Positive,200,False", Shown(window));
                    window.Run("requestDeviceConfigButton_Click", window.Form, EventArgs.Empty);
                    Ui.WaitFor(() => Shown(window) == "Fixed,9600,38400,TTL0,200,True", "the configuration read back");
                }
                using (var window = new Window())
                {
                    window.ConnectTcp(radio.Port);
                    window.Invoke(form => window.Get<TabControl>("mainTabControl").SelectedTab = window.Get<TabPage>("ConfigTab"));
                    Ui.WaitFor(() => Shown(window) == "Fixed,9600,38400,TTL0,200,True", "the configuration on a fresh connection");
                }
            }
        }

        [Fact]
        public void ConfigurationFileRestoresTheControlsAndAWrongVersionIsRefused()
        {
            using (var window = new Window())
            {
                string path = Temp.File(".json");
                SetControls(window, ConfigReportMessage.StationType.Mobile, "19200", 150, true);
                window.Click("fileSaveConfigButton_Click");
                Ui.AnswerFileDialog(path);
                Ui.WaitFor(() => window.Get<Label>("configFileLoadedLabel").Text == Path.GetFileName(path), "the saved file name");

                // Every shown field gets a value different from the saved one, so the load below
                // is seen to restore each of them.
                SetControls(window, ConfigReportMessage.StationType.Ground, "57600", 100, false);
                window.Click("fileLoadConfigButton_Click");
                Ui.AnswerFileDialog(path);
                Ui.WaitFor(() => Shown(window) == "Mobile,19200,38400,TTL0,150,True", "the loaded configuration");
                Assert.Equal(path, window.Get<string>("deviceConfigFilename"));

                // Changing the saved JSON's version from 1 to 7 is what makes the next load refuse
                // the file.
                File.WriteAllText(path, File.ReadAllText(path).Replace("\"Version\": 1", "\"Version\": 7"));
                window.Click("fileLoadConfigButton_Click");
                Ui.AnswerFileDialog(path);
                Assert.Contains("Invalid or missing file version.", Ui.CloseMessageBox());
            }
        }
    }
}
