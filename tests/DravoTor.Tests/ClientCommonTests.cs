using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using Xunit;

namespace DravoTor.Tests
{
    /// <summary>The Common rules the network client relies on: unit codes, packed numbers, hex text, condition records, simulation files and the sim header packet.</summary>
    public class ClientCommonTests
    {
        [Fact]
        public void ClientRules_CodeAndDecodeTheirValues()
        {
            // A current range in whole mA goes as it is; a part of a mA goes in uA with the flag.
            Assert.Equal(5000, SystemUnit.GetZwjCurrRange(5000));
            Assert.Equal(5000d, Unit.GetCurrRange(SystemUnit.GetZwjCurrRange(5000)));
            Assert.Equal(0.5, Unit.GetCurrRange(SystemUnit.GetZwjCurrRange(0.5)), 9);
            Assert.Equal(1.5, SystemUnit.ToBaseValue(1500, Unit.UnitIndex.VoltIndex), 9);
            Assert.Equal(1000d, Unit.GetCurrScale(0.1f, DevType.type.BTS83));
            Assert.Equal(1d, Unit.GetCurrScale(0.1f, DevType.type.BTS8600));

            Assert.True(ValueValidate.ArrayEquals(new byte[] { 1, 2 }, new byte[] { 1, 2 }));
            Assert.False(ValueValidate.ArrayEquals(new byte[] { 1, 2 }, new byte[] { 1 }));

            Assert.Equal("0A1F", StrChg.BufToStr16(new byte[] { 0x0A, 0x1F }));
            Assert.Equal("0A 1F", StrChg.BufToStr16(new byte[] { 0x0A, 0x1F }, true));
            Assert.Equal(new byte[] { 0x0A, 0x1F }, StrChg.Str16ToBuf(StrChg.BufToStr16(new byte[] { 0x0A, 0x1F })).ToArray());
            Assert.Equal("192.168.0.1", StrChg.GetIpFromUint32(0x0100A8C0));
            Assert.Equal(new byte[] { 0x41 }, StrChg.TrimByte(new byte[] { 0x41, 0, 0 }));

            // A condition record: type, operator, value in thousandths, jump, set type, GUID, aux id.
            Guid guid = Guid.NewGuid();
            List<byte> rec = new List<byte> { (byte)ConditionStep.type.CapacityAhCnd, 2 };
            rec.AddRange(BitConverter.GetBytes(2500));
            rec.AddRange(BitConverter.GetBytes((ushort)7));
            rec.Add(1);
            rec.AddRange(guid.ToByteArray());
            rec.AddRange(BitConverter.GetBytes((ushort)12));
            rec.AddRange(new byte[ConditionStep.CndLength - rec.Count]);
            rec.Add(0xEE);
            int nPos = 0;
            ConditionStep cnd = new StepItem().DecodeCondition(rec, 1000, ref nPos);
            Assert.Equal(ConditionStep.CndLength, nPos);
            Assert.Equal(0.0025, cnd.Value, 9);
            Assert.Equal((ConditionStep.jumpType)7, cnd.JumpLine);
            Assert.Equal(guid, cnd.GUID);
            Assert.Equal(12, cnd.AuxID);
            Assert.Equal(0xEE, EncodeDecodeBase.DecodeByte(rec, ref nPos));

            // A simulation file's rows, from a start row to an end row.
            string strPath = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(strPath, new[] { "head", "0 1.5", "10\t2", "20,3" });
                List<Tuple<double, double>> rows = SimFile.LoadAndCheckTxtSimFile(strPath, 2, 3, true);
                Assert.Equal(new[] { Tuple.Create(0d, 1.5), Tuple.Create(10d, 2d) }, rows);
                Assert.Throws<FormatException>(() => SimFile.LoadAndCheckTxtSimFile(strPath, 1, 4, false));
            }
            finally
            {
                File.Delete(strPath);
            }

            // The sim header packet through Encode and Decode.
            MISC.PacketGetSimInfoResp sent = new MISC.PacketGetSimInfoResp
            {
                IndexLen = 4, TimeLen = 4, TimeUnit = 1, ValueLen = 4, ValueUnit = 2, TimeType = 1, RealTimeUnit = 1, RealValueUnit = 2,
                ListSimPath = new List<byte> { 0x61, 0x62 },
            };
            List<byte> data = new List<byte>();
            sent.Encode(data);
            MISC.PacketGetSimInfoResp got = new MISC.PacketGetSimInfoResp();
            Assert.Equal(data.Count, got.Decode(data.ToArray()));
            Assert.Equal(new byte[] { 4, 4, 1, 4, 2, 1, 1, 2 },
                new[] { got.IndexLen, got.TimeLen, got.TimeUnit, got.ValueLen, got.ValueUnit, got.TimeType, got.RealTimeUnit, got.RealValueUnit });
            Assert.Equal(sent.ListSimPath, got.ListSimPath);
        }
    }
}
