using System.Collections.Generic;
using System.Linq;
using BTSCS;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;
using Network;
using Network.App;

namespace BtsServer
{
    /// <summary>
    /// The device information of the newer binary families (FCT and later, BTS9000 among them):
    /// the client asks it with the Plus device-information poll (UpdateDevice83) instead of the
    /// channel map and sub-device requests, and reads the answer's DeviceInfo83 (Client.Device83.cs
    /// OnRespGetDevInfo83): the boards (8 real channels to a board, numbered from 1), the channel
    /// map (main channels, then their aux channels), the parallel groups and the chamber and
    /// external-device maps. A Plus device's poll is answered as before (Answers.cs).
    /// </summary>
    public partial class Handlers
    {
        /// <summary>
        /// A channel board's type in DeviceInfo83: neither of the kinds the client treats apart
        /// (XwjType: NoXwj, XwjType16Aux, XwjCailTool).
        /// </summary>
        private const uint XwjBoard83 = 3;

        private void RegisterDevice83()
        {
            // Takes over the poll RegisterAnswers registered; a Plus device goes on to its answer.
            Register(PacketDefine.CMD_PLUS_EX, (ushort)NDCPlusApp.CommandConstPlus.CMD_POLL_DEVICE_INFO, OnGetDevInfo83);
        }

        private void OnGetDevInfo83(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            if (dev == null || !DevType.Is4SNormal(dev.DevType))
            {
                OnGetDevInfoPlus(session, request, frame);
                return;
            }
            DevInfo83.Builder info = DevInfo83.CreateBuilder()
                .SetGuidNo(ByteString.CopyFrom(Guid(dev, 0)))
                .SetSoftVersion(ByteString.CopyFromUtf8(dev.ZwjVer))
                .AddZwjFunc(1);
            lock (State.Lock)
            {
                // The boards: board n carries real channels (n - 1) * 8 to n * 8 - 1, one bit each.
                foreach (IGrouping<int, ChlState> board in dev.ListChl.GroupBy(p => p.RealChlID / 8 + 1).OrderBy(p => p.Key))
                {
                    byte btUnit = board.First().UnitID;
                    uint uiMask = 0;
                    foreach (ChlState chl in board)
                    {
                        uiMask |= 1u << (chl.RealChlID % 8);
                    }
                    info.AddXwjInfo(TProtoXwjInfo83.CreateBuilder()
                        .SetXwjNo((uint)board.Key)
                        .SetChlType(XwjBoard83)
                        .SetXwjChannel(uiMask)
                        .SetGuidNo(ByteString.CopyFrom(Guid(dev, btUnit)))
                        .SetGuidTime(ByteString.CopyFromUtf8("2024-01-01 00:00:00"))
                        .SetSoftVersion(ByteString.CopyFromUtf8(dev.XwjVer(btUnit)))
                        .SetChgRange(CurrRangeA)
                        .SetDChgRange(CurrRangeA)
                        .AddCurrRange(CurrRangeA / 10).AddCurrRange(CurrRangeA)
                        .SetVolRange(VoltRangeMv));
                }
                foreach (ChlState chl in dev.ListChl)
                {
                    info.AddChlMap(TProtoChlMap83.CreateBuilder().SetUnitID(chl.UnitID).SetChlID((uint)chl.ChlID)
                        .SetRealChlID((uint)chl.RealChlID).SetAuxID(0).SetChlType((uint)ChlType.type.CHLTYPE_XWJ));
                    foreach (AuxState aux in chl.ListAux)
                    {
                        info.AddChlMap(TProtoChlMap83.CreateBuilder().SetUnitID(chl.UnitID).SetChlID((uint)chl.ChlID)
                            .SetRealChlID((uint)chl.RealChlID).SetAuxID((uint)aux.AuxID).SetChlType((uint)ChlType.type.AuxChlTypeVt));
                    }
                }
                for (int i = 0; i < dev.ListParal.Count; i++)
                {
                    foreach (ChlState chl in dev.ListParal[i])
                    {
                        info.AddParalInfo(TProtoParalInfo83.CreateBuilder().SetParalID((uint)i + 1).SetUnitID(chl.UnitID).SetChlID((uint)chl.ChlID));
                    }
                }
                // Chambers under their kind 0 (the device's temperature map), the other kinds under theirs.
                foreach (TempBoxMapItem item in OtherDevMaps(dev))
                {
                    info.AddTempBox(TProtoTempBox83.CreateBuilder()
                        .SetTempBoxType((uint)item.OtherDevType)
                        .SetUnitID((uint)item.UnitID).SetChlID((uint)item.ChlID)
                        .SetTempBoxID((uint)item.ThermostatID).SetFloorID((uint)item.FloorID));
                }
            }
            TRespGetDeviceInfo proto = TRespGetDeviceInfo.CreateBuilder()
                .SetVersion(dev.Version)
                .SetIP(ByteString.CopyFromUtf8("127.0.0.1"))
                .SetRemark(dev.Remark ?? string.Format("stand-in {0}-{1}", dev.DevType, dev.DevID))
                .SetDeviceInfo83(info)
                .Build();
            SendPlus(session, new PacketPlusResp((ushort)NDCPlusApp.CommandConstPlus.NORESP_DEV_MODEL_INFO, proto)
            {
                DevType = req.DevType,
                DevID = req.DevID,
            });
        }
    }
}
