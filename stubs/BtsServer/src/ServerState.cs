using System;
using System.Collections.Generic;
using System.Linq;
using Common;

namespace BtsServer
{
    /// <summary>
    /// A device of the settings file: its units' channels and whether it is online.
    /// </summary>
    public class DevState
    {
        public DevType.type DevType { get; set; }
        public ushort DevID { get; set; }
        public ushort Version { get; set; }

        /// <summary>
        /// 1 online, as the device list reports it.
        /// </summary>
        public byte Status { get; set; } = 1;

        /// <summary>
        /// The real-time data generation the device reports in (70, 70Ex, 76, 76Ex, 79, 80); empty
        /// for its family's (RtData.DefaultKind).
        /// </summary>
        public string RtData { get; set; }

        public List<ChlState> ListChl { get; } = new List<ChlState>();

        private string _zwjVer;

        /// <summary>
        /// The lower machine's version text: "ZWJ " and the settings' Version until an upgrade
        /// replaces it.
        /// </summary>
        public string ZwjVer
        {
            get { return _zwjVer ?? "ZWJ " + Version; }
            set { _zwjVer = value; }
        }

        /// <summary>
        /// The sub machines' (units') version texts an upgrade has set; XwjVer gives the others'.
        /// </summary>
        public Dictionary<byte, string> DicXwjVer { get; } = new Dictionary<byte, string>();

        public string XwjVer(byte btUnit)
        {
            string strVer;
            return DicXwjVer.TryGetValue(btUnit, out strVer) ? strVer : "XWJ " + Version;
        }

        /// <summary>
        /// The remark SET_DEV_INFO keeps (null: the stand-in's own).
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// The program block at which an upgrade of the device fails (settings' FailUpgradeAt; -1 never).
        /// </summary>
        public int FailUpgradeAt { get; set; } = -1;

        /// <summary>
        /// The jigs of the device's formation PLC and the floors of its press beds (settings' Plc; 0 none).
        /// </summary>
        public int Plc { get; set; }

        /// <summary>
        /// The device's parallel groups, each its main channel first.
        /// </summary>
        public List<List<ChlState>> ListParal { get; } = new List<List<ChlState>>();

        public IEnumerable<byte> Units
        {
            get { return ListChl.Select(p => p.UnitID).Distinct(); }
        }
    }

    /// <summary>
    /// What the stand-in serves: the devices, units and channels of the settings file and the tests
    /// running on them. Tick advances every running test by one second. All access goes under Lock.
    /// </summary>
    public class ServerState
    {
        private readonly Settings _settings;
        private readonly List<TestRun> _listTest = new List<TestRun>();
        private readonly List<Tuple<DateTime, TestSettings>> _listPending = new List<Tuple<DateTime, TestSettings>>();

        /// <summary>
        /// The test each channel ran last, once stopped or finished (a move or a history continue
        /// takes it on).
        /// </summary>
        private readonly Dictionary<ChlState, TestRun> _dicEnded = new Dictionary<ChlState, TestRun>();

        public object Lock { get; } = new object();

        public List<DevState> ListDev { get; } = new List<DevState>();

        public Settings Settings
        {
            get { return _settings; }
        }

        public ServerState(Settings settings)
        {
            _settings = settings;
            foreach (DevSettings devSet in settings.Devices)
            {
                DevState dev = new DevState
                {
                    DevType = ParseDevType(devSet.Type),
                    DevID = devSet.Id,
                    Version = devSet.Version,
                    RtData = devSet.RtData,
                    FailUpgradeAt = devSet.FailUpgradeAt,
                    Plc = devSet.Plc,
                    Status = devSet.Offline ? (byte)0 : (byte)1,
                };
                int nRealChl = 0;
                foreach (UnitSettings unit in devSet.Units)
                {
                    foreach (int nChl in unit.Channels)
                    {
                        dev.ListChl.Add(new ChlState
                        {
                            DevType = dev.DevType,
                            DevID = dev.DevID,
                            UnitID = unit.Id,
                            ChlID = nChl,
                            RealChlID = ++nRealChl,
                        });
                    }
                }
                foreach (AuxSettings aux in devSet.Aux)
                {
                    ChlState chl = dev.ListChl.FirstOrDefault(p => p.UnitID == aux.Unit && p.ChlID == aux.Chl);
                    if (chl == null)
                    {
                        throw new ArgumentException(string.Format("aux channel {0} of {1}-{2}: no channel {3}-{4}",
                            aux.AuxId, dev.DevType, dev.DevID, aux.Unit, aux.Chl));
                    }
                    DataFlag.type kind = (DataFlag.type)Enum.Parse(typeof(DataFlag.type), aux.Kind, true);
                    chl.ListAux.Add(new AuxState { AuxID = aux.AuxId, Kind = kind, Value = kind == DataFlag.type.Temp ? chl.Temp : 0 });
                }
                ListDev.Add(dev);
            }
            DateTime now = DateTime.Now;
            foreach (TestSettings test in settings.Tests)
            {
                _listPending.Add(Tuple.Create(now.AddSeconds(test.StartAfter), test));
            }
        }

        public static DevType.type ParseDevType(string strType)
        {
            return (DevType.type)Enum.Parse(typeof(DevType.type), strType, true);
        }

        public IEnumerable<DevState> LookForDevs(byte btDevType)
        {
            return ListDev.Where(p => (byte)p.DevType == btDevType);
        }

        public DevState LookForDev(byte btDevType, ushort sDevID)
        {
            return ListDev.FirstOrDefault(p => (byte)p.DevType == btDevType && p.DevID == sDevID);
        }

        public ChlState LookForChl(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID)
        {
            DevState dev = LookForDev((byte)devType, sDevID);
            return dev?.ListChl.FirstOrDefault(p => p.UnitID == btUnitID && p.ChlID == nChlID);
        }

        public IEnumerable<ChlState> AllChls
        {
            get { return ListDev.SelectMany(p => p.ListChl); }
        }

        /// <summary>
        /// Starts a test on its channel: records it in bts63, opens its data file and runs it from
        /// the next tick on. The channel must be known and not running.
        /// </summary>
        public TestRun StartTest(TestSettings test)
        {
            lock (Lock)
            {
                ChlState chl = LookForChl(ParseDevType(test.Type), test.DevId, test.Unit, test.Chl);
                if (chl == null)
                {
                    throw new ArgumentException(string.Format("test on {0}-{1}-{2}-{3}: no such channel", test.Type, test.DevId, test.Unit, test.Chl));
                }
                if (chl.HasTest)
                {
                    throw new InvalidOperationException(string.Format("channel {0}-{1}-{2}-{3} runs a test already", chl.DevType, chl.DevID, chl.UnitID, chl.ChlID));
                }
                TestRun run = new TestRun(chl, test, new TestRecorder(_settings.Database), _settings.DataDir);
                run.Start(DateTime.Now);
                _listTest.Add(run);
                return run;
            }
        }

        /// <summary>
        /// The test on the channel (running or paused), or null.
        /// </summary>
        public TestRun RunOf(ChlState chl)
        {
            lock (Lock)
            {
                return _listTest.FirstOrDefault(p => p.Chl == chl && chl.HasTest);
            }
        }

        /// <summary>
        /// Stops the test running (or paused) on the channel; false when there is none.
        /// </summary>
        public bool StopTest(ChlState chl)
        {
            lock (Lock)
            {
                TestRun run = RunOf(chl);
                if (run == null)
                {
                    return false;
                }
                run.Stop(DateTime.Now);
                _listTest.Remove(run);
                _dicEnded[chl] = run;
                return true;
            }
        }

        /// <summary>
        /// Takes the test of chlFrom (the one running or paused there, or the last one that ended
        /// there; when nTestID is not 0, only if it is the channel's last test) onto chlTo (bts63
        /// records the move in h_bts_step_move): it ends on chlFrom and goes on
        /// on chlTo as a new test of its program (or of the steps of program when given), paused at
        /// the step it was in, until continued. Null when there is no such test or chlTo has one.
        /// </summary>
        public TestRun MoveTest(ChlState chlFrom, ChlState chlTo, uint nTestID, TestSettings program)
        {
            lock (Lock)
            {
                TestRun run = RunOf(chlFrom);
                if (run == null)
                {
                    _dicEnded.TryGetValue(chlFrom, out run);
                }
                if (run == null || (chlTo != chlFrom && chlTo.HasTest) || (nTestID != 0 && chlFrom.TestID != nTestID))
                {
                    return null;
                }
                int nStepID = (int)chlFrom.StepID;
                uint nFromTestID = chlFrom.TestID;
                if (chlFrom.HasTest)
                {
                    StopTest(chlFrom);
                }
                uint nMaxSeqID = chlFrom.SeqID;
                _dicEnded.Remove(chlFrom);
                TestSettings test = new TestSettings
                {
                    Type = chlTo.DevType.ToString(),
                    DevId = chlTo.DevID,
                    Unit = chlTo.UnitID,
                    Chl = chlTo.ChlID,
                    StepName = run.Settings.StepName,
                    TestName = run.Settings.TestName,
                    Creator = run.Settings.Creator,
                    Barcode = run.Settings.Barcode,
                    Cycles = run.Settings.Cycles,
                    CapacityAh = run.Settings.CapacityAh,
                };
                test.Steps.AddRange((program ?? run.Settings).Steps);
                TestRun moved = StartTest(test);
                if (!moved.Jump(nStepID))
                {
                    moved.Jump(1);
                }
                moved.Pause();
                new TestRecorder(_settings.Database).RecordMove(chlFrom, nFromTestID, nMaxSeqID, chlTo, chlTo.TestID);
                Console.WriteLine("BtsServer: test {0} on {1}-{2}-{3}-{4} goes on as test {5} on {6}-{7}-{8}-{9}",
                    nFromTestID, chlFrom.DevType, chlFrom.DevID, chlFrom.UnitID, chlFrom.ChlID,
                    chlTo.TestID, chlTo.DevType, chlTo.DevID, chlTo.UnitID, chlTo.ChlID);
                return moved;
            }
        }

        /// <summary>
        /// One second on: pending tests whose time has come start, running tests advance.
        /// </summary>
        public void Tick()
        {
            lock (Lock)
            {
                DateTime now = DateTime.Now;
                foreach (var pending in _listPending.Where(p => p.Item1 <= now).ToList())
                {
                    _listPending.Remove(pending);
                    try
                    {
                        StartTest(pending.Item2);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("BtsServer: test not started: " + ex.Message);
                    }
                }
                foreach (TestRun run in _listTest.ToList())
                {
                    try
                    {
                        run.Tick(now);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("BtsServer: test {0} stopped: {1}", run.Chl.TestID, ex.Message);
                        run.Close();
                        _listTest.Remove(run);
                        continue;
                    }
                    if (!run.Chl.HasTest)
                    {
                        _dicEnded[run.Chl] = run;
                        _listTest.Remove(run);
                    }
                }
            }
        }

        /// <summary>
        /// Writes out the data files of the tests running on the device (FLUSH_DF).
        /// </summary>
        public void Flush(DevState dev)
        {
            lock (Lock)
            {
                foreach (TestRun run in _listTest.Where(p => p.Chl.DevType == dev.DevType && p.Chl.DevID == dev.DevID))
                {
                    run.Flush();
                }
            }
        }

        /// <summary>
        /// Writes out and closes the data files of the tests still running (FLUSH_DF does the first
        /// half while they run).
        /// </summary>
        public void Flush(bool bClose)
        {
            lock (Lock)
            {
                foreach (TestRun run in _listTest)
                {
                    if (bClose)
                    {
                        run.Close();
                    }
                    else
                    {
                        run.Flush();
                    }
                }
            }
        }
    }
}
