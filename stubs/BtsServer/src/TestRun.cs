using System;
using System.Globalization;
using System.IO;
using Common;

namespace BtsServer
{
    /// <summary>
    /// A test running on one channel. The channel carries a simulated cell (open-circuit voltage
    /// 3.0 V empty to 4.2 V full over CapacityAh, 0.05 Ω inside); each second the test's step moves
    /// its current, voltage, capacities, energies and times on, the data file gets a record every
    /// step's RecordTime and at each step's end, and bts63 learns of the start and of the end.
    /// </summary>
    public class TestRun
    {
        private const double InnerOhm = 0.05;
        private const double OcvEmpty = 3.0;
        private const double OcvFull = 4.2;

        private readonly TestSettings _test;
        private readonly TestRecorder _recorder;
        private readonly string _strDataDir;
        private NdcWriter _ndc;
        private int _nStep;
        private int _nCycle;
        private double _dChargeAh;
        private bool _bCv;

        public ChlState Chl { get; }

        /// <summary>
        /// The step program the test was given, as Common holds it.
        /// </summary>
        public Step Step { get; private set; }

        public string NdcPath { get; private set; }

        /// <summary>
        /// The test as it was given (its steps those of the program now).
        /// </summary>
        public TestSettings Settings
        {
            get { return _test; }
        }

        public TestRun(ChlState chl, TestSettings test, TestRecorder recorder, string strDataDir)
        {
            Chl = chl;
            _test = test;
            _recorder = recorder;
            _strDataDir = strDataDir;
            Step = MakeStep(test);
        }

        /// <summary>
        /// The settings' steps as a Common step program (limits in V, A and s).
        /// </summary>
        public static Step MakeStep(TestSettings test)
        {
            Step step = new Step { StepFileName = test.StepName };
            int nID = 0;
            foreach (StepSettings set in test.Steps)
            {
                StepType.type t = (StepType.type)Enum.Parse(typeof(StepType.type), set.Type, true);
                if (t != StepType.type.Rest && t != StepType.type.CC_Chg && t != StepType.type.CC_DChg && t != StepType.type.CCCV_Chg)
                {
                    throw new ArgumentException("the stand-in runs Rest, CC_Chg, CC_DChg and CCCV_Chg steps, not " + set.Type);
                }
                StepItem item = new StepItem { StepID = ++nID, StepTypee = t };
                if (t != StepType.type.Rest)
                {
                    item.Limit.limitCurr = Text(set.Curr);
                }
                if (t == StepType.type.CC_DChg)
                {
                    item.Limit.cutoffVolt = Text(set.Volt);
                }
                else if (t != StepType.type.Rest)
                {
                    item.Limit.limitVolt = Text(set.Volt);
                }
                if (t == StepType.type.CCCV_Chg)
                {
                    item.Limit.cutoffCurr = Text(set.CutoffCurr);
                }
                if (set.Time > 0)
                {
                    item.Limit.limitTime = Text(set.Time);
                }
                item.Prt.recordTime = Text(set.RecordTime);
                step.ListStep.Add(item);
            }
            if (step.ListStep.Count == 0)
            {
                throw new ArgumentException("a test needs at least one step");
            }
            return step;
        }

        private static string Text(double d)
        {
            return d.ToString(CultureInfo.InvariantCulture);
        }

        public void Start(DateTime now)
        {
            Directory.CreateDirectory(_strDataDir);
            uint nTestID = _recorder.NextTestID(Chl);
            NdcPath = Path.Combine(_strDataDir, string.Format("{0}-{1}-{2}-{3}-{4}.ndc", Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, nTestID));
            _ndc = new NdcWriter(NdcPath, DevType.IsPlus(Chl.DevType), Chl.ListAux);
            _recorder.RecordStart(Chl, nTestID, _test, Step, NdcPath, now);

            Chl.TestID = nTestID;
            Chl.SeqID = 0;
            Chl.State = ChlRunState.Running;
            Chl.TotalTime = 0;
            Chl.TotalCCap = Chl.TotalDCap = Chl.TotalCEng = Chl.TotalDEng = 0;
            _nCycle = 1;
            _dChargeAh = 0;
            Chl.ReserveCycle = Chl.ReserveStep = 0;
            Chl.Lit = false;
            EnterStep(0);
            Chl.Volt = Ocv();
            Console.WriteLine("BtsServer: test {0} started on {1}-{2}-{3}-{4}, data file {5}",
                nTestID, Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, NdcPath);
        }

        private void EnterStep(int nStep)
        {
            _nStep = nStep;
            _bCv = false;
            StepItem item = Step.ListStep[nStep];
            Chl.Cycle = (uint)_nCycle;
            Chl.StepID = (uint)item.StepID;
            Chl.StepType = item.StepTypee;
            Chl.StepTime = 0;
            Chl.CCap = Chl.DCap = Chl.CEng = Chl.DEng = 0;
            if (Chl.ReserveStep == item.StepID && (Chl.ReserveCycle == 0 || Chl.ReserveCycle == _nCycle))
            {
                Chl.ReserveCycle = Chl.ReserveStep = 0;
                Pause();
            }
        }

        /// <summary>
        /// Holds the test where it is (a client's pause, or its reserved pause reached); false
        /// when it does not run.
        /// </summary>
        public bool Pause()
        {
            if (Chl.State != ChlRunState.Running)
            {
                return false;
            }
            Chl.State = ChlRunState.Paused;
            Chl.Curr = 0;
            Chl.Volt = Ocv();
            Console.WriteLine("BtsServer: test {0} on {1}-{2}-{3}-{4} paused at cycle {5} step {6}",
                Chl.TestID, Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, Chl.Cycle, Chl.StepID);
            return true;
        }

        /// <summary>
        /// A paused test goes on with the step it was paused in; false when it is not paused.
        /// </summary>
        public bool Continue()
        {
            if (Chl.State != ChlRunState.Paused)
            {
                return false;
            }
            Chl.State = ChlRunState.Running;
            Console.WriteLine("BtsServer: test {0} on {1}-{2}-{3}-{4} continued at cycle {5} step {6}",
                Chl.TestID, Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, Chl.Cycle, Chl.StepID);
            return true;
        }

        /// <summary>
        /// The test (running or paused) goes on at the start of the step of that number in the
        /// cycle it is in; false when the program has no such step.
        /// </summary>
        public bool Jump(int nStepID)
        {
            int nStep = Step.ListStep.FindIndex(p => p.StepID == nStepID);
            if (!Chl.HasTest || nStep < 0)
            {
                return false;
            }
            Chl.State = ChlRunState.Running;
            EnterStep(nStep);
            Console.WriteLine("BtsServer: test {0} on {1}-{2}-{3}-{4} jumped to step {5}",
                Chl.TestID, Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, Chl.StepID);
            return true;
        }

        private double Ocv()
        {
            double dSoc = Math.Max(0, Math.Min(1, _dChargeAh / Math.Max(1e-6, _test.CapacityAh)));
            return OcvEmpty + (OcvFull - OcvEmpty) * dSoc;
        }

        /// <summary>
        /// One second of the test.
        /// </summary>
        public void Tick(DateTime now)
        {
            if (Chl.State != ChlRunState.Running)
            {
                return;
            }
            StepSettings set = _test.Steps[_nStep];
            StepType.type t = Chl.StepType;
            double dOcv = Ocv();
            double dCurr;
            double dVolt;
            bool bEnd = false;
            if (t == StepType.type.Rest)
            {
                dCurr = 0;
                dVolt = dOcv;
            }
            else if (t == StepType.type.CC_DChg)
            {
                dCurr = -set.Curr;
                dVolt = dOcv + dCurr * InnerOhm;
                bEnd = dVolt <= set.Volt;
            }
            else
            {
                dCurr = set.Curr;
                dVolt = dOcv + dCurr * InnerOhm;
                if (t == StepType.type.CCCV_Chg && (_bCv || dVolt >= set.Volt))
                {
                    // Constant voltage: the current falls as the cell fills.
                    _bCv = true;
                    dVolt = set.Volt;
                    dCurr = Math.Max(0, Math.Min(set.Curr, (set.Volt - dOcv) / InnerOhm));
                    bEnd = dCurr <= set.CutoffCurr;
                }
                else
                {
                    bEnd = t == StepType.type.CC_Chg && dVolt >= set.Volt;
                }
            }

            double dAh = Math.Abs(dCurr) / 3600;
            double dWh = dAh * dVolt;
            _dChargeAh += dCurr / 3600;
            Chl.Curr = dCurr;
            Chl.Volt = dVolt;
            Chl.StepTime += 1;
            Chl.TotalTime += 1;
            if (dCurr > 0)
            {
                Chl.CCap += dAh;
                Chl.CEng += dWh;
                Chl.TotalCCap += dAh;
                Chl.TotalCEng += dWh;
            }
            else if (dCurr < 0)
            {
                Chl.DCap += dAh;
                Chl.DEng += dWh;
                Chl.TotalDCap += dAh;
                Chl.TotalDEng += dWh;
            }
            // The cell warms with the square of the current and cools towards 25 ℃.
            Chl.Temp += (dCurr * dCurr * InnerOhm) * 0.5 - (Chl.Temp - 25) * 0.01;
            foreach (AuxState aux in Chl.ListAux)
            {
                if (aux.Kind == DataFlag.type.Temp)
                {
                    aux.Value = Chl.Temp;
                }
                else if (aux.Kind == DataFlag.type.Volt)
                {
                    aux.Value = dVolt * 1e6;
                }
            }

            bEnd = bEnd || (set.Time > 0 && Chl.StepTime >= set.Time);
            if (bEnd || (set.RecordTime > 0 && (int)Chl.StepTime % set.RecordTime == 0))
            {
                _ndc.WriteData(Chl, now);
                Chl.SeqID = _ndc.SeqID;
                Chl.LastRecTime = now;
            }
            if (!bEnd)
            {
                return;
            }

            if (_nStep + 1 < Step.ListStep.Count)
            {
                EnterStep(_nStep + 1);
            }
            else if (_nCycle < _test.Cycles)
            {
                _nCycle++;
                EnterStep(0);
            }
            else
            {
                Finish(now);
            }
        }

        /// <summary>
        /// A paused test takes a new program (its settings' steps; bts63 records the change) and
        /// goes on, once continued, at the start of its step nStepID (0: the step of the number it
        /// is in, or the first); false when the test is not paused.
        /// </summary>
        public bool Modify(TestSettings test, int nStepID)
        {
            if (Chl.State != ChlRunState.Paused)
            {
                return false;
            }
            Step step = MakeStep(test);
            int nStep = step.ListStep.FindIndex(p => p.StepID == (nStepID > 0 ? nStepID : (int)Chl.StepID));
            Step = step;
            _test.Steps.Clear();
            _test.Steps.AddRange(test.Steps);
            _recorder.RecordModify(Chl, Chl.TestID, _test, step);
            EnterStep(Math.Max(0, nStep));
            Console.WriteLine("BtsServer: test {0} on {1}-{2}-{3}-{4} modified: {5} steps, at step {6}",
                Chl.TestID, Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, step.ListStep.Count, Chl.StepID);
            return true;
        }

        private void Finish(DateTime now)
        {
            Chl.State = ChlRunState.Finished;
            Chl.ReserveCycle = Chl.ReserveStep = 0;
            Chl.Alarm |= 1;
            Chl.Curr = 0;
            Chl.Volt = Ocv();
            uint nRecords = _ndc.SeqID;
            _ndc.WriteLog(NdcWriter.LogEnd, Chl, now);
            Close();
            _recorder.RecordEnd(Chl, Chl.TestID, nRecords, now);
            Console.WriteLine("BtsServer: test {0} on {1}-{2}-{3}-{4} finished, {5} records",
                Chl.TestID, Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, nRecords);
        }

        /// <summary>
        /// Stops the test where it is (a client's stop): the channel goes idle, the data file is
        /// closed and bts63 learns of the end.
        /// </summary>
        public void Stop(DateTime now)
        {
            Chl.State = ChlRunState.Idle;
            Chl.ReserveCycle = Chl.ReserveStep = 0;
            Chl.Curr = 0;
            Chl.Volt = Ocv();
            uint nRecords = _ndc == null ? Chl.SeqID : _ndc.SeqID;
            Close();
            _recorder.RecordEnd(Chl, Chl.TestID, nRecords, now);
            Console.WriteLine("BtsServer: test {0} on {1}-{2}-{3}-{4} stopped, {5} records",
                Chl.TestID, Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, nRecords);
        }

        public void Flush()
        {
            _ndc?.Flush();
        }

        public void Close()
        {
            _ndc?.Dispose();
            _ndc = null;
        }
    }
}
