using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Network;
using Xunit;

namespace DravoTor.Tests
{
    /// <summary>
    /// The 81 start (Client.SendStart81, CmdStart81) against the BTS server stand-in: a BTS9000
    /// device (250) describes its channels with the 83 device information (UpdateDevice83), and a
    /// cabinet start with a barcode sends the step program in SEND_STEP81 blocks, the map, the
    /// barcodes and the start; the test then runs on the channel. Its bts63 rows are deleted
    /// afterwards.
    /// </summary>
    public class ClientStart81Tests
    {
        private const string Devices =
            "{ \"Type\": \"BTS9000\", \"Id\": 250, \"Units\": [ { \"Id\": 1, \"Channels\": [ 1, 2 ] }, { \"Id\": 2, \"Channels\": [ 1 ] } ], "
            + "\"Aux\": [ { \"Unit\": 1, \"Chl\": 2, \"AuxId\": 1, \"Kind\": \"Temp\" } ] }";

        private static readonly uint DevUid = ValueValidate.MakeDevUid(DevType.type.BTS9000, 250);

        [Fact]
        public void ChannelsOfA9000AreFoundAndThe81StartRunsTheTest()
        {
            ClientTestControlTests.SetDb();
            try
            {
                using (StandIn server = StandIns.BtsServer(Devices))
                {
                    List<NetEvent> listEvent = new List<NetEvent>();
                    using (Client client = ClientTestControlTests.Connect(server, listEvent, 3))
                    {
                        // The channels as the 83 device information describes them.
                        Channel chl = client.LookForChl(DevType.type.BTS9000, 250, 1, 2);
                        Assert.NotNull(chl);
                        Assert.True(chl.IsXwjOnline);
                        Assert.Single(chl.ListAuxChl);
                        Assert.NotNull(client.LookForChl(DevType.type.BTS9000, 250, 2, 1));

                        Step step = new Step { StepFileName = "charge.xml", TestName = "ClientStart81Tests", GUID = Guid.NewGuid() };
                        StepItem item = new StepItem { StepID = 1, StepTypee = StepType.type.CC_Chg };
                        item.Limit.limitCurr = "0.5";
                        item.Limit.limitVolt = "4.2";
                        item.Limit.limitTime = "600";
                        item.Prt.recordTime = "1";
                        step.ListStep.Add(item);
                        client.SendStartStep(DevType.type.BTS9000, 250, step, new List<BarcodeDefine>
                        {
                            new BarcodeDefine { DevType = (byte)DevType.type.BTS9000, DevID = 250, UnitID = 1, ChlID = 2, Barcode = "CELL-250-2" },
                        });
                        Assert.True(StandIns.WaitFor(() => ClientTestControlTests.Events(listEvent, NetEvent.type.successStartStep, DevType.type.BTS9000).Count > 0, 15),
                            "no successStartStep" + Environment.NewLine + server.Text);
                        Assert.True(StandIns.WaitFor(() => ClientTestControlTests.Events(listEvent, NetEvent.type.StartTestID, DevType.type.BTS9000).Count > 0, 5), "no test ids");
                        // Each device information answer (the device is announced twice) rebuilds the
                        // client's channels, so the channel is looked up anew.
                        Func<Channel> started = () => client.LookForChl(DevType.type.BTS9000, 250, 1, 2);
                        Assert.True(StandIns.WaitFor(() => started().WorkTypee == WorkType.type.WT_CHG && started().Curr > 0.4, 10),
                            "not running: " + started().WorkTypee + " " + started().Curr + Environment.NewLine + server.Text);
                        Assert.Equal(WorkType.type.WT_STOP, client.LookForChl(DevType.type.BTS9000, 250, 1, 1).WorkTypee);
                        Assert.Equal(1, StandIns.Rows("test", DevUid));
                        Assert.Single(Directory.GetFiles(Path.Combine(server.Dir, "NdcData")));
                    }
                }
            }
            finally
            {
                StandIns.DeleteRows(DevUid);
            }
        }
    }
}
