using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BTSCS;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;
using Network;
using Network.App;

namespace BtsServer
{
    /// <summary>
    /// The answers to what the client asks at and after login (Client.LoginDevList.cs: login, server version,
    /// device lists, then for each device select, channel map, sub-devices and their channel info,
    /// temperature map, IP, device info, channel view, paral, serial numbers and version info),
    /// heartbeat and FLUSH_DF, and the Plus device list and device information. Each request is read
    /// with its own packet class and answered with the answer's class, from the ServerState; a
    /// request for a device the settings do not have is answered with RESULT_FAILED.
    /// </summary>
    public partial class Handlers
    {
        /// <summary>
        /// The current range (A) and voltage range (mV) each channel reports.
        /// </summary>
        private const float CurrRangeA = 10f;
        private const uint VoltRangeMv = 5000;

        private void RegisterAnswers()
        {
            Register(PacketDefine.CMD_CONNECT, OnLogin);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_DEVLIST_REQUEST, OnGetDevList);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SELECT_DEV_REQUEST, OnSelectDev);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_VIR_DEVLIST_REQUEST, OnGetVirDevList);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_CHLMAP_REQUEST, OnGetChlMap);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_DEVID_REQUEST, OnGetSubDevList);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_CHLINFO_REQUEST, OnGetChlInfo);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_PARAL_REQUEST, OnGetParal);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_CHLVIEW_REQUEST, OnGetChlView);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_ZWJIP_REQUEST, OnGetIP);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_ZWJ_SN_EX_REQUEST, OnGetZwjSnEx);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_XWJSN_REQUEST, OnGetXwjSn);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SAVE_DEV_VERSION_REQUEST, OnGetVersionInfo);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_TEMP_CONFIG_REQUEST, OnGetTempMap);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.GET_DEV_INFO_REQUEST, OnGetDevInfo);
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.FLUSH_DF_REQUEST, OnFlushDf);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)PacketType.PacketTypePlus.GET_DEVICE_LIST, OnGetDevListPlus);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)NDCPlusApp.CommandConstPlus.CMD_POLL_DEVICE_INFO, OnGetDevInfoPlus);
        }

        /// <summary>
        /// Reads the request with its own packet class (a request the class cannot read fails).
        /// </summary>
        private static T Read<T>(byte[] frame) where T : BTSCS.Packet, new()
        {
            T packet = new T();
            if (packet.Decode(frame) < 0)
            {
                throw new ArgumentException(typeof(T).Name + ": undecodable request");
            }
            return packet;
        }

        /// <summary>
        /// The answer goes to the device (and unit) the request names.
        /// </summary>
        private static T To<T>(T resp, BTSCS.Packet request, byte btResult = PacketDefine.RESULT_NO_ERR) where T : BTSCS.Packet
        {
            resp.DevType = request.DevType;
            resp.DevID = request.DevID;
            resp.UnitID = request.UnitID;
            resp.Result = btResult;
            return resp;
        }

        private DevState Dev(BTSCS.Packet request)
        {
            return State.LookForDev(request.DevType, request.DevID);
        }

        private static byte[] Text(string str, int nLen)
        {
            byte[] buf = new byte[nLen];
            byte[] text = Encoding.UTF8.GetBytes(str ?? string.Empty);
            Array.Copy(text, buf, Math.Min(text.Length, nLen - 1));
            return buf;
        }

        /// <summary>
        /// Login (CMD_CONNECT): the answer under the device the login was queued under (the
        /// request's head), then the server version pushed unasked (the client asks for nothing
        /// more until it has it).
        /// </summary>
        private void OnLogin(Session session, RequestFrame request, byte[] frame)
        {
            PacketConnect login = Read<PacketConnect>(frame);
            Console.WriteLine("BtsServer: {0} logs in (client type {1}, version 0x{2:X4})", session.Peer, login.ClientType, login.Version);
            session.Send(To(new PacketConnectResp(), login));
            PacketGetSvrVer ver = new PacketGetSvrVer
            {
                Version = (ushort)(Common.Version.ServerVersion)Enum.Parse(typeof(Common.Version.ServerVersion), State.Settings.ServerVersion, true),
                SvrVer = Text(State.Settings.ServerVersionText, PacketGetSvrVer.SVR_VER_LEN),
            };
            session.Send(ver);
            session.IsLogined = true;
            // The client asks for the device lists of the Bts4, Bts8, Bts16 and Bts30 families only;
            // a binary device of another family (PELVITO, the export's) is announced by its status.
            lock (State.Lock)
            {
                foreach (DevState dev in State.ListDev.Where(p => !ListedFamilies.Contains(p.DevType) && !DevType.IsPlus(p.DevType)))
                {
                    session.Send(new PacketUpdateDevStatusResp { DevType = (byte)dev.DevType, DevID = dev.DevID, Version = dev.Version, Status = dev.Status });
                }
            }
        }

        private static readonly DevType.type[] ListedFamilies = { DevType.type.Bts4, DevType.type.Bts8, DevType.type.Bts16, DevType.type.Bts30 };

        private void OnGetDevList(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetDevList612 req = Read<PacketGetDevList612>(frame);
            PacketGetDevList612Resp resp = To(new PacketGetDevList612Resp(), req);
            lock (State.Lock)
            {
                foreach (DevState dev in State.LookForDevs(req.DevType))
                {
                    resp.ListDevInfo.Add(new PacketGetDevList612Resp.DevInfo { DevID = dev.DevID, Version = dev.Version, Status = dev.Status });
                }
            }
            session.Send(resp);
        }

        private void OnSelectDev(Session session, RequestFrame request, byte[] frame)
        {
            PacketSelectDevID req = Read<PacketSelectDevID>(frame);
            DevState dev = Dev(req);
            session.Send(To(new PacketSelectDevIDResp { DeviceID = req.DeviceID }, req, dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR));
        }

        /// <summary>
        /// The stand-in has no combined (超级映射) devices.
        /// </summary>
        private void OnGetVirDevList(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetAllCombDev req = Read<PacketGetAllCombDev>(frame);
            session.Send(To(new PacketGetAllCombDevResp(), req));
        }

        /// <summary>
        /// The device's channels, each main channel before its aux channels.
        /// </summary>
        private void OnGetChlMap(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetMap612 req = Read<PacketGetMap612>(frame);
            DevState dev = Dev(req);
            PacketGetMap612Resp resp = To(new PacketGetMap612Resp(), req, dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR);
            if (dev != null)
            {
                lock (State.Lock)
                {
                    foreach (ChlState chl in dev.ListChl)
                    {
                        resp.ListChlMap.Add(new PacketGetMap612Resp.ChlMap
                        {
                            SubDevID = chl.UnitID,
                            MainChlMap = (ushort)chl.ChlID,
                            AuxChlMap = 0,
                            RealChlID = (ushort)chl.RealChlID,
                            ChlType = (byte)ChlType.type.CHLTYPE_XWJ,
                        });
                        foreach (AuxState aux in chl.ListAux)
                        {
                            resp.ListChlMap.Add(new PacketGetMap612Resp.ChlMap
                            {
                                SubDevID = chl.UnitID,
                                MainChlMap = (ushort)chl.ChlID,
                                AuxChlMap = (ushort)aux.AuxID,
                                RealChlID = (ushort)chl.RealChlID,
                                ChlType = (byte)ChlType.type.AuxChlTypeVt,
                            });
                        }
                    }
                }
            }
            session.Send(resp);
        }

        private void OnGetSubDevList(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetSubDevList req = Read<PacketGetSubDevList>(frame);
            DevState dev = Dev(req);
            PacketGetSubDevListResp resp = To(new PacketGetSubDevListResp(), req, dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR);
            if (dev != null)
            {
                resp.ListSubDevs = dev.Units.ToList();
            }
            session.Send(resp);
        }

        /// <summary>
        /// The ranges of the channels of one unit.
        /// </summary>
        private void OnGetChlInfo(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetChlInfo70 req = Read<PacketGetChlInfo70>(frame);
            DevState dev = Dev(req);
            PacketGetChlInfo70Resp resp = To(new PacketGetChlInfo70Resp(), req, dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR);
            if (dev != null)
            {
                foreach (ChlState chl in dev.ListChl.Where(p => p.UnitID == req.SubDevID))
                {
                    resp.ListChlInfo.Add(new PacketGetChlInfo70Resp.ChlInfo
                    {
                        SubDevID = chl.UnitID,
                        ChlID = (ushort)chl.ChlID,
                        ChgRange = CurrRangeA,
                        DChgRange = CurrRangeA,
                        VoltRange = VoltRangeMv,
                        CurrStepRange = new List<float> { CurrRangeA / 10, CurrRangeA },
                    });
                }
            }
            session.Send(resp);
        }

        /// <summary>
        /// The device's parallel groups (DevState.ListParal), each group's channels under one
        /// InsetTime (its number), the main channel first.
        /// </summary>
        private void OnGetParal(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetParal req = Read<PacketGetParal>(frame);
            DevState dev = Dev(req);
            PacketGetParalResp resp = To(new PacketGetParalResp(), req, dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR);
            if (dev != null)
            {
                lock (State.Lock)
                {
                    for (int i = 0; i < dev.ListParal.Count; i++)
                    {
                        resp.ListParalChl.AddRange(dev.ListParal[i].Select(p => new PacketGetParalResp.ParalUnitChl { UnitID = p.UnitID, ChlID = (byte)p.ChlID, InsetTime = (uint)i + 1 }));
                    }
                }
            }
            session.Send(resp);
        }

        /// <summary>
        /// The type of each real channel of the device, indexed by its real channel number (an
        /// index no channel has is ChlType_NowChl).
        /// </summary>
        private void OnGetChlView(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetChlView req = Read<PacketGetChlView>(frame);
            DevState dev = Dev(req);
            PacketGetChlViewResp resp = To(new PacketGetChlViewResp(), req, dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR);
            if (dev != null && dev.ListChl.Count > 0)
            {
                byte[] view = new byte[dev.ListChl.Max(p => p.RealChlID) + 1];
                foreach (ChlState chl in dev.ListChl)
                {
                    view[chl.RealChlID] = (byte)ChlType.type.CHLTYPE_XWJ;
                }
                resp.ChlView = view;
            }
            session.Send(resp);
        }

        /// <summary>
        /// The lower machine's address: the stand-in's own (127.0.0.1, first byte lowest).
        /// </summary>
        private void OnGetIP(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetIP req = Read<PacketGetIP>(frame);
            DevState dev = Dev(req);
            PacketGetIPResp resp = To(new PacketGetIPResp(), req, dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR);
            if (dev != null)
            {
                resp.ListIP.Add(new PacketGetIPResp.IPInfo { Ip1 = 127u | (1u << 24) });
            }
            session.Send(resp);
        }

        /// <summary>
        /// A device's serial number: "SIM-" with its type and number.
        /// </summary>
        private static string Sn(DevState dev)
        {
            return string.Format("SIM-{0}-{1}", dev.DevType, dev.DevID);
        }

        /// <summary>
        /// A device's (or unit's) GUID: its type, number and unit in the first bytes.
        /// </summary>
        private static byte[] Guid(DevState dev, byte btUnit)
        {
            byte[] guid = new byte[SnInfo.GUID_LEN];
            guid[0] = (byte)dev.DevType;
            guid[1] = (byte)dev.DevID;
            guid[2] = (byte)(dev.DevID >> 8);
            guid[3] = btUnit;
            return guid;
        }

        private static SystemTime Time(DateTime dt)
        {
            return new SystemTime
            {
                wYear = (ushort)dt.Year,
                wMonth = (ushort)dt.Month,
                wDay = (ushort)dt.Day,
                wDayOfWeek = (ushort)dt.DayOfWeek,
                wHour = (ushort)dt.Hour,
                wMinute = (ushort)dt.Minute,
                wSecond = (ushort)dt.Second,
            };
        }

        private void OnGetZwjSnEx(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetZwjSnEx req = Read<PacketGetZwjSnEx>(frame);
            DevState dev = Dev(req);
            PacketGetZwjSnExResp resp = To(new PacketGetZwjSnExResp { TestID = req.TestID, ChlID = req.ChlID }, req,
                dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR);
            if (dev != null)
            {
                DateTime made = new DateTime(2024, 1, 1);
                resp.ZwjSn.Guid = Guid(dev, 0);
                resp.ZwjSn.GuidTime = Time(made);
                resp.ZwjSn.SN = Text(Sn(dev), SnInfo.SN_LEN);
                resp.ZwjSn.ProductionTime = Time(made);
                resp.ZwjSn.CnpTime = Time(made);
            }
            session.Send(resp);
        }

        /// <summary>
        /// The sub machines' serial numbers: one sub machine (XwjID from 0) per unit.
        /// </summary>
        private void OnGetXwjSn(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetXwjSn req = Read<PacketGetXwjSn>(frame);
            DevState dev = Dev(req);
            PacketGetXwjSnResp resp = To(new PacketGetXwjSnResp { TestID = req.TestID, ChlID = req.ChlID }, req,
                dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR);
            if (dev != null)
            {
                DateTime made = new DateTime(2024, 1, 1);
                foreach (byte btUnit in dev.Units)
                {
                    resp.ListXwjSn.Add(new PacketGetXwjSnResp.XwjSnInfo
                    {
                        XwjID = (byte)(btUnit - 1),
                        Guid = Guid(dev, btUnit),
                        GuidTime = Time(made),
                        SN = Text(Sn(dev) + "-" + btUnit, SnInfo.SN_LEN),
                        ProductionTime = Time(made),
                        CnpTime = Time(made),
                        EffectiveUserOf = Time(made.AddYears(10)),
                        XwjFuncTion = 1,
                        FirstCaliTime = Time(made),
                        LatestCaliTime = Time(made),
                    });
                }
            }
            session.Send(resp);
        }

        private void OnGetVersionInfo(Session session, RequestFrame request, byte[] frame)
        {
            PacketGetVersionInfo req = Read<PacketGetVersionInfo>(frame);
            DevState dev = Dev(req);
            PacketGetVersionInfoResp resp = To(new PacketGetVersionInfoResp { TestID = req.TestID, ChlID = req.ChlID }, req,
                dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR);
            if (dev != null)
            {
                int nLen = PacketGetVersionInfoResp.VER_LEN;
                resp.ServerVer = Text(State.Settings.ServerVersionText, nLen);
                resp.CurServerVer = Text(State.Settings.ServerVersionText, nLen);
                resp.ZwjVer = Text(dev.ZwjVer, nLen);
                resp.ZwjSn = Text(Sn(dev), nLen);
                resp.MainXwjVer = Text(dev.XwjVer(dev.Units.First()), nLen);
                foreach (byte btUnit in dev.Units)
                {
                    resp.ListAuxXwjVersion.Add(new PacketGetVersionInfoResp.AuxXwjVersion { XwjID = btUnit, Version = Text(dev.XwjVer(btUnit), nLen) });
                }
                resp.ListZwjFunc = new List<byte> { 1, 0, 0, 0 };
            }
            session.Send(resp);
        }

        /// <summary>
        /// The chamber and external-device maps the device keeps (Adapter.cs).
        /// </summary>
        private void OnGetTempMap(Session session, RequestFrame request, byte[] frame)
        {
            PacketProto req = new PacketProto(request.CmdEx, ProtocGetTempMap.DefaultInstance);
            if (req.Decode(frame) < 0)
            {
                throw new ArgumentException("ProtocGetTempMap: undecodable request");
            }
            ProtocGetTempMap proto = (ProtocGetTempMap)req.Proto;
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            ProtocGetTempMapResp answer = ProtocGetTempMapResp.DefaultInstance;
            if (dev != null)
            {
                lock (State.Lock)
                {
                    answer = TempMapAnswer(dev);
                }
            }
            PacketProtoResp resp = new PacketProtoResp((ushort)CMD_ID_BTSCS.GET_TEMP_CONFIG_RESPONSE, answer)
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
            };
            resp.Result = dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR;
            session.Send(resp);
        }

        /// <summary>
        /// A device's remark (its settings' type and number) and no external devices.
        /// </summary>
        private void OnGetDevInfo(Session session, RequestFrame request, byte[] frame)
        {
            PacketProto req = new PacketProto(request.CmdEx, ProtocGetDevInfo.DefaultInstance);
            if (req.Decode(frame) < 0)
            {
                throw new ArgumentException("ProtocGetDevInfo: undecodable request");
            }
            ProtocGetDevInfo proto = (ProtocGetDevInfo)req.Proto;
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            ProtocGetDevInfoResp.Builder builder = ProtocGetDevInfoResp.CreateBuilder();
            if (dev != null)
            {
                builder.Remark = dev.Remark ?? string.Format("stand-in {0}-{1}", dev.DevType, dev.DevID);
            }
            PacketProtoResp resp = new PacketProtoResp((ushort)CMD_ID_BTSCS.GET_DEV_INFO_RESPONSE, builder.Build())
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
                Result = dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR,
            };
            session.Send(resp);
        }

        /// <summary>
        /// FLUSH_DF: the data files of the tests running on the device are written out now.
        /// </summary>
        private void OnFlushDf(Session session, RequestFrame request, byte[] frame)
        {
            PacketProto req = new PacketProto(request.CmdEx, ProtocFlushDf.DefaultInstance);
            if (req.Decode(frame) < 0)
            {
                throw new ArgumentException("ProtocFlushDf: undecodable request");
            }
            ProtocFlushDf proto = (ProtocFlushDf)req.Proto;
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            if (dev != null)
            {
                State.Flush(dev);
            }
            Console.WriteLine("BtsServer: {0}: FLUSH_DF {1}-{2}{3}", session.Peer, (DevType.type)proto.DevType, proto.DevID, dev == null ? " (no such device)" : string.Empty);
            session.Send(new PacketProtoResp((ushort)CMD_ID_BTSCS.FLUSH_DF_RESPONSE, ProtocFlushDfResp.DefaultInstance)
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
                Result = dev == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR,
            });
        }

        private static PacketPlus ReadPlus(byte[] frame)
        {
            PacketPlus packet = new PacketPlus(0);
            if (packet.Decode(frame) < 0)
            {
                throw new ArgumentException("Plus request: undecodable");
            }
            return packet;
        }

        /// <summary>
        /// The Plus device list (the client asks it when AllowUndefinedDev): every device of
        /// every type, the Plus ones too.
        /// </summary>
        private void OnGetDevListPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            TRespGetDeviceList.Builder builder = TRespGetDeviceList.CreateBuilder();
            lock (State.Lock)
            {
                foreach (DevState dev in State.ListDev)
                {
                    builder.AddDevs(TProtoDevItem.CreateBuilder()
                        .SetDevType((uint)dev.DevType)
                        .SetDevID(dev.DevID)
                        .SetVersion(dev.Version)
                        .SetOnLineStatus(dev.Status));
                }
            }
            session.Send(new PacketPlusResp((ushort)NDCPlusApp.CommandConstPlus.NORESP_GET_DEV_LIST, builder.Build())
            {
                DevType = req.DevType,
                DevID = req.DevID,
            });
        }

        /// <summary>
        /// A Plus device's information: one sub machine (XwjNo = unit) per unit with its channel
        /// count; the client numbers the channels (unit - 1) * 8 + channel, under unit 0.
        /// </summary>
        private void OnGetDevInfoPlus(Session session, RequestFrame request, byte[] frame)
        {
            PacketPlus req = ReadPlus(frame);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            if (dev == null)
            {
                session.Send(new PacketPlusResp((ushort)NDCPlusApp.CommandConstPlus.NORESP_DEV_MODEL_INFO)
                {
                    DevType = req.DevType,
                    DevID = req.DevID,
                    Result = PacketDefine.RESULT_FAILED,
                    ResultEx = PacketDefine.RESULT_FAILED,
                });
                return;
            }
            TProtoDeviceInfo.Builder info = TProtoDeviceInfo.CreateBuilder()
                .SetGuidNo(ByteString.CopyFrom(Guid(dev, 0)))
                .SetSoftVersion(ByteString.CopyFromUtf8(dev.ZwjVer))
                .AddZwjFunc(1);
            foreach (byte btUnit in dev.Units)
            {
                List<ChlState> listChl = dev.ListChl.Where(p => p.UnitID == btUnit).ToList();
                info.AddXwjInfo(TProtoXwjInfo.CreateBuilder()
                    .SetXwjNo(btUnit)
                    .SetXwjType(TProtoXWJType.XwjNormal)
                    .SetGuidNo(ByteString.CopyFrom(Guid(dev, btUnit)))
                    .SetGuidTime(ByteString.CopyFromUtf8("2024-01-01 00:00:00"))
                    .SetSoftVersion(ByteString.CopyFromUtf8(dev.XwjVer(btUnit)))
                    .SetXwjChannel((uint)listChl.Max(p => p.ChlID))
                    .AddDataType(TProtoXwjDataType.CreateBuilder().SetDataType(TDataType.Chl))
                    .AddChgCurRange(CurrRangeA / 10).AddChgCurRange(CurrRangeA)
                    .AddDchgCurRange(CurrRangeA / 10).AddDchgCurRange(CurrRangeA)
                    .SetVolRange(VoltRangeMv / 1000f));
            }
            lock (State.Lock)
            {
                AddAdapterInfo(dev, info);
            }
            TRespGetDeviceInfo proto = TRespGetDeviceInfo.CreateBuilder()
                .SetVersion(dev.Version)
                .SetIP(ByteString.CopyFromUtf8("127.0.0.1"))
                .SetRemark(string.Format("stand-in {0}-{1}", dev.DevType, dev.DevID))
                .SetDeviceInfo(info)
                .Build();
            SendPlus(session, new PacketPlusResp((ushort)NDCPlusApp.CommandConstPlus.NORESP_DEV_MODEL_INFO, proto)
            {
                DevType = req.DevType,
                DevID = req.DevID,
            });
        }

        /// <summary>
        /// A Plus channel's number: the client counts 8 channels to a sub machine (unit).
        /// </summary>
        public static uint PlusChNo(ChlState chl)
        {
            return (uint)((chl.UnitID - 1) * 8 + chl.ChlID);
        }
    }
}
