/*
 * Moves the hop table between the main window and a radio reached over TCP, and checks the Tx/Rx
 * mask buttons on their own. Entries renders the table as one string of frequency, hex sync word
 * and enable flags. SaveAndGetBack saves the table, clears it, requests it again and waits until
 * the radio returns exactly the saved rendering. The cases cover masking on and off, a 75-entry
 * table, the V2 path, a radio of unknown type and a device ID that is too short.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gdl90.SkyLink;
using Xunit;

namespace SkyLinkApp.Tests
{
    public class HopTableRadioTests
    {
        static BindingList<HopElement> Table(Window window) => window.Get<BindingList<HopElement>>("hopTable");

        static string Entries(Window window) => Ui.Invoke(() => string.Join(";", Table(window).Select(h => $"{h.Frequency_Hz}/{h.Syncword:X8}/{h.txEn}/{h.rxEn}")));

        /// <summary>
        /// Uses a fixed ten-character device ID, so every caller gets the same generated table.
        /// </summary>
        static void GenerateFromDeviceId(Window window)
        {
            window.Invoke(form =>
            {
                window.Get<TextBox>("deviceIdInputTextBox").Text = "01000000A1";
                Ui.Call(form, "GenerateHopTableFromDeviceID", form, EventArgs.Empty);
            });
        }

        /// <summary>Saves the table to the radio, clears it and gets it back.</summary>
        static void SaveAndGetBack(Window window, bool confirmed)
        {
            // The colour is reset first because green is taken as the radio's confirmation, and a
            // green left from an earlier save would pass the wait at once.
            window.Invoke(form => window.Get<Button>("saveHopTableButton").BackColor = SystemColors.Control);
            window.Run("SaveStaticHopTableButton_Click", window.Form, EventArgs.Empty);
            // With confirmed false no confirmation is awaited, and only the table read back shows
            // that the radio holds it.
            if (confirmed)
            {
                Ui.WaitFor(() => window.Get<Button>("saveHopTableButton").BackColor == Color.Green, "the radio's confirmation");
            }
            string saved = Entries(window);
            window.Invoke(form => Table(window).Clear());
            window.Run("requestHopTableButton_Click", window.Form, EventArgs.Empty);
            Ui.WaitFor(() => Entries(window) == saved, "the same hop table from the radio");
        }

        [Fact]
        public void HopTableSavedToTheRadioComesBackOnEveryPath()
        {
            using (var window = new Window())
            using (var radio = new Radio())
            {
                window.ConnectTcp(radio.Port);
                window.SetDiagnosticMode();
                GenerateFromDeviceId(window);
                window.Run("txDisableAllButton_Click", window.Form, EventArgs.Empty);
                SaveAndGetBack(window, confirmed: true);
                Assert.True(Ui.Invoke(() => window.Get<CheckBox>("txOffCheckBox").Checked));
                // The box unticks for a table with Tx enables and leaves them as they came.
                window.Run("txInvertButton_Click", window.Form, EventArgs.Empty);
                // Inverting all-off turns every Tx on, and disabling odd entries leaves an
                // alternating pattern; Rx is untouched, so all 50 radio entries keep rxEnable.
                window.Run("txDisableOddButton_Click", window.Form, EventArgs.Empty);
                SaveAndGetBack(window, confirmed: true);
                Assert.Equal(50, radio.StandIn.Remote.HopTable.Count(h => h.rxEnable));

                // With channel masking off, invert, disable all and invert again leave every Tx on
                // before the save.
                window.Invoke(form => window.Get<CheckBox>("useChannelMaskingCheckBox").Checked = false);
                window.Run("txInvertButton_Click", window.Form, EventArgs.Empty);
                window.Run("txDisableAllButton_Click", window.Form, EventArgs.Empty);
                window.Run("txInvertButton_Click", window.Form, EventArgs.Empty);
                SaveAndGetBack(window, confirmed: true);
                // A table of three sections comes back whole and in order.
                radio.StandIn.Remote.HopTable = Enumerable.Range(0, 75).Select(i => new MaskedHopTableCfgDataMessage.MaskedHopEntry { frequency_hz = 15000000, syncWord = (uint)i }).ToList();
                window.Run("requestHopTableButton_Click", window.Form, EventArgs.Empty);
                // Each entry's sync word is its index, so a lost or reordered section changes the
                // comma-joined string of 0 to 74.
                Ui.WaitFor(() => string.Join(",", Table(window).Select(h => h.Syncword)) == string.Join(",", Enumerable.Range(0, 75)), "75 entries from the radio in order");

                // With useHopTableV2CheckBox ticked, the regenerated table is saved without
                // awaiting the green button and must still come back unchanged.
                window.Invoke(form => window.Get<CheckBox>("useHopTableV2CheckBox").Checked = true);
                GenerateFromDeviceId(window);
                SaveAndGetBack(window, confirmed: false);
            }
        }

        [Fact]
        public void SetFrequencyProgramsFiftyEntriesThatGetFrequencyReadsBack()
        {
            using (var window = new Window())
            using (var radio = new Radio("--type", "3"))
            {
                window.ConnectTcp(radio.Port);
                // For a radio started with type 3, saving writes the value of
                // frequencyUpDownNumeric into 50 radio entries.
                Assert.Equal("Unknwon", window.Text("localRadioTypeLabel"));
                window.Invoke(form => window.Get<NumericUpDown>("frequencyUpDownNumeric").Value = 915000000);
                window.Run("SaveStaticHopTableButton_Click", window.Form, EventArgs.Empty);
                Ui.WaitFor(() => radio.StandIn.Remote.HopTable.Count(h => h.frequency_hz == 915000000) == 50, "50 entries at 915 MHz in the radio");

                // Setting the control to 1 first means the wait succeeds only once the request has
                // written the radio's frequency back.
                window.Invoke(form => window.Get<NumericUpDown>("frequencyUpDownNumeric").Value = 1);
                window.Run("requestHopTableButton_Click", window.Form, EventArgs.Empty);
                Ui.WaitFor(() => window.Get<NumericUpDown>("frequencyUpDownNumeric").Value == 915000000, "the frequency read back");
            }
        }

        [Fact]
        public void MaskOperationsChangeExactlyTheEntriesTheyName()
        {
            using (var window = new Window())
            {
                window.Run("defaultISMHoppingTableButton_Click", window.Form, EventArgs.Empty);
                // Flags renders the first seven entries as 1s and 0s, index 0 first.
                string Flags(Func<HopElement, bool> flag) => Ui.Invoke(() => string.Concat(Table(window).Take(7).Select(h => flag(h) ? "1" : "0")));

                window.Run("txDisableOddButton_Click", window.Form, EventArgs.Empty);
                Assert.Equal("1010101", Flags(h => h.txEn));
                Assert.Equal("1111111", Flags(h => h.rxEn));
                // rxDisable23Button clears two of every three entries, indices 1, 2, 4 and 5 here,
                // giving 1001001; invert then flips each flag.
                window.Run("rxDisable23Button_Click", window.Form, EventArgs.Empty);
                Assert.Equal("1001001", Flags(h => h.rxEn));
                window.Run("rxInvertButton_Click", window.Form, EventArgs.Empty);
                Assert.Equal("0110110", Flags(h => h.rxEn));
                window.Run("rxDisableAllButton_Click", window.Form, EventArgs.Empty);
                Assert.Equal("0000000", Flags(h => h.rxEn));
                Assert.Equal("1010101", Flags(h => h.txEn));

                // In diagnostic mode, ticking txOffCheckBox clears every Tx enable, and unticking
                // it sets them all rather than bringing back 1010101.
                window.SetDiagnosticMode();
                Ui.UserClick(window.Get<CheckBox>("txOffCheckBox"));
                Assert.Equal("0000000", Flags(h => h.txEn));
                Ui.UserClick(window.Get<CheckBox>("txOffCheckBox"));
                Assert.Equal("1111111", Flags(h => h.txEn));
            }
        }

        [Fact]
        public void ShortDeviceIdIsRefused()
        {
            using (var window = new Window())
            {
                // Seven characters instead of ten are refused with a message, and the table stays
                // empty.
                window.Invoke(form => window.Get<TextBox>("deviceIdInputTextBox").Text = "01000A1");
                window.Click("GenerateHopTableFromDeviceID");
                Assert.Equal("Enter a 10 character DeviceID", Ui.CloseMessageBox());
                Assert.Empty(Table(window));
            }
        }
    }
}
