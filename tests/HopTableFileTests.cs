/*
 * Exercises the hop table's JSON file format and the device-ID table generator. A default table
 * saved to a file must show the file name in the window, store sync words as hex strings and load
 * back with the same frequencies and sync words in order. Files with the wrong Version or an array
 * at the top level are refused, and the file name label stays at N/A. GenerateDeviceIDHopTable is
 * called directly to check that it depends on the ID alone, stays in range and rejects bad IDs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Xunit;

namespace SkyLinkApp.Tests
{
    public class HopTableFileTests
    {
        [Fact]
        public void SavedHopTableLoadsBackWithItsFrequenciesAndHexSyncWords()
        {
            using (var window = new Window())
            {
                window.Run("defaultISMHoppingTableButton_Click", window.Form, System.EventArgs.Empty);
                // Only frequency and sync word pairs are captured, so the comparison after loading
                // ignores any other HopElement fields.
                var saved = window.Get<BindingList<HopElement>>("hopTable").Select(h => (h.Frequency_Hz, h.Syncword)).ToList();
                string path = Temp.File(".json");

                window.Click("fileSaveHoppingTableButton_Click");
                Ui.AnswerFileDialog(path);
                Ui.WaitFor(() => window.Get<System.Windows.Forms.Label>("inputFilenameLabel").Text == Path.GetFileName(path), "the saved file name");
                Assert.Contains("\"Syncword\": \"0xB471619D\"", File.ReadAllText(path));

                // Clearing the table first means the count of 50 awaited after loading can only
                // come from the file.
                window.Invoke(form => window.Get<BindingList<HopElement>>("hopTable").Clear());
                window.Click("fileLoadHoppingTableButton_Click");
                Ui.AnswerFileDialog(path);
                Ui.WaitFor(() => window.Get<BindingList<HopElement>>("hopTable").Count == 50, "the loaded table");
                Assert.Equal(saved, window.Get<BindingList<HopElement>>("hopTable").Select(h => (h.Frequency_Hz, h.Syncword)).ToList());
            }
        }

        [Fact]
        public void HopTableFileOfAnotherVersionOrNotAnObjectIsRefused()
        {
            using (var window = new Window())
            {
                string path = Temp.File(".json");
                File.WriteAllText(path, "{ \"Version\": 2, \"Entries\": [] }");
                window.Click("fileLoadHoppingTableButton_Click");
                Ui.AnswerFileDialog(path);
                Assert.Contains("Invalid or missing file version.", Ui.CloseMessageBox());
                // An array at the top level gets the general import message rather than the
                // version one, even though its only element has Version 1.
                File.WriteAllText(path, "[ { \"Version\": 1, \"Entries\": [] } ]");
                window.Click("fileLoadHoppingTableButton_Click");
                Ui.AnswerFileDialog(path);
                Assert.Contains("Failed to import hop table.", Ui.CloseMessageBox());
                // After both refusals the label still reads N/A, so neither failed load recorded a
                // file name.
                Assert.Equal("N/A", window.Text("inputFilenameLabel"));
            }
        }

        [Fact]
        public void DeviceIdTableHasFiftyDistinctFrequenciesInTheBandAndDependsOnlyOnTheId()
        {
            // The same ID, region and start frequency are given twice to show the table depends on
            // its inputs alone, and a third ID must give a different frequency order.
            Assert.True(HopElement.GenerateDeviceIDHopTable(out List<HopElement> first, "01000000A1", HopElement.RegionList.USA, 902500000));
            Assert.True(HopElement.GenerateDeviceIDHopTable(out List<HopElement> again, "01000000A1", HopElement.RegionList.USA, 902500000));
            Assert.True(HopElement.GenerateDeviceIDHopTable(out List<HopElement> other, "01000000B2", HopElement.RegionList.USA, 902500000));

            Assert.Equal(50, first.Select(h => h.Frequency_Hz).Distinct().Count());
            // Assert.InRange is inclusive, so the start frequency passed in may itself appear.
            Assert.All(first, h => Assert.InRange(h.Frequency_Hz, 902500000UL, 927250000UL));
            Assert.Equal(first.Select(h => (h.Frequency_Hz, h.Syncword)), again.Select(h => (h.Frequency_Hz, h.Syncword)));
            Assert.NotEqual(first.Select(h => h.Frequency_Hz), other.Select(h => h.Frequency_Hz));

            // An all-zero ID and one holding a non-hex character both return false, and for the
            // all-zero case the out list is still set and empty.
            Assert.False(HopElement.GenerateDeviceIDHopTable(out List<HopElement> zero, "0000000000", HopElement.RegionList.USA, 902500000));
            Assert.False(HopElement.GenerateDeviceIDHopTable(out List<HopElement> notHex, "01000000G1", HopElement.RegionList.USA, 902500000));
            Assert.Empty(zero);
        }
    }
}
