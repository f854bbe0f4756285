using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Gdl90;
using Gdl90.SkyLink;
using Xunit;

namespace SkyLinkApp.Tests
{
    public class CommsTests
    {
        [Fact]
        public void SkyLinkCommsTalksToTheRadioOverASerialPseudoTerminal()
        {
            using (var pty = new PtyPair())
            using (var radio = new Radio("--serial", pty.RadioEnd, "--rssi", "-70.5,-72"))
            {
                var comms = new SkyLinkComms(null, pty.ProgramEnd, "115200");
                Assert.True(comms.OpenPort());
                try
                {
                    var config = new ConfigReportMessage.DeviceConfig
                    {
                        stationType = ConfigReportMessage.StationType.Fixed,
                        utcPulsePolarity = ConfigReportMessage.UTCPulseType.TTL0,
                        UserPortBaudRate = 9600,
                        framerIdleEnabled = true,
                        framerStaleEnabled = false,
                        framerMTU = 200,
                    };
                    comms.SendConfigurationToSkyLink(config);
                    Assert.True(comms.GetConfigurationFromSkyLink(out ConfigReportMessage.DeviceConfig readBack));
                    Assert.Equal(config, readBack);

                    HopElement.GenerateDefaultHopTable(out List<HopElement> table, HopElement.RegionList.USA);
                    Assert.True(comms.SendHopTableToSkyLink(table, Gdl90.SkyLink.Message.HopTableType.Static, 0));
                    Assert.Equal(50, radio.StandIn.Local.HopTable.Count);

                    Assert.True(comms.GetStatusFromSkyLink(out StatusMessage status));
                    Assert.Equal(-7050, status.local.PrimaryAvgRSSI_dbE2);

                    Assert.True(comms.GetIdentificationFromSkyLink(out IdentificationMessage identification));
                    // The default SkyLink type (1) is shifted into bits 32-39 and ORed with the
                    // default local serial 0xA1, which gives 0x01000000A1.
                    Assert.Equal(0x01000000A1UL, identification.DeviceIds[0].SerialNumber);

                    // The same requests once more, with every caller already answered, raise no error.
                    var receiver = Ui.Private<Receiver>(comms, "gdl90Receiver");
                    var errors = new List<Exception>();
                    // Errors are collected only from this point on, so only the repeated requests
                    // below can add to the list.
                    receiver.ErrorEvent += (sender, e) => errors.Add(e.Exception);
                    receiver.Write(Frame.FrameMessage(new Gdl90.RequestMessage(Gdl90.Message.Id.Ident)));
                    receiver.Write(Frame.FrameMessage(new RequestConfigMessage()));
                    Ui.Call(comms, "SendHopTableSection", (byte)0, Gdl90.SkyLink.Message.HopTableType.Static, 0UL);
                    Ui.WaitFor(() => new[] { "deviceIdentQueue", "deviceConfigQueue", "hopTableRequestQueue" }.All(queue => Ui.Private<ICollection>(comms, queue).Count == 1), "the three replies");
                    Assert.Empty(errors);
                }
                finally
                {
                    comms.ClosePort();
                }
            }
        }
    }
}
