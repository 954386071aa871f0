using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using Common.Cail;
using Google.ProtocolBuffers;
using Network;
using static Common.Cail.CailEnum;

namespace BtsServer
{
    /// <summary>
    /// Calibration (SEND_CALI_MSG): the CaliZWJPacket the request carries is read with its class and
    /// answered with the reply class (version 0). The middle machine answers the work and occupy queries itself (a box is at work
    /// while one of its channels runs a test; channels that run a test or do not exist are not
    /// occupied); the box messages (CaliXWJPacket) go to the box = unit BoardAddr + 1, channel =
    /// ChannelAddr + 1, whose answer type is the request's + 0x80. The stand-in's boxes keep each
    /// channel's calibration points (K/B, high and low point, by step type, range and segment; K in
    /// millionths, 1 000 000 until written) and answer: connect, read (CALI_DATA) and write
    /// (NEW_CALI_DATA) of the points, and the measure (GET_VOLTCURR: the channel's voltage and
    /// current in µV and µA through the points of ALLVChl / AllIChl, range 0, segment 1); the box's
    /// board (GetBaseInfo: its unit's channels, one voltage and two current ranges) and its range
    /// limits (Set*MaxMinLimit kept per range; until set, the channels' ranges: 0 to 5000 mV, 0 to
    /// 1000 / 10000 mA). A box or channel the device lacks answers Result 1; another box message
    /// answers CaliXWJCaliUnSupResp. SEND_CALI_PLUS (a Plus device) carries the same packets.
    /// </summary>
    public partial class Handlers
    {
        private const uint CaliKOne = 1000000;

        private class CaliPoint
        {
            public uint K = CaliKOne;
            public int B;
            public uint High;
            public uint Low;
        }

        private readonly Dictionary<Tuple<ChlState, byte, byte, byte>, CaliPoint> _dicCali = new Dictionary<Tuple<ChlState, byte, byte, byte>, CaliPoint>();
        private readonly HashSet<ChlState> _setCaliOccupied = new HashSet<ChlState>();

        /// <summary>
        /// A box's range limits (Set*MaxMinLimit), keyed by device, box, the limit's kind (the
        /// request's type) and range: maximum and minimum.
        /// </summary>
        private readonly Dictionary<Tuple<DevState, byte, byte, byte>, Tuple<int, int>> _dicCaliLimit = new Dictionary<Tuple<DevState, byte, byte, byte>, Tuple<int, int>>();

        private void RegisterCali()
        {
            Register(PacketDefine.CMD_EX, (ushort)CMD_ID_BTSCS.SEND_CALI_MSG_REQUEST, OnCaliMsg);
            Register(PacketDefine.CMD_PLUS_EX, (ushort)CMD_ID_BTSCS.SEND_CALI_PLUS_REQUEST, OnCaliPlus);
        }

        /// <summary>
        /// SEND_CALI_PLUS: the same packet in a TPacketCali, answered in a Plus packet whose
        /// TRespCali carries the reply in version 1 (no result byte: the reply's result is the Plus
        /// packet's ResultEx).
        /// </summary>
        private void OnCaliPlus(Session session, RequestFrame request, byte[] frame)
        {
            BTSPLUS.PacketPlus req = ReadPlus(frame);
            BTSPLUS.TPacketCali proto = BTSPLUS.TPacketCali.ParseFrom(req.ProtoBuf);
            DevState dev = State.LookForDev(req.DevType, req.DevID);
            CaliBasePacketResp resp = dev == null ? null : CaliAnswer(dev, proto.Buf.ToByteArray());
            List<byte> buf = new List<byte>();
            if (resp != null)
            {
                resp.ProtocolVersion = 1;
                resp.Encode(buf);
            }
            byte btResult = resp == null ? PacketDefine.RESULT_FAILED : resp.Result;
            session.Send(new BTSPLUS.PacketPlusResp((ushort)CMD_ID_BTSCS.SEND_CALI_PLUS_RESPONSE, BTSPLUS.TRespCali.CreateBuilder().SetBuf(ByteString.CopyFrom(buf.ToArray())).Build())
            {
                DevType = req.DevType,
                DevID = req.DevID,
                Result = resp == null ? PacketDefine.RESULT_FAILED : PacketDefine.RESULT_NO_ERR,
                ResultEx = btResult,
            });
        }

        private void OnCaliMsg(Session session, RequestFrame request, byte[] frame)
        {
            ProtocCali proto = ReadProto(request, frame, ProtocCali.DefaultInstance);
            DevState dev = State.LookForDev((byte)proto.DevType, (ushort)proto.DevID);
            CaliBasePacketResp resp = dev == null ? null : CaliAnswer(dev, proto.CaliValue.ToByteArray());
            List<byte> buf = new List<byte>();
            resp?.Encode(buf);
            session.Send(new PacketProtoResp((ushort)CMD_ID_BTSCS.SEND_CALI_MSG_RESPONSE, ProtocCaliResp.CreateBuilder().SetCaliValue(ByteString.CopyFrom(buf.ToArray())).Build())
            {
                DevType = (byte)proto.DevType,
                DevID = (ushort)proto.DevID,
                Result = Ok(resp != null),
            });
        }

        /// <summary>
        /// The calibration channel of a box (from 0) and channel (from 0): unit box + 1, channel + 1.
        /// </summary>
        private static ChlState CaliChl(DevState dev, int nBox, int nChl)
        {
            return dev.ListChl.FirstOrDefault(p => p.UnitID == nBox + 1 && p.ChlID == nChl + 1);
        }

        /// <summary>
        /// The middle machine's answer to a calibration packet, null when it is none.
        /// </summary>
        private CaliBasePacketResp CaliAnswer(DevState dev, byte[] buf)
        {
            if (buf.Length < 3 || !CaliZWJPacket.CheckHeader_V0(buf) || !CaliZWJPacket.CheckCRC32(buf))
            {
                return null;
            }
            CaliZWJPacket req = CaliPacketFactory.CreatePackageInfo((CaliPacketZWJType)buf[2]);
            if (req == null || req.Decode(buf) < 0)
            {
                return null;
            }
            CaliBasePacketResp resp;
            lock (State.Lock)
            {
                switch ((CaliPacketZWJType)req.CmdIDEx2)
                {
                    case CaliPacketZWJType.CaliZWJ_CheckWork:
                        CaliPacketZWJCheckWorkResp work = new CaliPacketZWJCheckWorkResp();
                        foreach (byte btUnit in dev.Units)
                        {
                            work.DevWorkStatusList[btUnit - 1] = dev.ListChl.Any(p => p.UnitID == btUnit && p.State == ChlRunState.Running) ? (byte)1 : (byte)0;
                        }
                        resp = work;
                        break;
                    case CaliPacketZWJType.CaliZWJ_CheckDISOccpuy:
                        CaliPacketZWJCheckOccupyResp occupied = new CaliPacketZWJCheckOccupyResp();
                        foreach (ChlState chl in _setCaliOccupied.Where(p => dev.ListChl.Contains(p)))
                        {
                            int nIndex = (chl.UnitID - 1) * 8 + chl.ChlID - 1;
                            byte bt;
                            occupied.SubDevChlID.TryGetValue(nIndex / 8, out bt);
                            occupied.SubDevChlID[nIndex / 8] = (byte)(bt | 1 << nIndex % 8);
                        }
                        resp = occupied;
                        break;
                    case CaliPacketZWJType.CaliZWJ_DISOccpuy:
                        CaliPacketZWJOccupy occupy = (CaliPacketZWJOccupy)req;
                        List<ChlState> listChl = new List<ChlState>();
                        bool bKnown = true;
                        foreach (var item in occupy.SubDevChlID)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                if ((item.Value & 1 << i) != 0)
                                {
                                    int nIndex = item.Key * 8 + i;
                                    ChlState chl = CaliChl(dev, nIndex / 8, nIndex % 8);
                                    bKnown &= chl != null;
                                    listChl.Add(chl);
                                }
                            }
                        }
                        bool bOk = bKnown && (occupy.Occupy == 0 || listChl.All(p => p.State != ChlRunState.Running));
                        if (bOk)
                        {
                            foreach (ChlState chl in listChl)
                            {
                                if (occupy.Occupy != 0)
                                {
                                    _setCaliOccupied.Add(chl);
                                }
                                else
                                {
                                    _setCaliOccupied.Remove(chl);
                                }
                            }
                        }
                        resp = new CaliPacketZWJOccupyResp { Result = bOk ? (byte)0 : (byte)1 };
                        break;
                    case CaliPacketZWJType.CaliZWJMsgTransmit:
                        CaliPacketZWJMsgTransmitResp transmit = new CaliPacketZWJMsgTransmitResp();
                        CaliXWJPacket answer = BoxAnswer(dev, req.GetXwjMsgBuffer());
                        if (answer == null)
                        {
                            return null;
                        }
                        transmit.SetXWJMsg(answer);
                        resp = transmit;
                        break;
                    default:
                        return null;
                }
            }
            resp.SessionID = req.SessionID;
            return resp;
        }

        /// <summary>
        /// The type of the request that sets the limits a Get*BaseInfo request reads.
        /// </summary>
        private static byte SetLimitType(byte btGetType)
        {
            switch ((CaliXWJPacketType)btGetType)
            {
                case CaliXWJPacketType.CaliXWJ_GetVoltRangeAndValueInfo:
                    return (byte)CaliXWJPacketType.CaliXWJ_SetVoltMaxMinLimit;
                case CaliXWJPacketType.CaliXWJ_GetChgCurrBaseInfo:
                    return (byte)CaliXWJPacketType.CaliXWJ_SetChgCurrMaxMinLimit;
                default:
                    return (byte)CaliXWJPacketType.CaliXWJ_SetDisChgCurrMaxMinLimit;
            }
        }

        private CaliPoint Point(ChlState chl, byte btType, byte btRange, byte btSeg)
        {
            Tuple<ChlState, byte, byte, byte> key = Tuple.Create(chl, btType, btRange, btSeg);
            CaliPoint point;
            if (!_dicCali.TryGetValue(key, out point))
            {
                point = new CaliPoint();
                _dicCali[key] = point;
            }
            return point;
        }

        private static int Calibrated(double dRaw, CaliPoint point)
        {
            return (int)Math.Round(dRaw * point.K / CaliKOne) + point.B;
        }

        /// <summary>
        /// A box's answer to its message (under State.Lock), null for a message that is none.
        /// </summary>
        private CaliXWJPacket BoxAnswer(DevState dev, byte[] msg)
        {
            if (msg == null || msg.Length < CaliXWJPacket.MaxMsgSize)
            {
                return null;
            }
            CaliXWJPacket req = CaliPacketFactory.CreateXWJPrtclMsg((CaliXWJPacketType)msg[2], msg[0], msg[1]);
            req.Decode(msg);
            ChlState chl = CaliChl(dev, req.BoardAddr, req.ChannelAddr);
            CaliXWJPacket resp;
            switch ((CaliXWJPacketType)req.XwjCmdID)
            {
                case CaliXWJPacketType.CaliXWJ_Connection:
                    chl = CaliChl(dev, req.BoardAddr, 0);
                    resp = new CaliXWJConnectResp
                    {
                        protocolVer = new byte[] { 1, 0, 0 },
                        CaliDateTime = new byte[] { 24, 1, 1 },
                        ClientType = "SIM",
                    };
                    break;
                case CaliXWJPacketType.XWJPRTCL_PACK_CALI_CALI_DATA:
                    CaliXWJGetCaliData get = (CaliXWJGetCaliData)req;
                    CaliXWJGetCaliDataResp data = new CaliXWJGetCaliDataResp();
                    if (chl != null)
                    {
                        CaliPoint point = Point(chl, get.CaliType, get.rangeIndex, get.CaliSegmentIndex);
                        data.KValue = point.K;
                        data.BValue = point.B;
                    }
                    resp = data;
                    break;
                case CaliXWJPacketType.XWJPRTCL_PACK_CALI_NEW_CALI_DATA:
                    CaliXWJSetCaliData set = (CaliXWJSetCaliData)req;
                    if (chl != null)
                    {
                        CaliPoint point = Point(chl, set.CaliType, Math.Max(set.CurRangeType, set.VolRangeType), set.CaliPlace1);
                        point.K = set.IsfloatKB ? (uint)Math.Round(set.fKValue * CaliKOne) : set.KValue;
                        point.B = set.IsfloatKB ? (int)Math.Round(set.fBValue) : set.BValue;
                        point.High = set.HighPoint;
                        point.Low = set.LowPoint;
                        Console.WriteLine("BtsServer: calibration of {0}-{1}-{2}-{3} type {4} segment {5}: K {6} B {7}",
                            chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, (StepADType)set.CaliType, set.CaliPlace1, point.K, point.B);
                    }
                    resp = new CaliXWJSetCaliDataResp();
                    break;
                case CaliXWJPacketType.XWJPRTCL_PACK_GET_VOLTCURR:
                    CaliXWJGetVoltCurrResp measure = new CaliXWJGetVoltCurrResp();
                    if (chl != null)
                    {
                        measure.VolValue = (uint)Calibrated(chl.Volt * 1e6, Point(chl, (byte)StepADType.ALLVChl, 0, 1));
                        measure.CurrValue = (uint)Calibrated(chl.Curr * 1e6, Point(chl, (byte)StepADType.AllIChl, 0, 1));
                    }
                    resp = measure;
                    break;
                case CaliXWJPacketType.CaliXWJ_GetBaseInfo:
                    chl = CaliChl(dev, req.BoardAddr, 0);
                    CaliXWJGetBaseInfoResp board = new CaliXWJGetBaseInfoResp();
                    if (chl != null)
                    {
                        board.BoardType = 1;
                        board.BoardNo = (byte)(req.BoardAddr + 1);
                        board.LogicChannelNum = (byte)dev.ListChl.Where(p => p.UnitID == chl.UnitID).Max(p => p.ChlID);
                        board.SoftWareVer = BitConverter.GetBytes((uint)dev.Version);
                        board.MaxSampleRate = 1000;
                        board.SupportStepType = 0x0F;
                        board.BoardGUID = Guid(dev, chl.UnitID);
                        board.VoltRangeNum = 1;
                        board.CurrRangeNum = 2;
                    }
                    resp = board;
                    break;
                case CaliXWJPacketType.CaliXWJ_GetVoltRangeAndValueInfo:
                case CaliXWJPacketType.CaliXWJ_GetChgCurrBaseInfo:
                case CaliXWJPacketType.CaliXWJ_GetDisChgCurrBaseInfo:
                    chl = CaliChl(dev, req.BoardAddr, 0);
                    CaliXWJGetVoltBaseInfo getRange = (CaliXWJGetVoltBaseInfo)req;
                    CaliXWJGetVoltBaseInfoResp range = new CaliXWJGetVoltBaseInfoResp { precision = 1 };
                    Tuple<int, int> limit;
                    if (_dicCaliLimit.TryGetValue(Tuple.Create(dev, req.BoardAddr, SetLimitType(req.XwjCmdID), getRange.rangeIndex), out limit))
                    {
                        range.maxLimit = limit.Item1;
                        range.minLimit = limit.Item2;
                    }
                    else
                    {
                        range.maxLimit = req.XwjCmdID == (byte)CaliXWJPacketType.CaliXWJ_GetVoltRangeAndValueInfo ? (int)VoltRangeMv
                            : (int)(CurrRangeA * 1000 / (getRange.rangeIndex == 0 ? 10 : 1));
                    }
                    resp = range;
                    break;
                case CaliXWJPacketType.CaliXWJ_SetVoltMaxMinLimit:
                case CaliXWJPacketType.CaliXWJ_SetChgCurrMaxMinLimit:
                case CaliXWJPacketType.CaliXWJ_SetDisChgCurrMaxMinLimit:
                    chl = CaliChl(dev, req.BoardAddr, 0);
                    CaliXWJSetVoltMaxMinLimit setRange = (CaliXWJSetVoltMaxMinLimit)req;
                    if (chl != null && setRange.setOrNot == 1)
                    {
                        _dicCaliLimit[Tuple.Create(dev, req.BoardAddr, req.XwjCmdID, setRange.rangeIndex)] = Tuple.Create(setRange.maxLimit, setRange.minLimit);
                    }
                    resp = new CaliXWJSetVoltMaxMinLimitResp();
                    break;
                default:
                    resp = new CaliXWJPacket { XwjCmdID = (byte)CaliXWJPacketType.CaliXWJCaliUnSupResp };
                    chl = CaliChl(dev, req.BoardAddr, 0);
                    break;
            }
            if (resp.XwjCmdID == 0)
            {
                resp.XwjCmdID = (byte)(req.XwjCmdID + 0x80);
            }
            resp.BoardAddr = req.BoardAddr;
            resp.ChannelAddr = req.ChannelAddr;
            resp.Result = chl == null ? (byte)1 : (byte)0;
            if (chl == null)
            {
                Console.WriteLine("BtsServer: calibration of {0}-{1} box {2} channel {3}: no such channel", dev.DevType, dev.DevID, req.BoardAddr + 1, req.ChannelAddr + 1);
            }
            return resp;
        }
    }
}
