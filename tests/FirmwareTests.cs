/*
 * Checks the firmware update path against a radio reached over TCP. A small random image must
 * leave the window showing its CRC-32 with no update running, while a large all-zero image starts
 * an update that ends in a failure message once the radio is gone. Crc32 gives the value the label
 * is compared with.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SkyLinkApp.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// Bitwise reflected CRC-32: the register starts at all ones, each byte is XORed into the
        /// low bits and shifted out one bit at a time, and the result is complemented.
        /// </summary>
        static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }

        [Fact]
        public void FirmwareImageSentShowsItsCrcAndAStoppedRadioEndsTheUpdate()
        {
            var image = new byte[6000];
            // Seed 5 gives the same image on every run, so the expected CRC is stable.
            new Random(5).NextBytes(image);
            string path = Temp.File(".bin");
            File.WriteAllBytes(path, image);

            using (var window = new Window())
            {
                var radio = new Radio();
                window.ConnectTcp(radio.Port);
                window.Click("radioFwUpdateButton_Click");
                Ui.AnswerFileDialog(path);
                Ui.WaitFor(() => window.Get<Label>("localFirmwareCrc").Text == string.Format("0x{0:X8}", Crc32(image)), "the new firmware CRC");
                Assert.False(window.Get<bool>("firmwareUpdateInProgress"));

                File.WriteAllBytes(path, new byte[400000]);
                window.Click("radioFwUpdateButton_Click");
                Ui.AnswerFileDialog(path);
                Ui.WaitFor(() => window.Get<bool>("firmwareUpdateInProgress"), "the update to start");
                // Disposing the radio while firmwareUpdateInProgress is set is what must end the
                // update with the failure message.
                radio.Dispose();
                Assert.StartsWith("Firmware update failed", Ui.CloseMessageBox());
            }
        }
    }
}
