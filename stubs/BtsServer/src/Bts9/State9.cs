using System;
using System.Collections.Generic;
using System.Linq;
using BTS9;
using Common;
using Network;

namespace BtsServer.Bts9
{
    /// <summary>
    /// A device of the settings as the 9.x mode serves it: one lower machine (its NUID) with the
    /// device's units and channels, the step program being sent to it in pieces, and its aux maps.
    /// </summary>
    public class Dev9
    {
        public DevState Dev { get; set; }

        public uint Nuid { get; set; }

        public List<Chl9> ListChl { get; } = new List<Chl9>();

        /// <summary>
        /// The pieces of the step program being sent (PacketSetStep, numbered from 1), and their count.
        /// </summary>
        public SortedDictionary<uint, byte[]> StepPieces { get; } = new SortedDictionary<uint, byte[]>();

        public ushort StepPieceCount { get; set; }

        public List<AuxChlMap> ListAuxMap { get; } = new List<AuxChlMap>();

        /// <summary>
        /// The whole step program once every piece is there; null before.
        /// </summary>
        public byte[] StepProgram
        {
            get
            {
                if (StepPieceCount == 0 || StepPieces.Count != StepPieceCount || StepPieces.Keys.Last() != StepPieceCount)
                {
                    return null;
                }
                return StepPieces.Values.SelectMany(p => p).ToArray();
            }
        }

        public void ClearStep()
        {
            StepPieces.Clear();
            StepPieceCount = 0;
        }

        public Chl9 LookForChl(PackHeadChl head)
        {
            return ListChl.FirstOrDefault(p => p.Chl.UnitID == head.UnitID && p.Chl.RealChlID == head.ChlID);
        }
    }

    /// <summary>
    /// A channel as the 9.x mode serves it: its work state (a WorkType number, as the real-time
    /// data reports it), whether it is disabled, and its test: number, program (njob middle code and
    /// the Step9 it holds), step now and record count. The values shown are those of the ChlState it
    /// shares with the BTSCS side.
    /// </summary>
    public class Chl9
    {
        public ChlState Chl { get; set; }

        public uint Nuid { get; set; }

        public WorkType.type WorkType { get; set; } = Common.WorkType.type.WT_STOP;

        public bool Disabled { get; set; }

        public uint PrtCode { get; set; }

        public Step9 Step { get; set; }

        public int StepIndex { get; set; }

        public uint Records { get; set; }

        /// <summary>
        /// A moved test's source (PacketSetChlTestInfoSrc) and image pieces, until the move's continue.
        /// </summary>
        public PacketSetChlTestInfoSrc MoveSrc { get; set; }

        public List<byte> MoveImage { get; } = new List<byte>();

        public bool HasTest
        {
            get { return WorkType == Common.WorkType.type.WT_CHG || WorkType == Common.WorkType.type.WT_PAUSE; }
        }
    }

    /// <summary>
    /// What the 9.x mode serves: the settings' devices (each one lower machine, NUID 0x90000000 +
    /// device type * 0x10000 + device id; device id the settings' Id, a repeated Id left out) over the
    /// ServerState's channels, their tests, recorded in bts902, and the temperature chambers of the
    /// settings. A test runs each step of its program for StepSeconds seconds (the stand-in does not
    /// read the steps' bytes, the devices' own code) at rest, then ends. All access goes under the
    /// ServerState's Lock.
    /// </summary>
    public class State9
    {
        /// <summary>
        /// Seconds each step of a 9.x test runs.
        /// </summary>
        public const int StepSeconds = 10;

        public ServerState State { get; }

        public Recorder9 Recorder { get; }

        public List<Dev9> ListDev { get; } = new List<Dev9>();

        public List<TempBoxCtrl9> ListTempBoxCtrl { get; } = new List<TempBoxCtrl9>();

        public object Lock
        {
            get { return State.Lock; }
        }

        public State9(ServerState state)
        {
            State = state;
            Recorder = new Recorder9(state.Settings.Database9);
            foreach (DevState dev in state.ListDev)
            {
                if (ListDev.Any(p => p.Dev.DevID == dev.DevID))
                {
                    Console.Error.WriteLine("BtsServer: 9.x mode: device id {0} of {1} repeats, left out", dev.DevID, dev.DevType);
                    continue;
                }
                Dev9 dev9 = new Dev9 { Dev = dev, Nuid = 0x90000000u | ((uint)(byte)dev.DevType << 16) | dev.DevID };
                foreach (ChlState chl in dev.ListChl)
                {
                    dev9.ListChl.Add(new Chl9 { Chl = chl, Nuid = dev9.Nuid });
                }
                ListDev.Add(dev9);
            }
            foreach (TempBoxSettings set in state.Settings.TempBoxes9)
            {
                ListTempBoxCtrl.Add(new TempBoxCtrl9(set));
            }
        }

        public Dev9 LookForDev(uint nNuid)
        {
            return ListDev.FirstOrDefault(p => p.Nuid == nNuid);
        }

        public Dev9 LookForDevByID(uint nDevID)
        {
            return ListDev.FirstOrDefault(p => p.Dev.DevID == nDevID);
        }

        /// <summary>
        /// The channels the packet's head names on its lower machine; null when the lower machine or
        /// one of the channels is unknown, or the head names none.
        /// </summary>
        public List<Chl9> LookForChls(BTS9.Packet packet)
        {
            Dev9 dev = LookForDev(packet.NUID);
            if (dev == null || packet.ListChl.Count == 0)
            {
                return null;
            }
            List<Chl9> list = packet.ListChl.Select(dev.LookForChl).ToList();
            return list.Contains(null) ? null : list;
        }

        public Chl9 LookForChl(uint nNuid, int nRealChlID)
        {
            Dev9 dev = LookForDev(nNuid);
            return dev?.ListChl.FirstOrDefault(p => p.Chl.RealChlID == nRealChlID);
        }

        /// <summary>
        /// The program of njob middle code (NjobFile.WriteMidCodeData: test information, start step,
        /// step count, each step's length and bytes); null when it does not read.
        /// </summary>
        public static Step9 ReadProgram(byte[] data)
        {
            try
            {
                TestInfoTS info = new TestInfoTS();
                int nPos = info.Decode(data, 0);
                uint nStartStepID = 0, nCount = 0;
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStartStepID, false);
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nCount, false);
                Step9 step = new Step9
                {
                    TestName = info.StepName,
                    StepName = info.StepFileName,
                    Creator = info.Creator,
                    SN = info.Sn,
                    BatteryStyle = info.BatteryType,
                    StartStepID = nStartStepID,
                };
                for (uint i = 0; i < nCount; i++)
                {
                    uint nLen = 0;
                    nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nLen, false);
                    if (nLen == 0 || nLen > data.Length - nPos)
                    {
                        return null;
                    }
                    byte[] buf = new byte[nLen];
                    nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref buf);
                    step.ListStep.Add(buf);
                }
                return nPos == data.Length && step.ListStep.Count > 0 && nStartStepID >= 1 && nStartStepID <= nCount ? step : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Starts a test of the program on the channel (which has none and is not disabled): a new
        /// test number, recorded in bts902.
        /// </summary>
        public void StartTest(Chl9 chl, byte[] program, Step9 step, byte[] testInfo, string strBarcode, DateTime now)
        {
            uint nTestID = Recorder.NextTestID(chl.Nuid, chl.Chl.RealChlID);
            Recorder.RecordStart(chl, nTestID, now, program, testInfo, step, strBarcode);
            chl.Step = step;
            chl.Records = 0;
            chl.PrtCode = 0;
            chl.WorkType = WorkType.type.WT_CHG;
            ChlState c = chl.Chl;
            c.TestID = nTestID;
            c.State = ChlRunState.Running;
            c.Cycle = 1;
            c.TotalTime = 0;
            c.Curr = 0;
            c.CCap = c.DCap = c.CEng = c.DEng = 0;
            c.TotalCCap = c.TotalDCap = c.TotalCEng = c.TotalDEng = 0;
            if (c.Volt <= 0)
            {
                c.Volt = 3.7;
            }
            EnterStep(chl, (int)step.StartStepID - 1);
            Console.WriteLine("BtsServer: 9.x test {0} started on {1:X8}-{2}-{3} ({4} steps)", nTestID, chl.Nuid, c.UnitID, c.RealChlID, step.ListStep.Count);
        }

        private static void EnterStep(Chl9 chl, int nIndex)
        {
            chl.StepIndex = nIndex;
            chl.Chl.StepID = (uint)(nIndex + 1);
            chl.Chl.StepType = StepType.type.Rest;
            chl.Chl.StepTime = 0;
        }

        /// <summary>
        /// Jumps the channel's test to a step (from 1); false when there is no such step.
        /// </summary>
        public bool Jump(Chl9 chl, int nStepID)
        {
            if (!chl.HasTest || nStepID < 1 || nStepID > chl.Step.ListStep.Count)
            {
                return false;
            }
            EnterStep(chl, nStepID - 1);
            return true;
        }

        /// <summary>
        /// Ends the channel's test: stopped (WT_STOP) or run to its end (WT_FINISH).
        /// </summary>
        public void EndTest(Chl9 chl, WorkType.type end, DateTime now)
        {
            chl.WorkType = end;
            chl.Chl.State = end == WorkType.type.WT_FINISH ? ChlRunState.Finished : ChlRunState.Idle;
            chl.Chl.Curr = 0;
            Recorder.RecordEnd(chl.Nuid, chl.Chl.RealChlID, chl.Chl.TestID, chl.Records, now);
            Console.WriteLine("BtsServer: 9.x test {0} on {1:X8}-{2}-{3} {4}, {5} records", chl.Chl.TestID, chl.Nuid, chl.Chl.UnitID,
                chl.Chl.RealChlID, end == WorkType.type.WT_FINISH ? "finished" : "stopped", chl.Records);
        }

        /// <summary>
        /// One second on: running tests advance a step every StepSeconds and end after the last;
        /// the chambers' areas move towards their set values.
        /// </summary>
        public void Tick()
        {
            lock (Lock)
            {
                DateTime now = DateTime.Now;
                foreach (Chl9 chl in ListDev.SelectMany(p => p.ListChl).Where(p => p.WorkType == WorkType.type.WT_CHG))
                {
                    try
                    {
                        chl.Chl.StepTime += 1;
                        chl.Chl.TotalTime += 1;
                        chl.Records++;
                        if (chl.Chl.StepTime < StepSeconds)
                        {
                            continue;
                        }
                        if (chl.StepIndex + 1 < chl.Step.ListStep.Count)
                        {
                            EnterStep(chl, chl.StepIndex + 1);
                        }
                        else
                        {
                            EndTest(chl, WorkType.type.WT_FINISH, now);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("BtsServer: 9.x test {0}: {1}", chl.Chl.TestID, ex.Message);
                    }
                }
                foreach (TempBoxCtrl9 ctrl in ListTempBoxCtrl)
                {
                    ctrl.Tick();
                }
            }
        }

        /// <summary>
        /// The real-time data of a lower machine: an item per channel, then one per aux channel.
        /// </summary>
        public PacketRTData MakeRtData(Dev9 dev)
        {
            PacketRTData packet = new PacketRTData { NUID = dev.Nuid };
            foreach (Chl9 chl in dev.ListChl)
            {
                ChlState c = chl.Chl;
                PackRtDataItem item = new PackRtDataItem
                {
                    DevNuid = dev.Nuid,
                    UnitID = c.UnitID,
                    ChlID = (ushort)c.RealChlID,
                    TestID = c.TestID,
                    StepID = c.StepID,
                    // Counted from BTS_REC_REST (BTS.ChangeStepType): 0, rest, the one step the 9.x tests run.
                    StepType = 0,
                    WorkStatus = (byte)chl.WorkType,
                    CycleCount = c.Cycle,
                    StepTime = (uint)c.StepTime,
                    PrtCode = chl.PrtCode,
                    CurrStepRange = 10f,
                    Volt = (float)c.Volt,
                    Curr = (float)c.Curr,
                    Cap = (float)c.Cap,
                };
                packet.ListRt.Add(item);
                foreach (AuxState aux in c.ListAux)
                {
                    packet.ListRt.Add(new PackRtDataItem
                    {
                        DevNuid = dev.Nuid,
                        UnitID = c.UnitID,
                        ChlID = (ushort)c.RealChlID,
                        AuxID = (ushort)aux.AuxID,
                        TestID = c.TestID,
                        Volt = (float)aux.Value,
                    });
                }
            }
            return packet;
        }
    }
}
