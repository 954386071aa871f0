using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using BTSPLUS;
using Common;
using Network;
using Network.App;

namespace BtsServer
{
    /// <summary>
    /// The real-time data the stand-in pushes every second to each logged-in client: for a device
    /// of the binary families one packet per unit, in the generation of the device's family (or
    /// the settings' RtData); for a Plus device one CMD_NDC_RELIADE packet (TPacketRtData). The
    /// values are the channels' now, as their tests (TestRun) left them: work state WT_STOP before
    /// a test, WT_CHG while it runs, WT_FINISH after it; voltage V, current A, capacities Ah, step
    /// and test time s, temperature ℃, energies mWh (the binary packets carry whole numbers).
    /// </summary>
    public static class RtData
    {
        /// <summary>
        /// The generation a family's devices report in: BTS8000 and the later binary families 80,
        /// BTS3000V8 79, BTS4000V8 to SSPDDZ 76Ex, the older ones 76 (the generations with the
        /// charge and discharge capacities and energies).
        /// </summary>
        public static string DefaultKind(DevType.type devType)
        {
            if (devType >= DevType.type.BTS8000)
            {
                return "80";
            }
            if (devType == DevType.type.BTS3000V8)
            {
                return "79";
            }
            if (devType >= DevType.type.BTS4000V8)
            {
                return "76Ex";
            }
            return "76";
        }

        public static WorkType.type WorkTypeOf(ChlState chl)
        {
            if (chl.Lit && !chl.HasTest)
            {
                return WorkType.type.WT_LIGHT_EMIT;
            }
            switch (chl.State)
            {
                case ChlRunState.Running:
                    return WorkType.type.WT_CHG;
                case ChlRunState.Finished:
                    return WorkType.type.WT_FINISH;
                case ChlRunState.Paused:
                    return WorkType.type.WT_PAUSE;
                default:
                    return WorkType.type.WT_STOP;
            }
        }

        /// <summary>
        /// The packets of one device's real-time data now.
        /// </summary>
        public static List<BTSCS.Packet> Make(DevState dev)
        {
            List<BTSCS.Packet> list = new List<BTSCS.Packet>();
            if (DevType.IsPlus(dev.DevType))
            {
                list.Add(MakePlus(dev));
                return list;
            }
            string strKind = string.IsNullOrEmpty(dev.RtData) ? DefaultKind(dev.DevType) : dev.RtData;
            foreach (byte btUnit in dev.Units)
            {
                List<ChlState> listChl = dev.ListChl.Where(p => p.UnitID == btUnit).ToList();
                BTSCS.Packet packet;
                switch (strKind)
                {
                    case "70":
                        packet = Fill(new PacketRtData70(), listChl, Fill70);
                        break;
                    case "70Ex":
                        packet = Fill(new PacketRtData70Ex(), listChl, Fill70);
                        break;
                    case "76":
                        packet = Fill(new PacketRtData76(), listChl, Fill76);
                        break;
                    case "76Ex":
                        packet = Fill(new PacketRtData76Ex(), listChl, Fill76);
                        break;
                    case "79":
                        packet = Fill(new PacketRtData79(), listChl, Fill79);
                        break;
                    case "80":
                        packet = Fill(new PacketRtData80(), listChl, (r, c, a) =>
                        {
                            Fill79(r, c, a);
                            r.DfCurrSeqID = c.SeqID;
                        });
                        break;
                    default:
                        throw new ArgumentException(string.Format("{0}-{1}: no real-time data kind {2}", dev.DevType, dev.DevID, strKind));
                }
                packet.DevType = (byte)dev.DevType;
                packet.DevID = dev.DevID;
                packet.UnitID = btUnit;
                list.Add(packet);
            }
            return list;
        }

        /// <summary>
        /// One record per channel, then one per aux channel (AuxChlID its number, DataFlag its kind).
        /// </summary>
        private static PacketRtData<T> Fill<T>(PacketRtData<T> packet, List<ChlState> listChl, Action<T, ChlState, AuxState> fill)
            where T : RtDataBase, new()
        {
            foreach (ChlState chl in listChl)
            {
                T r = new T();
                Base(r, chl, null);
                fill(r, chl, null);
                packet.ListRtData.Add(r);
                foreach (AuxState aux in chl.ListAux)
                {
                    T ra = new T();
                    Base(ra, chl, aux);
                    fill(ra, chl, aux);
                    packet.ListRtData.Add(ra);
                }
            }
            return packet;
        }

        private static void Base(RtDataBase r, ChlState chl, AuxState aux)
        {
            r.ChlID = (ushort)chl.ChlID;
            r.AuxChlID = (ushort)(aux == null ? 0 : aux.AuxID);
            r.DataFlag = (byte)(aux == null ? 0 : (int)aux.Kind);
            r.Cycle = chl.RtCycle;
            r.StepID = (ushort)chl.StepID;
            r.StepType = (byte)chl.StepType;
            r.WorkType = (byte)WorkTypeOf(chl);
            r.TestTime = (uint)chl.StepTime;
            r.Volt = (float)(aux != null && aux.Kind == DataFlag.type.Volt ? aux.Value / 1e6 : chl.Volt);
            r.Curr = (float)chl.Curr;
            r.Temp = (short)Math.Round(aux != null && aux.Kind == DataFlag.type.Temp ? aux.Value : chl.Temp);
        }

        private static void Fill70(PacketRtData70.RtData r, ChlState chl, AuxState aux)
        {
            r.Cap = (float)chl.Cap;
        }

        private static void Fill76(PacketRtData76.RtData r, ChlState chl, AuxState aux)
        {
            r.CCap = (float)chl.CCap;
            r.DCap = (float)chl.DCap;
            r.CEng = (uint)Math.Round(chl.CEng * 1000);
            r.DEng = (uint)Math.Round(chl.DEng * 1000);
        }

        private static void Fill79(PacketRtData79.RtData r, ChlState chl, AuxState aux)
        {
            Fill76(r, chl, aux);
            r.TestID = chl.TestID;
            r.SeqID = chl.SeqID;
            r.TotalTime = (uint)chl.TotalTime;
        }

        /// <summary>
        /// A Plus device's real-time data: values in the Plus units (mV, µA, mAh, µWh, ms).
        /// </summary>
        private static BTSCS.Packet MakePlus(DevState dev)
        {
            TPacketRtData.Builder builder = TPacketRtData.CreateBuilder();
            foreach (ChlState chl in dev.ListChl)
            {
                TProtoMainRt.Builder main = TProtoMainRt.CreateBuilder()
                    .SetCycleNo(chl.RtCycle)
                    .AddStepNo(chl.StepID)
                    .SetStepType((TStepType)(int)chl.StepType)
                    .SetChStatus((TChStatus)(int)WorkTypeOf(chl))
                    .SetStepRunTime((ulong)(chl.StepTime * 1000))
                    .SetVoltage((float)(chl.Volt * 1000))
                    .SetCurrent((float)(chl.Curr * 1e6))
                    .SetChgCap(chl.CCap * 1000)
                    .SetDchgCap(chl.DCap * 1000)
                    .SetChgEnergy(chl.CEng * 1e6)
                    .SetDchgEEnergy(chl.DEng * 1e6)
                    .SetCurRange(10)
                    .SetTotolRunTime((ulong)(chl.TotalTime * 1000))
                    .SetTestID(chl.TestID)
                    .SetTotalCap((chl.TotalCCap + chl.TotalDCap) * 1000)
                    .SetTotalEng((chl.TotalCEng + chl.TotalDEng) * 1e6)
                    .SetVoiceLightState(chl.Alarm);
                builder.AddRtData(TProtoOneRt.CreateBuilder().SetChNo(Handlers.PlusChNo(chl)).SetMainRt(main));
            }
            return new PacketPlus((ushort)NDCPlusApp.CommandConstPlus.CMD_NDC_RELIADE, builder.Build())
            {
                DevType = (byte)dev.DevType,
                DevID = dev.DevID,
            };
        }
    }
}
