/*
 * Covers the test mode settings and the loopback test. Shown joins the four test mode boxes and
 * the constant frequency into one string, so a single compare checks them all. A saved test mode
 * reaches the remote radio in Hz, and unticking enabled resets the controls to their defaults. A
 * request reads the saved values back, and saving the device configuration sends the default test
 * mode.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace SkyLinkApp.Tests
{
    public class TestModeTests
    {
        static string Shown(Window window) => Ui.Invoke(() => string.Join(",",
            window.Get<CheckBox>("TestModeEnabledCheckbox").Checked, window.Get<CheckBox>("constantFrequencyCheckbox").Checked,
            window.Get<CheckBox>("tsgModeCheckbox").Checked, window.Get<RadioButton>("TestModeReceiveRadioButton").Checked,
            window.Get<NumericUpDown>("constantFrequencyNumericbox").Value));

        static void SetTestMode(Window window)
        {
            window.Invoke(form =>
            {
                window.Get<CheckBox>("TestModeEnabledCheckbox").Checked = true;
                window.Get<CheckBox>("constantFrequencyCheckbox").Checked = true;
                window.Get<CheckBox>("tsgModeCheckbox").Checked = true;
                window.Get<RadioButton>("TestModeReceiveRadioButton").Checked = true;
                window.Get<NumericUpDown>("constantFrequencyNumericbox").Value = 920.5M;
            });
        }

        [Fact]
        public void TestModeSavedReadsBackAndItsDefaultsReturn()
        {
            using (var window = new Window())
            using (var radio = new Radio())
            {
                window.ConnectTcp(radio.Port);
                window.SetDiagnosticMode();
                SetTestMode(window);
                window.Run("saveTestModeButton_Click", window.Form, EventArgs.Empty);
                Ui.WaitFor(() => radio.StandIn.Remote.TestMode.TestModeEnabled, "the test mode in the radio");
                // The box holds MHz, so 920.5 is sent as 920500000 Hz.
                Assert.Equal(920500000UL, radio.StandIn.Remote.TestMode.frequency_Hz);

                // Unticking enabled as a user resets every box and sets the frequency to 915.25.
                Ui.UserClick(window.Get<CheckBox>("TestModeEnabledCheckbox"));
                Assert.Equal("False,False,False,False,915.25", Shown(window));

                window.Run("getTestModeButton_Click", window.Form, EventArgs.Empty);
                Ui.WaitFor(() => Shown(window) == "True,True,True,True,920.5", "the test mode read back");

                // With diagnostic mode toggled off, saving the configuration also sends the
                // default test mode, which is disabled at 915250000 Hz.
                window.SetDiagnosticMode();
                window.Run("saveDeviceConfigButton_Click", window.Form, EventArgs.Empty);
                Ui.WaitFor(() => !radio.StandIn.Remote.TestMode.TestModeEnabled, "the default test mode sent with the configuration");
                Assert.Equal(915250000UL, radio.StandIn.Remote.TestMode.frequency_Hz);
            }
        }

        [Fact]
        public void LoopbackTestCountsTheFramesTheRadioReturns()
        {
            using (var window = new Window())
            {
                window.Click("loopbackTestButton_Click");
                // Without a connection the loopback test still runs and reports 0 of 20 frames.
                Assert.Equal("0 of 20 loopback frames returned intact.", Ui.CloseMessageBox());

                using (var radio = new Radio())
                {
                    window.ConnectTcp(radio.Port);
                    window.Click("loopbackTestButton_Click");
                    // A connected radio must return all 20 frames intact.
                    Assert.Equal("20 of 20 loopback frames returned intact.", Ui.CloseMessageBox());
                }
            }
        }
    }
}
