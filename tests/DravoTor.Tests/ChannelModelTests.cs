using System.Collections.Generic;
using Common;
using Xunit;

namespace DravoTor.Tests
{
    /// <summary>
    /// The rules of the Common channel model the client relies on: the channel keys, the work-state
    /// rules, the temperature-box map and the temporary barcode file.
    /// </summary>
    public class ChannelModelTests
    {
        [Fact]
        public void ChannelKeysWorkStatesMapsAndBarcodeFile()
        {
            // Keys: dev_uid-unit-channel; MakeUint32 and MakeUnitChl pack unit and channel apart.
            var chl = new Channel { DevType = DevType.type.BTS8600, DevID = 3, UnitID = 1, ChlID = 5 };
            Assert.Equal("420003-1-5", chl.devUidUnitChl_ID_ToString());
            Assert.Equal("BTS8600-3-1-5", chl.ToString(true));
            Assert.Equal(0x00010005u, ValueValidate.MakeUint32(1, 5));
            Assert.Equal(0x01000005u, ValueValidate.MakeUnitChl(1, 5));
            Assert.Equal((ushort)0x0102, ValueValidate.MakeUint16(1, 2));

            // Work states: a running channel stops and jumps but does not start; a paused one
            // continues, and stops only when allowed; a protected Plus channel also stops.
            chl.WorkType = (uint)WorkType.type.WT_CHG;
            Assert.True(chl.IsRunning);
            Assert.False(WorkType.AllowStart(chl.WorkTypee));
            Assert.True(WorkType.AllowStop(chl.WorkTypee, false));
            Assert.True(WorkType.AllowJump(chl.WorkTypee));
            chl.WorkType = (uint)WorkType.type.WT_PAUSE;
            Assert.True(WorkType.AllowContinue(chl.WorkTypee));
            Assert.False(WorkType.AllowStop(chl.WorkTypee, false));
            Assert.True(WorkType.AllowStop(chl.WorkTypee, true));
            Assert.True(WorkType.AllowStop(WorkType.type.WT_PROTECT, DevType.type.BTS8600, false));
            Assert.False(WorkType.AllowStop(WorkType.type.WT_PROTECT, DevType.type.BTS84, false));
            Assert.True(WorkType.AllowStart(WorkType.type.WT_FINISH));

            // The parallel range adds the parallel channels' charge ranges.
            chl.ChgCurrRange = 10;
            chl.ParallChls.Add(new Channel { ChgCurrRange = 5 });
            Assert.Equal(15f, chl.ChgParalRange);

            // A channel is in one chamber floor at most; a floor removed takes its channels.
            var map = new TempBoxMap();
            map.AddMap(new TempBoxMapItem { UnitID = 0, ChlID = 1, ThermostatID = 1, FloorID = 1 });
            map.AddMap(new TempBoxMapItem { UnitID = 0, ChlID = 2, ThermostatID = 1, FloorID = 1 });
            map.AddMap(new TempBoxMapItem { UnitID = 0, ChlID = 1, ThermostatID = 2, FloorID = 1 });
            Assert.Equal("2-1", map.LookForChl(0, 1).Key);
            Assert.Single(map.DicMap["1-1"]);
            map.DelMap(1, 1);
            Assert.Null(map.LookForChl(0, 2));

            // The temporary barcode file gives a device's barcodes back by MakeUint32(unit, chl);
            // saving a device's set replaces it.
            string strSvr = "test-" + System.Guid.NewGuid().ToString("N");
            BarcodeFile.SaveTempBarcode(strSvr, new List<BarcodeDefine>
            {
                new BarcodeDefine { DevType = 40, DevID = 3, UnitID = 0, ChlID = 1, Barcode = "B1", Remark = "R", BdmsBarcode = "D", BatteryMass = "1.5" },
                new BarcodeDefine { DevType = 40, DevID = 3, UnitID = 0, ChlID = 2, Barcode = "B2" },
            });
            var dic = BarcodeFile.LoadTempBarcode(strSvr, 40, 3);
            Assert.Equal(2, dic.Count);
            Assert.Equal(System.Tuple.Create("B1", "R", "D", "1.5"), dic[ValueValidate.MakeUint32(0, 1)]);
            BarcodeFile.SaveTempBarcode(strSvr, new List<BarcodeDefine> { new BarcodeDefine { DevType = 40, DevID = 3, UnitID = 0, ChlID = 2, Barcode = "B3" } });
            dic = BarcodeFile.LoadTempBarcode(strSvr, 40, 3);
            Assert.Single(dic);
            Assert.Equal("B3", dic[ValueValidate.MakeUint32(0, 2)].Item1);
            Assert.Empty(BarcodeFile.LoadTempBarcode(strSvr, 40, 4));
            Assert.Empty(ChlLock.LoadLockedDic(strSvr, 40, 3));
            System.IO.Directory.Delete(System.IO.Path.Combine(BTS.ConfigDir(), "TempBarcode", strSvr), true);
        }
    }
}
