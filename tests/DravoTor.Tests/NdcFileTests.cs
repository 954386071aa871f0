/*
 * Builds small data files with NdcTestFile in a per-test temporary folder, opens them with NdcFile
 * and checks cycle statistics, seeking to main, aux and log records, the upload check, and how
 * opening handles missing, truncated and gzip-compressed files. xUnit makes a new instance for
 * each test method, so the constructor makes a fresh folder and Dispose deletes it along with
 * every file the tests saved there. Most tests share OpenTwoCycles, whose capacities and energies
 * follow from the constant-current arithmetic in NdcTestFile.Step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using Xunit;

namespace DravoTor.Tests
{
    public class NdcFileTests : IDisposable
    {
        /// <summary>
        /// The GUID in the folder name keeps test classes running in parallel, and repeated runs,
        /// from sharing a folder.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "NdcFileTests_" + Guid.NewGuid().ToString("N"));

        public NdcFileTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // The recursive flag deletes the saved .ndc files too; without it, a folder that still
            // holds files would throw.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Two cycles of charge, rest and discharge: 1 Ah / 4.2 Wh in, 0.5 Ah / 1.7 Wh out, then
        /// 0.5 Ah / 2.1 Wh in, 0.25 Ah / 0.85 Wh out.
        /// </summary>
        private NdcFile OpenTwoCycles()
        {
            NdcTestFile data = new NdcTestFile();
            // At 1.8 A, with records at 0, 1000 and 2000 s, the step ends at 1.8 × 2000 / 3600 =
            // 1.0 Ah and 1.0 × 4.2 = 4.2 Wh; the discharge at -0.9 A gives 0.5 Ah and 0.5 × 3.4 =
            // 1.7 Wh.
            data.Step(1, 1, StepType.type.CC_Chg, 1.8, 3.6, 3.9, 4.2);
            data.Step(1, 2, StepType.type.Rest, 0, 4.1, 4.1);
            data.Step(1, 3, StepType.type.CC_DChg, -0.9, 4.0, 3.7, 3.4);
            // Halving the currents halves the capacities: 0.5 Ah and 2.1 Wh in, 0.25 Ah and 0.85
            // Wh out.
            data.Step(2, 1, StepType.type.CC_Chg, 0.9, 3.6, 3.9, 4.2);
            data.Step(2, 2, StepType.type.Rest, 0, 4.1, 4.1);
            data.Step(2, 3, StepType.type.CC_DChg, -0.45, 4.0, 3.7, 3.4);
            // The file holds 16 main records with sequence ids 1 to 16: three for each charge and
            // discharge step and two for each rest.
            NdcFile ndc = new NdcFile { FilePathMain = data.Save(_dir) };
            Assert.True(ndc.OpenFile(true, false));
            return ndc;
        }

        private static NdcFile.CycleStatisticsCnd Cnd(Enum mode)
        {
            NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
            // Both flags are set because the tests read DicEndTemp and running totals such as
            // TotalDCap.
            cnd.CycleMode.CycleMode = mode;
            cnd.EndTemp = true;
            cnd.StatisticsTotalCapAndEng = true;
            return cnd;
        }

        [Fact]
        public void CyclesFollowTheRecordsInNormalMode()
        {
            using (NdcFile ndc = OpenTwoCycles())
            {
                List<CycleParam> listCycle = ndc.CycleStatisticsEx(Cnd(CycleMode.Normal), null);

                // Normal mode gives one cycle per cycle number in the records, each with its
                // charge, rest and discharge step.
                Assert.Equal(new uint[] { 1, 2 }, listCycle.Select(p => p.CycleID));
                CycleParam first = listCycle[0];
                Assert.Equal(3, first.ListStep.Count);
                Assert.Equal(1.0, first.CCap, 9);
                Assert.Equal(0.5, first.DCap, 9);
                Assert.Equal(4.2, first.CEng, 9);
                Assert.Equal(1.7, first.DEng, 9);
                // 2000 s is the time of the charge step's last record; EndSeqID 8 is the cycle's
                // last record (3 + 2 + 3).
                Assert.Equal(2000, first.ChgTime);
                Assert.Equal(1.0, first.CC_TotalCap, 9);
                Assert.Equal(1u, first.StartSeqID);
                Assert.Equal(8u, first.EndSeqID);
                // 3.7 V is the voltage of the discharge step's middle record.
                Assert.Equal(3.7, first.GetMidVolt(ndc), 9);

                StepParam discharge = listCycle[1].ListStep[2];
                // StepIndex counts steps across the whole file, so the second cycle's discharge is
                // the sixth step.
                Assert.Equal(6, discharge.StepIndex);
                Assert.Equal(StepType.type.CC_DChg, discharge.StepTypee);
                Assert.Equal(0.25, discharge.DCap, 9);
                Assert.Equal(0.85, discharge.DEng, 9);
                Assert.Equal(4.0, discharge.StartVolt);
                Assert.Equal(3.4, discharge.EndVolt);
                Assert.Equal(2000, discharge.DChgTime);
                // TotalDCap runs on across cycles: 0.5 from cycle 1 plus 0.25 gives 0.75.
                Assert.Equal(0.75, discharge.TotalDCap, 9);
                // 27 is the temperature NdcTestFile writes on a step's third record, 25 + 2.
                Assert.Equal(27, discharge.DicEndTemp[0]);
            }
        }

        [Fact]
        public void DischargeFirstModePairsEachDischargeWithTheChargeAfterIt()
        {
            using (NdcFile ndc = OpenTwoCycles())
            {
                // DC_CC starts a cycle at each discharge. The charge and rest before the first
                // discharge make cycle 1, discharge 1 with charge 2 and rest 2 make cycle 2, and
                // discharge 2 alone makes cycle 3.
                List<CycleParam> listCycle = ndc.CycleStatisticsEx(Cnd(ExportEnum.CycleMode.DC_CC), null);

                Assert.Equal(new uint[] { 1, 2, 3 }, listCycle.Select(p => p.CycleID));
                Assert.Equal(new[] { 2, 3, 1 }, listCycle.Select(p => p.ListStep.Count));
                Assert.Equal(0.5, listCycle[1].DCap, 9);
                Assert.Equal(0.5, listCycle[1].CCap, 9);
                Assert.Equal(2.1, listCycle[1].CEng, 9);
                Assert.Equal(0.25, listCycle[2].DCap, 9);
                // Nothing is charged after the last discharge, so cycle 3's charge capacity stays
                // zero.
                Assert.Equal(0, listCycle[2].CCap);

                // Passing a cycle from the earlier result restarts the statistics from it:
                // numbering resumes at 2, and the first step is step 3, the first discharge.
                List<CycleParam> listAgain = ndc.CycleStatisticsEx(Cnd(ExportEnum.CycleMode.DC_CC), listCycle[1]);

                Assert.Equal(new uint[] { 2, 3 }, listAgain.Select(p => p.CycleID));
                Assert.Equal(3, listAgain[0].ListStep[0].StepIndex);
                Assert.Equal(0.5, listAgain[0].CCap, 9);
            }
        }

        [Fact]
        public void StepsOfKindsLeftOutStillCountInTheCycle()
        {
            using (NdcFile ndc = OpenTwoCycles())
            {
                NdcFile.CycleStatisticsCnd cnd = Cnd(CycleMode.Normal);
                // Leaving rest and discharge steps out of ListStep does not take their capacity
                // out of the cycle totals, as DCap still shows 0.5.
                cnd.RestStep = false;
                cnd.DCStep = false;

                CycleParam first = ndc.CycleStatisticsEx(cnd, null)[0];

                Assert.Equal(StepType.type.CC_Chg, Assert.Single(first.ListStep).StepTypee);
                Assert.Equal(0.5, first.DCap, 9);
            }
        }

        [Fact]
        public void SeekLandsOnTheRecordAndAuxValuesComeBack()
        {
            // Two distinct 64-bit aux keys, built from different high and low 32-bit halves.
            long nVoltKey = (1L << 32) | 1;
            long nTempKey = (3L << 32) | 2;
            NdcTestFile data = new NdcTestFile();
            data.AddAuxChannel(nVoltKey, DataFlag.type.Volt);
            data.AddAuxChannel(nTempKey, DataFlag.type.Temp);
            // The last argument marks the custom value as a double; it matches the float slot
            // 31.5f and the double slot 1500.0 written below.
            data.AddCustom(nVoltKey, 7, DataFlag.type.Temp, false);
            data.AddCustom(nTempKey, 9, DataFlag.type.Curr, true);
            data.AddDbc("SOC");
            // Data is called directly, so the running time stays 0 and each record's time is its
            // own dTime; the last argument is the SOC column value.
            data.Data(1, 1, StepType.type.CC_Chg, 0, 3.5, 1, 0, 0, 25, 10);
            data.Data(1, 1, StepType.type.CC_Chg, 1000, 3.6, 1, 0.25, 0, 26, 20);
            // Both aux records carry sequence id 2, the same as the second main record.
            data.Aux(nVoltKey, 2, BitConverter.GetBytes(3750000), BitConverter.GetBytes(31.5f));
            data.Aux(nTempKey, 2, BitConverter.GetBytes(25.5f), BitConverter.GetBytes(1500.0));
            data.Data(1, 1, StepType.type.CC_Chg, 2000, 3.7, 1, 0.5, 0, 27, 30);

            using (NdcFile ndc = new NdcFile { FilePathMain = data.Save(_dir) })
            {
                Assert.True(ndc.OpenFile());
                // Key 0 selects the main data, and the second argument is the sequence id to land
                // on.
                ndc.Seek(0, 2);
                Assert.True(ndc.IsOK());
                Assert.Equal(2u, ndc.SeqID(true));
                Assert.Equal(3.6, ndc.VoltF());
                Assert.Equal(0.25, ndc.CCapF());
                // Start plus 1000 s, because no Step call has advanced the running time.
                Assert.Equal(NdcTestFile.Start.AddSeconds(1000), ndc.ATime());
                // DbcValue takes its own sequence id and reads record 3's SOC value, 30.
                Assert.Equal(30, ndc.DbcValue("SOC", 3));

                Assert.Equal(2, ndc.GetAuxCount());
                ndc.Seek(ndc.GetAuxKey(0), 2);
                Assert.True(ndc.IsOK());
                // The raw integer 3750000 comes back as 3.75 for the volt channel, while the temp
                // channel's float below comes back as written.
                Assert.Equal(3.75, ndc.AuxValue(), 9);
                DataFlag.CustomItem custom = Assert.Single(ndc.GetAllCustom());
                Assert.Equal(31.5, ndc.GetCustomValue(custom.CustomType, DataFlag.ToDataType(custom.T)));

                ndc.Seek(nTempKey, 2);
                Assert.Equal(25.5, ndc.AuxValue());
                Assert.Equal(DataFlag.type.Temp, ndc.AuxDataFlag(nTempKey));
                Assert.Equal(1500.0, ndc.GetCustomD(Assert.Single(ndc.GetAllCustomD()).CustomType));

                // No aux record has sequence 3 and no main record has sequence 4, so both seeks
                // leave IsOK false.
                ndc.Seek(nTempKey, 3);
                Assert.False(ndc.IsOK());
                ndc.Seek(0, 4);
                Assert.False(ndc.IsOK());
            }
        }

        [Fact]
        public void LogEventsComeBackInFileOrderOrSorted()
        {
            // The Plus version in the header makes IsPlus true; the log records sit in the same
            // body as the main records.
            NdcTestFile data = new NdcTestFile { Version = NdcDefine.NDC_VERSION_PLUS };
            data.Step(1, 1, StepType.type.Rest, 0, 3.6, 3.6, 3.6);
            // The logs are written out of sequence order: the first names sequence 3, the second
            // sequence 2.
            data.Log(3, 100001, 12.5, 4);
            data.Log(2, 100004, 0, 0);

            using (NdcFile ndc = new NdcFile { FilePathMain = data.Save(_dir) })
            {
                Assert.True(ndc.OpenFile(true, false));
                Assert.True(ndc.IsPlus());
                Assert.Equal(2u, ndc.DataCount(AuxKey.GetLogKey(), 0));

                List<LogData> listLog = NdcFile.GetLogData(ndc, false);

                // Unsorted, the logs keep file order, LogIndex starts at 1, and CEng is the fixed
                // 100 that NdcTestFile writes.
                Assert.Equal(new uint[] { 100001, 100004 }, listLog.Select(p => p.LogCode));
                LogData first = listLog[0];
                Assert.Equal(1u, first.LogIndex);
                Assert.Equal(3u, first.SeqID);
                Assert.Equal(12.5, first.Value1);
                Assert.Equal(4u, first.RealID);
                Assert.Equal(100UL, first.CEng);
                Assert.Equal(NdcDefine.NDC_VERSION_PLUS, first.NdcVersion);
                // Sorted, they come back ordered by sequence id.
                Assert.Equal(new uint[] { 2, 3 }, NdcFile.GetLogData(ndc, true).Select(p => p.SeqID));
            }
        }

        [Fact]
        public void UploadCheckPassesOverLogCodesNoTableKnows()
        {
            // Sets up the database state that another test class defines, which the upload check
            // reads.
            ClientTestControlTests.SetDb();
            NdcTestFile data = new NdcTestFile { Version = NdcDefine.NDC_VERSION_PLUS };
            data.Step(1, 1, StepType.type.Rest, 0, 3.6, 3.6, 3.6);
            // Code 100500 is listed by no table; a known code follows it, and the check still
            // passes.
            data.Log(1, 100500, 0, 0);
            data.Log(3, 100002, 0, 0);

            using (NdcFile ndc = new NdcFile { FilePathMain = data.Save(_dir) })
            {
                Assert.True(ndc.OpenFile(true, false));
                Assert.True(MySql.IsNdcUploadFinsh(ndc, "1-1-1", "127.0.0.1", DevType.type.BTS3000Plus));
            }
        }

        [Fact]
        public void MissingOrCutShortFileGivesNoRecords()
        {
            NdcFile missing = new NdcFile { FilePathMain = Path.Combine(_dir, "missing.ndc") };
            // A path with no file behind it fails to open and counts zero records.
            Assert.False(missing.OpenFile(true, false));
            Assert.Equal(0, missing.DataCount());

            NdcTestFile data = new NdcTestFile();
            data.Step(1, 1, StepType.type.Rest, 0, 3.6, 3.6);
            byte[] bytes = data.ToArray();
            string strPath = Path.Combine(_dir, "cut.ndc");
            NdcFile cut = new NdcFile { FilePathMain = strPath };

            // Ten bytes end inside the 20-byte header (magic, version and three zero counts), so
            // the open fails.
            File.WriteAllBytes(strPath, bytes.Take(10).ToArray());
            Assert.False(cut.OpenFile(true, false));
            Assert.Equal(0u, cut.DataCount(0, 0));

            // Each record here is 150 bytes (14 bytes of ids and type, three 8-byte times,
            // fourteen doubles), so the file is 20 + 2 × 150 = 320 bytes. Cutting 250 leaves 70
            // bytes, the header plus part of record 1, so the file opens with no records.
            File.WriteAllBytes(strPath, bytes.Take(bytes.Length - 150 - 100).ToArray());
            Assert.True(cut.OpenFile(true, false));
            Assert.Equal(0, cut.DataCount());

            cut.CloseFile();
            // Cutting one byte leaves record 1 whole and record 2 short, so exactly one record
            // counts.
            File.WriteAllBytes(strPath, bytes.Take(bytes.Length - 1).ToArray());
            Assert.True(cut.OpenFile(true, false));
            Assert.Equal(1u, cut.DataCount(0, 0));
            cut.CloseFile();
        }

        [Fact]
        public void CompressedFileOpensOnlyWhenExtracted()
        {
            NdcTestFile data = new NdcTestFile();
            data.Step(1, 1, StepType.type.Rest, 0, 3.6, 3.6);
            string strPath = Path.Combine(_dir, "packed.ndc");
            // The whole file, header included, is passed through gzip.
            using (FileStream file = File.Create(strPath))
            using (GZipStream gzip = new GZipStream(file, CompressionMode.Compress))
            {
                byte[] bytes = data.ToArray();
                gzip.Write(bytes, 0, bytes.Length);
            }

            using (NdcFile ndc = new NdcFile { FilePathMain = strPath })
            {
                // With its first argument false the open fails, but the file is still recognized
                // as compressed; with it true, both records are read.
                Assert.False(ndc.OpenFile(false, false));
                Assert.True(ndc.IsCompressed);
                Assert.True(ndc.OpenFile(true, false));
                Assert.Equal(2, ndc.DataCount());
            }
        }
    }
}
