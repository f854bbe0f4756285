/*
 * Runs the Production Test tab against two radios on pseudo-terminal pairs, one ground and one
 * airborne. Each Radio sits on the RadioEnd and the tab opens the ProgramEnd. RunProductionTest
 * waits until both ports are listed, selects them, presses Start and collects the status list, and
 * Result reads the pass/fail label. The cases are a matched pair, an RSSI difference that is too
 * large, incompatible radio types and a ground port with no radio behind it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SkyLinkApp.Tests
{
    public class ProductionTests
    {
        /// <summary>Picks both ports in the Production Test tab, presses Start and returns the list.</summary>
        static string RunProductionTest(Window window, PtyPair ground, PtyPair airborne, out ProdTestForm prodTest)
        {
            // The form is the first control of prodTestTab and is handed out for the result and
            // LED checks.
            ProdTestForm form = prodTest = Ui.Invoke(() => (ProdTestForm)window.Get<TabPage>("prodTestTab").Controls[0]);
            // Both program ends must be listed before they can be selected.
            Ui.WaitFor(() => Ui.Private<ComboBox>(form, "groundDevicePortCombobox").Items.Contains(ground.ProgramEnd)
                && Ui.Private<ComboBox>(form, "airborneDevicePortCombobox").Items.Contains(airborne.ProgramEnd), "the ports in the lists");
            return Ui.Invoke(() =>
            {
                Ui.Private<ComboBox>(form, "groundDevicePortCombobox").SelectedItem = ground.ProgramEnd;
                Ui.Private<ComboBox>(form, "airborneDevicePortCombobox").SelectedItem = airborne.ProgramEnd;
                // The status list is read right after the start handler returns, so the whole run
                // has to finish inside that call.
                Ui.Call(form, "startProgAndTest_Click", form, EventArgs.Empty);
                return string.Join("\n", Ui.Private<TreeView>(form, "statusMsgList").Nodes.Cast<TreeNode>().Select(n => n.Text));
            });
        }

        static string Result(ProdTestForm form) => Ui.Invoke(() => Ui.Private<Label>(form, "passFailLabel").Text);

        [Fact]
        public void MatchedPairPassesWithEveryLedLit()
        {
            using (var ground = new PtyPair())
            using (var airborne = new PtyPair())
            using (new Radio("--serial", ground.RadioEnd, "--rssi", "-60,-61.5"))
            using (new Radio("--serial", airborne.RadioEnd, "--rssi", "-58,-60"))
            using (var window = new Window())
            {
                string list = RunProductionTest(window, ground, airborne, out ProdTestForm form);
                Assert.Equal("PASS", Result(form));
                // Diff is primary minus secondary: -60 - (-61.5) = 1.50, printed with two
                // decimals.
                Assert.Contains("Ground Primary RSSI value = -60.00 Secondary = -61.50 Diff = 1.50", list);
                Assert.All(new[] { "groundDevicePortOpenedLED", "airborneDeviceConfiguredLED", "groundHopTableProgrammedLED", "airborneLinkUpSecondaryLED", "groundRSSISecondaryGoodLED", "airborneRSSIGoodLED" },
                    led => Assert.Equal(System.Drawing.Color.Green, Ui.Invoke(() => Ui.Private<Button>(form, led).BackColor)));
            }
        }

        [Fact]
        public void RssiDifferenceOverThreeDecibelsFails()
        {
            using (var ground = new PtyPair())
            using (var airborne = new PtyPair())
            using (new Radio("--serial", ground.RadioEnd))
            using (new Radio("--serial", airborne.RadioEnd, "--rssi", "-60,-64"))
            using (var window = new Window())
            {
                // The airborne radio's -60 and -64 differ by 4, over the limit of three, while the
                // ground radio with its default RSSI passes.
                string list = RunProductionTest(window, ground, airborne, out ProdTestForm form);
                Assert.Equal("FAILED", Result(form));
                Assert.Contains("Fail, Airborne Radio RSSI value difference too large", list);
                Assert.DoesNotContain("Fail, Ground", list);
            }
        }

        [Fact]
        public void MicroLinkAndSkyLinkAreNotCompatible()
        {
            using (var ground = new PtyPair())
            using (var airborne = new PtyPair())
            using (var groundRadio = new Radio("--serial", ground.RadioEnd, "--type", "MicroLink"))
            using (new Radio("--serial", airborne.RadioEnd, "--type", "SkyLink"))
            using (var window = new Window())
            {
                string list = RunProductionTest(window, ground, airborne, out ProdTestForm form);
                Assert.Equal("FAILED", Result(form));
                Assert.Contains("Ground radio microLink and airbrone radio SkyLink are not compatible", list);
                // The incompatible pair stops before programming, so the ground radio's hop table
                // stays empty.
                Assert.Empty(groundRadio.StandIn.Local.HopTable);
            }
        }

        [Fact]
        public void PortWithoutARadioStopsAtTheFirstFailingStep()
        {
            using (var ground = new PtyPair())
            using (var airborne = new PtyPair())
            using (new Radio("--serial", airborne.RadioEnd))
            using (var window = new Window())
            {
                string list = RunProductionTest(window, ground, airborne, out ProdTestForm form);
                Assert.Equal("FAILED", Result(form));
                // With no radio on the ground port, its type is reported as Not Connected, and
                // this compatibility line must be the last one in the list.
                Assert.EndsWith("Ground radio Not Connected and airbrone radio SkyLink are not compatible", list);
            }
        }
    }
}
