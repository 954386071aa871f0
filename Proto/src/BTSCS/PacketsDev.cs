/*
 * Carries the bodies that the client and the server exchange about devices, channel maps, combined
 * devices, users, serial numbers, versions, parallel channels, upgrades and a few device controls.
 * Most classes pass a command id to PacketSendEx or PacketRespEx and override Body, which runs for
 * both encoding and decoding: each line hands the current value to the PacketCodec and stores what
 * comes back, so the order of the calls is the byte order on the wire. Shared records such as
 * ChlMap, CombMap, UnitChl and SnInfo keep their layout in one Code method that several packets
 * call, so a change there reaches all of those packets. Two answers, the aux-channel ranges and
 * the users, arrive in frames whose buffers must be joined before their helper methods read the
 * lists.
 */
using System;
using System.Collections.Generic;
using Common;
using Network;

namespace BTSCS
{
    // The BTSCS packets about the server, its devices, their channel maps and settings. Each body is
    // written and read in one place (Body, with PacketCodec); the device type, device and unit go in
    // the frame's head.

    /// <summary>
    /// The server's answer to the client's login (RESP_CONNECT, a plain command): the head alone.
    /// </summary>
    public class PacketConnectResp : PacketResp
    {
        /// <summary>
        /// Sets the plain command RESP_CONNECT rather than passing an extended id to a base
        /// constructor, so this answer uses the same plain framing as PacketConnect.
        /// </summary>
        public PacketConnectResp()
        {
            Cmd = PacketDefine.RESP_CONNECT;
        }

        /// <summary>
        /// Nothing sits between head and tail, which matches Decode below; adding a field means
        /// adding it to both methods.
        /// </summary>
        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeTail(data);
        }

        /// <summary>
        /// The empty lambda is the body step, so PacketCodec.Decode reads only the head and the
        /// tail and returns whatever result it produces for them.
        /// </summary>
        public override int Decode(byte[] data)
        {
            return PacketCodec.Decode(data, DecodeHead, c => { }, DecodeTail);
        }
    }

    /// <summary>
    /// The server's version (answer 0x0081): its number and its text (SVR_VER_LEN bytes, NUL-padded).
    /// </summary>
    public class PacketGetSvrVer : PacketRespEx
    {
        /// <summary>
        /// The answer id is a bare number rather than a CMD_ID_BTSCS member, so this class calls
        /// the PacketRespEx constructor that takes a ushort.
        /// </summary>
        public const ushort CMD_GET_SVR_VER_RESP = 0x0081;
        public const int SVR_VER_LEN = 32;

        public ushort Version { get; set; }

        /// <summary>
        /// Starts as a zeroed array of SVR_VER_LEN bytes, so an answer built without a version text
        /// still encodes a full-width field.
        /// </summary>
        public byte[] SvrVer { get; set; } = new byte[SVR_VER_LEN];

        public PacketGetSvrVer() : base(CMD_GET_SVR_VER_RESP) { }

        /// <summary>
        /// Layout is Version (2 bytes) followed by the 32-byte text, 34 bytes in all.
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            Version = c.U16(Version);
            SvrVer = c.Bytes(SvrVer, SVR_VER_LEN);
        }
    }

    public class PacketHeartBeat : PacketSendEx
    {
        /// <summary>
        /// Neither the heartbeat request nor its answer overrides Body; each is identified by its
        /// command id alone.
        /// </summary>
        public PacketHeartBeat() : base(CMD_ID_BTSCS.SEND_HEARTBEAT_REQUEST) { }
    }

    public class PacketHeartBeatResp : PacketRespEx
    {
        public PacketHeartBeatResp() : base(CMD_ID_BTSCS.SEND_HEARTBEAT_RESPONSE) { }
    }

    /// <summary>
    /// A device's state changed (sent by the server unasked): its version and state (1 online).
    /// </summary>
    public class PacketUpdateDevStatusResp : PacketRespEx
    {
        public ushort Version { get; set; }

        public byte Status { get; set; }

        public PacketUpdateDevStatusResp() : base(CMD_ID_BTSCS.UPDATE_DEV_SST_RESPONSE) { }

        /// <summary>
        /// Three bytes: the 2-byte version, then the state byte.
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            Version = c.U16(Version);
            Status = c.U8(Status);
        }
    }

    /// <summary>
    /// Asks for the devices of the device type in the head.
    /// </summary>
    public class PacketGetDevList612 : PacketSendEx
    {
        public PacketGetDevList612() : base(CMD_ID_BTSCS.GET_DEVLIST_REQUEST) { }
    }

    public class PacketGetDevList612Resp : PacketRespEx
    {
        /// <summary>
        /// Each entry is 5 bytes on the wire: DevID (2), Version (2) and Status (1).
        /// </summary>
        public class DevInfo
        {
            public ushort DevID { get; set; }

            public ushort Version { get; set; }

            /// <summary>
            /// 1 online.
            /// </summary>
            public byte Status { get; set; }
        }

        public List<DevInfo> ListDevInfo { get; set; } = new List<DevInfo>();

        public PacketGetDevList612Resp() : base(CMD_ID_BTSCS.GET_DEVLIST_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // The lambda fills one DevInfo per entry in field order; the same call writes
            // ListDevInfo when encoding.
            ListDevInfo = c.Items(ListDevInfo, d =>
            {
                d.DevID = c.U16(d.DevID);
                d.Version = c.U16(d.Version);
                d.Status = c.U8(d.Status);
            });
        }
    }

    /// <summary>
    /// Asks for the channel map of the device in the head.
    /// </summary>
    public class PacketGetMap612 : PacketSendEx
    {
        public PacketGetMap612() : base(CMD_ID_BTSCS.GET_CHLMAP_REQUEST) { }
    }

    /// <summary>
    /// A device's channels: each main channel (AuxChlMap 0) listed before its aux channels.
    /// </summary>
    public class PacketGetMap612Resp : PacketRespEx
    {
        /// <summary>
        /// Its Code method is the single layout of a map entry, 8 bytes (1+2+2+2+1).
        /// PacketDelChlMap.ChlMap and PacketSetChlMapDb.ChlMap inherit it, so the get, delete and
        /// set packets all share it.
        /// </summary>
        public class ChlMap
        {
            public byte SubDevID { get; set; }

            public ushort MainChlMap { get; set; }

            /// <summary>
            /// 0 for a main channel, else the aux channel's number under MainChlMap.
            /// </summary>
            public ushort AuxChlMap { get; set; }

            public ushort RealChlID { get; set; }

            public byte ChlType { get; set; }

            /// <summary>
            /// Internal so that the Body methods of this answer, PacketDelChlMap and
            /// PacketSetChlMapDb can all call it; the field order here is the wire order for all
            /// three.
            /// </summary>
            internal void Code(PacketCodec c)
            {
                SubDevID = c.U8(SubDevID);
                MainChlMap = c.U16(MainChlMap);
                AuxChlMap = c.U16(AuxChlMap);
                RealChlID = c.U16(RealChlID);
                ChlType = c.U8(ChlType);
            }
        }

        public List<ChlMap> ListChlMap { get; set; } = new List<ChlMap>();

        public PacketGetMap612Resp() : base(CMD_ID_BTSCS.GET_CHLMAP_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            ListChlMap = c.Items(ListChlMap, m => m.Code(c));
        }
    }

    /// <summary>
    /// Asks for the sub-devices (units) of a device.
    /// </summary>
    public class PacketGetSubDevList : PacketSendEx
    {
        /// <summary>
        /// A one-byte device number carried in the body, apart from the device fields of the head.
        /// </summary>
        public byte DeviceID { get; set; }

        public PacketGetSubDevList() : base(CMD_ID_BTSCS.GET_DEVID_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            DeviceID = c.U8(DeviceID);
        }
    }

    public class PacketGetSubDevListResp : PacketRespEx
    {
        public List<byte> ListSubDevs { get; set; } = new List<byte>();

        public PacketGetSubDevListResp() : base(CMD_ID_BTSCS.GET_DEVID_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // One byte per sub-device id.
            ListSubDevs = c.List(ListSubDevs, c.U8);
        }
    }

    /// <summary>
    /// Asks for the ranges of the channels of one sub-device.
    /// </summary>
    public class PacketGetChlInfo70 : PacketSendEx
    {
        public byte DeviceID { get; set; }

        public byte SubDevID { get; set; }

        public PacketGetChlInfo70() : base(CMD_ID_BTSCS.GET_CHLINFO_REQUEST) { }

        /// <summary>
        /// Two bytes: the device number, then the sub-device whose channels are wanted.
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            DeviceID = c.U8(DeviceID);
            SubDevID = c.U8(SubDevID);
        }
    }

    public class PacketGetChlInfo70Resp : PacketRespEx
    {
        /// <summary>
        /// A channel's charge, discharge and voltage ranges and its step current ranges.
        /// </summary>
        public class ChlInfo
        {
            public byte SubDevID { get; set; }

            public ushort ChlID { get; set; }

            public float ChgRange { get; set; }

            public float DChgRange { get; set; }

            public uint VoltRange { get; set; }

            /// <summary>
            /// Filled by c.List, so its element count travels inside that list's encoding rather
            /// than as a field of its own.
            /// </summary>
            public List<float> CurrStepRange { get; set; } = new List<float>();

            /// <summary>
            /// Derived from the list and never coded; setting CurrStepRange is the only way to
            /// change it.
            /// </summary>
            public int CurrStepRangeCount
            {
                get { return CurrStepRange.Count; }
            }
        }

        public List<ChlInfo> ListChlInfo { get; set; } = new List<ChlInfo>();

        public PacketGetChlInfo70Resp() : base(CMD_ID_BTSCS.GET_CHLINFO_RESPONSE) { }

        /// <summary>
        /// Per channel: SubDevID (1), ChlID (2), two float ranges (4 each), VoltRange (4), then the
        /// variable-length list of step ranges. Entries therefore differ in length and can only be
        /// read in sequence.
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            ListChlInfo = c.Items(ListChlInfo, i =>
            {
                i.SubDevID = c.U8(i.SubDevID);
                i.ChlID = c.U16(i.ChlID);
                i.ChgRange = c.F32(i.ChgRange);
                i.DChgRange = c.F32(i.DChgRange);
                i.VoltRange = c.U32(i.VoltRange);
                i.CurrStepRange = c.List(i.CurrStepRange, c.F32);
            });
        }
    }

    /// <summary>
    /// One frame of the aux channels' ranges of a unit. The frames' ListBuf, joined from FrameIndex 1
    /// up to the one with EndFlag 2, hold the list DecodeAuxChl reads (EncodeAuxChl writes).
    /// </summary>
    public class PacketGetAuxChlInfoResp : PacketRespEx
    {
        /// <summary>
        /// Each record is 20 bytes in Code's order: 1+2+1+2+2+4+4+4.
        /// </summary>
        public class AuxChlInfo
        {
            public byte DevType { get; set; }

            public ushort DevID { get; set; }

            public byte SubDevID { get; set; }

            public ushort ChlID { get; set; }

            public ushort AuxChlID { get; set; }

            public uint VoltRange { get; set; }

            public uint TempRange { get; set; }

            public uint IrRange { get; set; }

            internal void Code(PacketCodec c)
            {
                DevType = c.U8(DevType);
                DevID = c.U16(DevID);
                SubDevID = c.U8(SubDevID);
                ChlID = c.U16(ChlID);
                AuxChlID = c.U16(AuxChlID);
                VoltRange = c.U32(VoltRange);
                TempRange = c.U32(TempRange);
                IrRange = c.U32(IrRange);
            }
        }

        public ushort FrameIndex { get; set; }

        /// <summary>
        /// 2 on the last frame.
        /// </summary>
        public byte EndFlag { get; set; }

        public byte[] ListBuf { get; set; } = new byte[0];

        public PacketGetAuxChlInfoResp() : base(CMD_ID_BTSCS.GET_AUXCHL_RESPONSE) { }

        /// <summary>
        /// Only the frame fields are coded here; the records stay raw in ListBuf until the frames'
        /// buffers are joined and handed to DecodeAuxChl.
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            FrameIndex = c.U16(FrameIndex);
            EndFlag = c.U8(EndFlag);
            ListBuf = c.Bytes(ListBuf);
        }

        /// <summary>
        /// Reads the buffer from offset 0 as one record list. Pass the ListBuf of all frames joined
        /// in FrameIndex order, since a single frame carries only its share of that list.
        /// </summary>
        public List<AuxChlInfo> DecodeAuxChl(byte[] buf)
        {
            PacketCodec c = new PacketCodec(buf, 0);
            // No existing list is passed in; the returned list is built entirely from the buffer.
            return c.Items<AuxChlInfo>(null, a => a.Code(c));
        }

        /// <summary>
        /// Writes the list in the same layout that DecodeAuxChl reads, producing the bytes that the
        /// frames' ListBuf carry once they are joined.
        /// </summary>
        public static byte[] EncodeAuxChl(List<AuxChlInfo> listAuxChl)
        {
            List<byte> buf = new List<byte>();
            PacketCodec c = new PacketCodec(buf);
            c.Items(listAuxChl, a => a.Code(c));
            return buf.ToArray();
        }
    }

    /// <summary>
    /// Asks for the combined (超级映射) devices of the device type in the head.
    /// </summary>
    public class PacketGetAllCombDev : PacketSendEx
    {
        public PacketGetAllCombDev() : base(CMD_ID_BTSCS.GET_VIR_DEVLIST_REQUEST) { }
    }

    public class PacketGetAllCombDevResp : PacketRespEx
    {
        public List<byte> ListDevID { get; set; } = new List<byte>();

        public PacketGetAllCombDevResp() : base(CMD_ID_BTSCS.GET_VIR_DEVLIST_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // One byte per combined-device id.
            ListDevID = c.List(ListDevID, c.U8);
        }
    }

    /// <summary>
    /// A channel of a combined device and the real channel it stands for.
    /// </summary>
    public class CombMap
    {
        /// <summary>
        /// Each entry is 11 bytes (1+2+1+2+2+1+2). Only one DevType is carried for both the
        /// combined side and the real side.
        /// </summary>
        public byte DevType { get; set; }

        public ushort CombDevID { get; set; }

        public byte CombUnitID { get; set; }

        public ushort CombChlID { get; set; }

        public ushort RealDevID { get; set; }

        public byte RealUnitID { get; set; }

        public ushort RealChlID { get; set; }

        /// <summary>
        /// MemberwiseClone gives a fully independent copy here because every property is a byte or
        /// a ushort.
        /// </summary>
        public CombMap Clone()
        {
            return (CombMap)MemberwiseClone();
        }

        /// <summary>
        /// Used by the get answer and by the set and delete requests, so all three keep one entry
        /// layout.
        /// </summary>
        internal static List<CombMap> Code(PacketCodec c, List<CombMap> list)
        {
            return c.Items(list, m =>
            {
                m.DevType = c.U8(m.DevType);
                m.CombDevID = c.U16(m.CombDevID);
                m.CombUnitID = c.U8(m.CombUnitID);
                m.CombChlID = c.U16(m.CombChlID);
                m.RealDevID = c.U16(m.RealDevID);
                m.RealUnitID = c.U8(m.RealUnitID);
                m.RealChlID = c.U16(m.RealChlID);
            });
        }
    }

    public class PacketGetCombMap : PacketSendEx
    {
        /// <summary>
        /// The ids of the devices whose combined maps are wanted, one byte each.
        /// </summary>
        public List<byte> ListDevID { get; set; } = new List<byte>();

        public PacketGetCombMap() : base(CMD_ID_BTSCS.GET_COMB_MAP_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            ListDevID = c.List(ListDevID, c.U8);
        }
    }

    public class PacketGetCombMapResp : PacketRespEx
    {
        public List<CombMap> ListCombMap { get; set; } = new List<CombMap>();

        public PacketGetCombMapResp() : base(CMD_ID_BTSCS.GET_COMB_MAP_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // Same layout as PacketSetCombMap and PacketDelCombMap, so a map read here can be sent
            // back through either of them.
            ListCombMap = CombMap.Code(c, ListCombMap);
        }
    }

    public class PacketSetCombMap : PacketSendEx
    {
        public List<CombMap> ListCombMap { get; set; } = new List<CombMap>();

        public PacketSetCombMap() : base(CMD_ID_BTSCS.SET_COMB_MAP_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            ListCombMap = CombMap.Code(c, ListCombMap);
        }
    }

    public class PacketSetCombMapResp : PacketRespEx
    {
        public PacketSetCombMapResp() : base(CMD_ID_BTSCS.SET_COMB_MAP_RESPONSE) { }
    }

    public class PacketDelCombMap : PacketSendEx
    {
        public List<CombMap> ListCombMap { get; set; } = new List<CombMap>();

        public PacketDelCombMap() : base(CMD_ID_BTSCS.DEL_COMB_MAP_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            ListCombMap = CombMap.Code(c, ListCombMap);
        }
    }

    public class PacketDelCombMapResp : PacketRespEx
    {
        public PacketDelCombMapResp() : base(CMD_ID_BTSCS.DEL_COMB_MAP_RESPONSE) { }
    }

    /// <summary>
    /// Selects a device: the server then sends its real-time data.
    /// </summary>
    public class PacketSelectDevID : PacketSendEx
    {
        public byte DeviceID { get; set; }

        public PacketSelectDevID() : base(CMD_ID_BTSCS.SELECT_DEV_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            // A single byte; the answer echoes a device id in a field of the same width.
            DeviceID = c.U8(DeviceID);
        }
    }

    public class PacketSelectDevIDResp : PacketRespEx
    {
        public byte DeviceID { get; set; }

        public PacketSelectDevIDResp() : base(CMD_ID_BTSCS.SELECT_DEV_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            DeviceID = c.U8(DeviceID);
        }
    }

    public class PacketSelectVirDevIDResp : PacketRespEx
    {
        public PacketSelectVirDevIDResp() : base(CMD_ID_BTSCS.SELECT_VIRDEV_RESPONSE) { }
    }

    /// <summary>
    /// The server's disk runs short (sent unasked): free and alarm sizes in MB.
    /// </summary>
    public class PacketDiskAlarm : PacketRespEx
    {
        public uint CurrSpace { get; set; }

        public uint AlarmSpace { get; set; }

        public PacketDiskAlarm() : base(CMD_ID_BTSCS.DISK_ALARM_RESPONSE) { }

        /// <summary>
        /// Two 4-byte sizes: the free space first, then the alarm threshold.
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            CurrSpace = c.U32(CurrSpace);
            AlarmSpace = c.U32(AlarmSpace);
        }
    }

    /// <summary>
    /// The type of each real channel of a device (ChlType.type), in real-channel order.
    /// </summary>
    public class PacketGetChlViewResp : PacketRespEx
    {
        /// <summary>
        /// One byte per real channel, so the array's length is the device's real channel count.
        /// </summary>
        public byte[] ChlView { get; set; } = new byte[0];

        public PacketGetChlViewResp() : base(CMD_ID_BTSCS.GET_CHLVIEW_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            ChlView = c.Bytes(ChlView);
        }
    }

    /// <summary>
    /// Removes the map entries of a device from the server's database.
    /// </summary>
    public class PacketDelChlMap : PacketSendEx
    {
        /// <summary>
        /// One map entry, as PacketGetMap612Resp lists them.
        /// </summary>
        public class ChlMap : PacketGetMap612Resp.ChlMap
        {
        }

        /// <summary>
        /// The element type is this packet's own ChlMap subclass, so entries taken from a
        /// PacketGetMap612Resp must be copied into new objects; the wire layout is identical.
        /// </summary>
        public List<ChlMap> ListChlMap { get; set; } = new List<ChlMap>();

        public PacketDelChlMap() : base(CMD_ID_BTSCS.DEL_MAP_FROM_DB_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            // Calls the inherited 8-byte Code, so a change to the base entry changes this request
            // as well.
            ListChlMap = c.Items(ListChlMap, m => m.Code(c));
        }
    }

    public class PacketDelChlMapResp : PacketRespEx
    {
        public PacketDelChlMapResp() : base(CMD_ID_BTSCS.DEL_MAP_FROM_DB_RESPONSE) { }
    }

    /// <summary>
    /// Writes the map entries of a device into the server's database.
    /// </summary>
    public class PacketSetChlMapDb : PacketSendEx
    {
        /// <summary>
        /// One map entry, as PacketGetMap612Resp lists them.
        /// </summary>
        public class ChlMap : PacketGetMap612Resp.ChlMap
        {
        }

        /// <summary>
        /// As in PacketDelChlMap, the list holds this class's ChlMap subclass, and entries from a
        /// map answer have to be copied into it.
        /// </summary>
        public List<ChlMap> ListChlMap { get; set; } = new List<ChlMap>();

        public PacketSetChlMapDb() : base(CMD_ID_BTSCS.UPDATE_MAP_TO_DB_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            // Same 8-byte entries through the inherited Code.
            ListChlMap = c.Items(ListChlMap, m => m.Code(c));
        }
    }

    public class PacketSetChlMapDbResp : PacketRespEx
    {
        public PacketSetChlMapDbResp() : base(CMD_ID_BTSCS.UPDATE_MAP_TO_DB_RESPONSE) { }
    }

    /// <summary>
    /// Asks for the user groups and users (权限); the answer comes in frames.
    /// </summary>
    public class PacketGetPopedom : PacketSendEx
    {
        public PacketGetPopedom() : base(CMD_ID_BTSCS.GET_POPEDOM_REQUEST) { }
    }

    /// <summary>
    /// One frame of the user groups and users: its bytes (DataBuf) and whether more follow. The
    /// frames' bytes joined hold the lists DecodeBuf reads (EncodeBuf writes).
    /// </summary>
    public class PacketGetPopedomResp : PacketRespEx
    {
        /// <summary>
        /// A value of exist (0) means more frames follow; keep collecting DataBuf until a frame
        /// arrives with notExist.
        /// </summary>
        public enum endFlag : byte
        {
            exist = 0,
            /// <summary>
            /// No frame follows.
            /// </summary>
            notExist = 1,
        }

        public class UGroupInfo
        {
            /// <summary>
            /// Raw group name bytes, coded with a length of their own rather than a fixed width.
            /// </summary>
            public byte[] UserGroup { get; set; } = new byte[0];

            public bool IsAdmin { get; set; }
        }

        public class UserInfo
        {
            public byte[] User { get; set; } = new byte[0];

            public byte[] Pwd { get; set; } = new byte[0];

            public byte[] UserGroup { get; set; } = new byte[0];

            /// <summary>
            /// Converts the name bytes and strips trailing NULs, so a zero-padded name reads as
            /// plain text.
            /// </summary>
            public string UserStr
            {
                get { return StrChg.ByteToStr(User, true).TrimEnd('\0'); }
            }
        }

        public endFlag EndFlag { get; set; }

        public byte[] DataBuf { get; set; } = new byte[0];

        public PacketGetPopedomResp() : base(CMD_ID_BTSCS.GET_POPEDOM_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // One flag byte, then this frame's share of the joined buffer.
            EndFlag = (endFlag)c.U8((byte)EndFlag);
            DataBuf = c.Bytes(DataBuf);
        }

        /// <summary>
        /// Replaces both lists with the ones read from buf, groups first and then users. The buffer
        /// must be the joined DataBuf of all frames up to the one with notExist.
        /// </summary>
        public static void DecodeBuf(byte[] buf, ref List<UGroupInfo> listGroup, ref List<UserInfo> listUser)
        {
            PacketCodec c = new PacketCodec(buf, 0);
            CodeBuf(c, ref listGroup, ref listUser);
        }

        /// <summary>
        /// The result is what PacketSetPopedom.DataBuf carries.
        /// </summary>
        public static byte[] EncodeBuf(List<UGroupInfo> listGroup, List<UserInfo> listUser)
        {
            List<byte> buf = new List<byte>();
            // The ref arguments reach only EncodeBuf's own parameters, so the caller's lists are
            // never replaced when encoding.
            CodeBuf(new PacketCodec(buf), ref listGroup, ref listUser);
            return buf.ToArray();
        }

        /// <summary>
        /// One layout for both directions: all groups (name bytes, admin flag), then all users
        /// (name, password and group bytes). Swapping the two Items calls would make buffers
        /// written in the old order unreadable.
        /// </summary>
        private static void CodeBuf(PacketCodec c, ref List<UGroupInfo> listGroup, ref List<UserInfo> listUser)
        {
            listGroup = c.Items(listGroup, g =>
            {
                g.UserGroup = c.Bytes(g.UserGroup);
                g.IsAdmin = c.Bool(g.IsAdmin);
            });
            listUser = c.Items(listUser, u =>
            {
                u.User = c.Bytes(u.User);
                u.Pwd = c.Bytes(u.Pwd);
                u.UserGroup = c.Bytes(u.UserGroup);
            });
        }
    }

    /// <summary>
    /// Sets the user groups and users: DataBuf holds the whole lists in PacketGetPopedomResp's
    /// layout (PacketGetPopedomResp.EncodeBuf).
    /// </summary>
    public class PacketSetPopedom : PacketSendEx
    {
        public byte[] DataBuf { get; set; } = new byte[0];

        public PacketSetPopedom() : base(CMD_ID_BTSCS.SET_POPEDOM_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            // The whole group and user lists in a single field, not split into frames the way the
            // answer is.
            DataBuf = c.Bytes(DataBuf);
        }
    }

    public class PacketSetPopedomResp : PacketRespEx
    {
        public PacketSetPopedomResp() : base(CMD_ID_BTSCS.SET_POPEDOM_RESPONSE) { }
    }

    /// <summary>
    /// A serial-number record of a lower or sub machine: ids and times as the machine keeps them
    /// (times as SYSTEMTIME, TIME_LEN bytes; texts as SN_LEN bytes, NUL-padded).
    /// </summary>
    public class SnInfo
    {
        /// <summary>
        /// This record's own GUID width, separate from the PacketDefine.LEN_GUID used by the start
        /// packets.
        /// </summary>
        public const int GUID_LEN = 16;
        public const int TIME_LEN = 16;
        public const int SN_LEN = 32;

        public byte[] Guid { get; set; } = new byte[GUID_LEN];

        public SystemTime GuidTime { get; set; }

        public byte[] SN { get; set; } = new byte[SN_LEN];

        public SystemTime ProductionTime { get; set; }

        public uint Cnp { get; set; }

        public SystemTime CnpTime { get; set; }

        /// <summary>
        /// Codes 100 bytes in this order: 16 GUID, 16 time, 32 SN, 16 time, 4 Cnp, 16 time.
        /// Subclasses place their extra fields before or after this call as their answers require.
        /// </summary>
        internal void Code(PacketCodec c)
        {
            Guid = c.Bytes(Guid, GUID_LEN);
            GuidTime = c.Time(GuidTime);
            SN = c.Bytes(SN, SN_LEN);
            ProductionTime = c.Time(ProductionTime);
            Cnp = c.U32(Cnp);
            CnpTime = c.Time(CnpTime);
        }
    }

    /// <summary>
    /// The lower machine's (中位机) extended serial number (answer 0x80C2).
    /// </summary>
    public class PacketGetZwjSnExResp : PacketRespEx
    {
        /// <summary>
        /// The answer id is a bare number, like the server-version answer, so the ushort
        /// constructor of PacketRespEx is used.
        /// </summary>
        public const ushort CMD_GET_ZWJ_SN_EX_RESP = 0x80C2;

        public class ZwjSnInfo : SnInfo
        {
            public byte CnpLanguate { get; set; }

            public byte Compatibility { get; set; }
        }

        /// <summary>
        /// The test the request came with (0: asked by the client itself).
        /// </summary>
        public uint TestID { get; set; }

        public ushort ChlID { get; set; }

        public ZwjSnInfo ZwjSn { get; set; } = new ZwjSnInfo();

        public PacketGetZwjSnExResp() : base(CMD_GET_ZWJ_SN_EX_RESP) { }

        /// <summary>
        /// Layout: TestID (4), ChlID (2), the 100 shared SnInfo bytes, then the two extra bytes,
        /// 108 bytes in all.
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            TestID = c.U32(TestID);
            ChlID = c.U16(ChlID);
            ZwjSn.Code(c);
            // The extra fields come after the shared bytes; moving them ahead of ZwjSn.Code would
            // shift every field of the record.
            ZwjSn.CnpLanguate = c.U8(ZwjSn.CnpLanguate);
            ZwjSn.Compatibility = c.U8(ZwjSn.Compatibility);
        }
    }

    /// <summary>
    /// The serial numbers of the sub machines (下位机) of a unit.
    /// </summary>
    public class PacketGetXwjSnResp : PacketRespEx
    {
        public class XwjSnInfo : SnInfo
        {
            public byte XwjID { get; set; }

            public SystemTime EffectiveUserOf { get; set; }

            public uint XwjFuncTion { get; set; }

            public uint KbChangeCount { get; set; }

            public SystemTime FirstCaliTime { get; set; }

            public SystemTime LatestCaliTime { get; set; }

            public uint LatestCaliSoftWareVer { get; set; }

            public uint LatestCaliToolingVer { get; set; }

            /// <summary>
            /// Reuses SN_LEN, so the worker field is 32 bytes wide, the same as the serial number.
            /// </summary>
            public byte[] LatestCaliWorker { get; set; } = new byte[SN_LEN];
        }

        public uint TestID { get; set; }

        public ushort ChlID { get; set; }

        public List<XwjSnInfo> ListXwjSn { get; set; } = new List<XwjSnInfo>();

        public PacketGetXwjSnResp() : base(CMD_ID_BTSCS.GET_XWJSN_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            TestID = c.U32(TestID);
            ChlID = c.U16(ChlID);
            // Each record is 197 bytes: XwjID (1), the 100 shared bytes, then 16+4+4+16+16+4+4+32.
            ListXwjSn = c.Items(ListXwjSn, x =>
            {
                // XwjID comes before the shared SnInfo bytes here, whereas ZwjSnInfo's extra
                // fields come after them; each answer keeps its own order.
                x.XwjID = c.U8(x.XwjID);
                x.Code(c);
                x.EffectiveUserOf = c.Time(x.EffectiveUserOf);
                x.XwjFuncTion = c.U32(x.XwjFuncTion);
                x.KbChangeCount = c.U32(x.KbChangeCount);
                x.FirstCaliTime = c.Time(x.FirstCaliTime);
                x.LatestCaliTime = c.Time(x.LatestCaliTime);
                x.LatestCaliSoftWareVer = c.U32(x.LatestCaliSoftWareVer);
                x.LatestCaliToolingVer = c.U32(x.LatestCaliToolingVer);
                x.LatestCaliWorker = c.Bytes(x.LatestCaliWorker, SnInfo.SN_LEN);
            });
        }
    }

    /// <summary>
    /// The versions of a device's server, lower machine and sub machines (texts VER_LEN bytes,
    /// NUL-padded) and the lower machine's functions.
    /// </summary>
    public class PacketGetVersionInfoResp : PacketRespEx
    {
        /// <summary>
        /// The width of every version text in this answer; PacketGetZwjVerResp and
        /// PacketGetXwjVerResp reuse it.
        /// </summary>
        public const int VER_LEN = 32;

        public class AuxXwjVersion
        {
            public byte XwjID { get; set; }

            public byte[] Version { get; set; } = new byte[VER_LEN];
        }

        public uint TestID { get; set; }

        public ushort ChlID { get; set; }

        public byte[] ServerVer { get; set; } = new byte[VER_LEN];

        public byte[] CurServerVer { get; set; } = new byte[VER_LEN];

        public byte[] ZwjVer { get; set; } = new byte[VER_LEN];

        /// <summary>
        /// Its width follows VER_LEN rather than SnInfo.SN_LEN, so only a change to VER_LEN alters
        /// it.
        /// </summary>
        public byte[] ZwjSn { get; set; } = new byte[VER_LEN];

        public byte[] MainXwjVer { get; set; } = new byte[VER_LEN];

        public List<AuxXwjVersion> ListAuxXwjVersion { get; set; } = new List<AuxXwjVersion>();

        public List<byte> ListZwjFunc { get; set; } = new List<byte>();

        public PacketGetVersionInfoResp() : base(CMD_ID_BTSCS.SAVE_DEV_VERSION_RESPONSE) { }

        /// <summary>
        /// The fixed part is TestID (4), ChlID (2) and five 32-byte texts, 166 bytes. It is
        /// followed by the aux sub-machine list (33 bytes per entry) and one byte per lower-machine
        /// function.
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            TestID = c.U32(TestID);
            ChlID = c.U16(ChlID);
            ServerVer = c.Bytes(ServerVer, VER_LEN);
            CurServerVer = c.Bytes(CurServerVer, VER_LEN);
            ZwjVer = c.Bytes(ZwjVer, VER_LEN);
            ZwjSn = c.Bytes(ZwjSn, VER_LEN);
            MainXwjVer = c.Bytes(MainXwjVer, VER_LEN);
            ListAuxXwjVersion = c.Items(ListAuxXwjVersion, a =>
            {
                a.XwjID = c.U8(a.XwjID);
                a.Version = c.Bytes(a.Version, VER_LEN);
            });
            ListZwjFunc = c.List(ListZwjFunc, c.U8);
        }
    }

    /// <summary>
    /// The lower machine's IP addresses.
    /// </summary>
    public class PacketGetIPResp : PacketRespEx
    {
        public class IPInfo
        {
            public uint Ip1 { get; set; }
        }

        public List<IPInfo> ListIP { get; set; } = new List<IPInfo>();

        public PacketGetIPResp() : base(CMD_ID_BTSCS.GET_ZWJIP_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // Each address is one 4-byte value.
            ListIP = c.Items(ListIP, i => i.Ip1 = c.U32(i.Ip1));
        }
    }

    public class PacketGetZwjSnResp : PacketRespEx
    {
        public byte[] SN { get; set; } = new byte[SnInfo.SN_LEN];

        public PacketGetZwjSnResp() : base(CMD_ID_BTSCS.GET_ZWJSN_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // 32 bytes, taking its width from SnInfo.SN_LEN.
            SN = c.Bytes(SN, SnInfo.SN_LEN);
        }
    }

    public class PacketGetZwjVerResp : PacketRespEx
    {
        public byte[] Ver { get; set; } = new byte[PacketGetVersionInfoResp.VER_LEN];

        public PacketGetZwjVerResp() : base(CMD_ID_BTSCS.GET_ZWJVER_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // 32 bytes, taking its width from PacketGetVersionInfoResp.VER_LEN.
            Ver = c.Bytes(Ver, PacketGetVersionInfoResp.VER_LEN);
        }
    }

    /// <summary>
    /// The version of the sub machine of the unit in the head.
    /// </summary>
    public class PacketGetXwjVerResp : PacketRespEx
    {
        public byte[] Ver { get; set; } = new byte[PacketGetVersionInfoResp.VER_LEN];

        public PacketGetXwjVerResp() : base(CMD_ID_BTSCS.GET_XWJVER_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            Ver = c.Bytes(Ver, PacketGetVersionInfoResp.VER_LEN);
        }
    }

    /// <summary>
    /// Gives the device in the head a new number.
    /// </summary>
    public class PacketSetDevID : PacketSendEx
    {
        public byte NewDevID { get; set; }

        public PacketSetDevID() : base(CMD_ID_BTSCS.SET_DEVID_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            // The new number as a single byte; the device that gets it is the one in the head.
            NewDevID = c.U8(NewDevID);
        }
    }

    public class PacketSetDevIDResp : PacketRespEx
    {
        public PacketSetDevIDResp() : base(CMD_ID_BTSCS.SET_DEVID_RESPONSE) { }
    }

    public class PacketDeleteOfflineDev : PacketSendEx
    {
        public PacketDeleteOfflineDev() : base(CMD_ID_BTSCS.DEL_OFFLINEDEV_REQUEST) { }
    }

    public class PacketDeleteOfflineDevResp : PacketRespEx
    {
        public PacketDeleteOfflineDevResp() : base(CMD_ID_BTSCS.DEL_OFFLINEDEV_RESPONSE) { }
    }

    public class PacketRestartZwj : PacketSendEx
    {
        public PacketRestartZwj() : base(CMD_ID_BTSCS.RESTART_ZWJ_REQUEST) { }
    }

    public class PacketRestartZwjResp : PacketRespEx
    {
        public PacketRestartZwjResp() : base(CMD_ID_BTSCS.RESTART_ZWJ_RESPONSE) { }
    }

    /// <summary>
    /// Sets the alarms of channels.
    /// </summary>
    public class PacketSetAlarm : PacketSendEx
    {
        public PacketSetAlarm() : base(CMD_ID_BTSCS.SET_ALARM_REQUEST) { }

        public List<AlarmChl> ListChl { get; set; } = new List<AlarmChl>();

        /// <summary>
        /// Each entry is 9 bytes: unit (1), channel as a signed 4-byte value, alarm bits (4).
        /// PacketGetAlarmResp holds its own copy of this lambda with the same layout, so a change
        /// must be made in both.
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            ListChl = c.Items(ListChl, a =>
            {
                a.UnitID = c.U8(a.UnitID);
                a.ChlID = c.I32(a.ChlID);
                a.Alarm = c.U32(a.Alarm);
            });
        }
    }

    public class PacketSetAlarmResp : PacketRespEx
    {
        public PacketSetAlarmResp() : base(CMD_ID_BTSCS.SET_ALARM_RESPONSE) { }
    }

    public class PacketGetAlarmResp : PacketRespEx
    {
        public PacketGetAlarmResp() : base(CMD_ID_BTSCS.GET_ALARM_RESPONSE) { }

        public List<AlarmChl> ListChl { get; set; } = new List<AlarmChl>();

        protected override void Body(PacketCodec c)
        {
            // Same 9-byte entries as PacketSetAlarm, so alarms read here can be sent back through
            // it unchanged.
            ListChl = c.Items(ListChl, a =>
            {
                a.UnitID = c.U8(a.UnitID);
                a.ChlID = c.I32(a.ChlID);
                a.Alarm = c.U32(a.Alarm);
            });
        }
    }

    /// <summary>
    /// A unit and a channel of it.
    /// </summary>
    public class UnitChl
    {
        /// <summary>
        /// A unit and channel of one byte each, so channel numbers here stop at 255.
        /// </summary>
        public byte UnitID { get; set; }

        public byte ChlID { get; set; }

        /// <summary>
        /// Two bytes per entry, shared by the parallel set and delete requests and their answers.
        /// </summary>
        internal static List<UnitChl> Code(PacketCodec c, List<UnitChl> list)
        {
            return c.Items(list, u =>
            {
                u.UnitID = c.U8(u.UnitID);
                u.ChlID = c.U8(u.ChlID);
            });
        }
    }

    public class PacketGetParal : PacketSendEx
    {
        public PacketGetParal() : base(CMD_ID_BTSCS.GET_PARAL_REQUEST) { }
    }

    /// <summary>
    /// The parallel channels of a device; channels with the same InsetTime form one group.
    /// </summary>
    public class PacketGetParalResp : PacketRespEx
    {
        public class ParalUnitChl
        {
            public byte UnitID { get; set; }

            public byte ChlID { get; set; }

            public uint InsetTime { get; set; }
        }

        public List<ParalUnitChl> ListParalChl { get; set; } = new List<ParalUnitChl>();

        public PacketGetParalResp() : base(CMD_ID_BTSCS.GET_PARAL_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // Six bytes per entry: unit (1), channel (1) and the 4-byte InsetTime that groups the
            // entries.
            ListParalChl = c.Items(ListParalChl, p =>
            {
                p.UnitID = c.U8(p.UnitID);
                p.ChlID = c.U8(p.ChlID);
                p.InsetTime = c.U32(p.InsetTime);
            });
        }
    }

    /// <summary>
    /// Makes channels parallel in the server's database: the main channel, then the channels (the
    /// main one first).
    /// </summary>
    public class PacketSetParalDB : PacketSendEx
    {
        public byte ParalMainUnit { get; set; }

        public byte ParalMainChl { get; set; }

        public List<UnitChl> ListParalChl { get; set; } = new List<UnitChl>();

        public PacketSetParalDB() : base(CMD_ID_BTSCS.SET_PARALDB_REQUEST) { }

        /// <summary>
        /// The main unit and channel come first, outside the list; PacketSetParalDBResp returns
        /// only a list, without that main pair.
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            ParalMainUnit = c.U8(ParalMainUnit);
            ParalMainChl = c.U8(ParalMainChl);
            ListParalChl = UnitChl.Code(c, ListParalChl);
        }
    }

    public class PacketSetParalDBResp : PacketRespEx
    {
        public List<UnitChl> ListParalChl { get; set; } = new List<UnitChl>();

        public PacketSetParalDBResp() : base(CMD_ID_BTSCS.SET_PARALDB_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // The answer echoes a list in the same two-byte layout.
            ListParalChl = UnitChl.Code(c, ListParalChl);
        }
    }

    public class PacketDelParal : PacketSendEx
    {
        public List<UnitChl> ListParalChl { get; set; } = new List<UnitChl>();

        public PacketDelParal() : base(CMD_ID_BTSCS.DEL_PARALDB_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            ListParalChl = UnitChl.Code(c, ListParalChl);
        }
    }

    public class PacketDelParalResp : PacketRespEx
    {
        public List<UnitChl> ListParalChl { get; set; } = new List<UnitChl>();

        public PacketDelParalResp() : base(CMD_ID_BTSCS.DEL_PARALDB_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // Same two-byte entries as the delete request.
            ListParalChl = UnitChl.Code(c, ListParalChl);
        }
    }

    public class PacketSetParalResp : PacketRespEx
    {
        public PacketSetParalResp() : base(CMD_ID_BTSCS.SET_PARAL_RESPONSE) { }
    }

    /// <summary>
    /// Upgrades (or restarts) the lower machine.
    /// </summary>
    public class PacketUpdateZwj : PacketSendEx
    {
        /// <summary>
        /// The type byte is the whole body. PacketUpdateZwjData calls base.Body first, so the byte
        /// leads that packet as well, and its constructor sets updateZwj.
        /// </summary>
        public enum type : byte
        {
            updateZwj = 1,
            restart = 2,
        }

        public type UpdateCmdType { get; set; }

        public PacketUpdateZwj() : base(CMD_ID_BTSCS.SENDUPDATEZWJ_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            UpdateCmdType = (type)c.U8((byte)UpdateCmdType);
        }
    }

    public class PacketUpdateZwjResp : PacketRespEx
    {
        public PacketUpdateZwj.type UpdateCmdType { get; set; }

        public PacketUpdateZwjResp() : base(CMD_ID_BTSCS.SENDUPDATEZWJ_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // Reads back the same single byte, as PacketUpdateZwj.type.
            UpdateCmdType = (PacketUpdateZwj.type)c.U8((byte)UpdateCmdType);
        }
    }

    /// <summary>
    /// Upgrades (or restarts) the sub machines.
    /// </summary>
    public class PacketUpdateXwj : PacketSendEx
    {
        /// <summary>
        /// As for the lower machine, PacketUpdateXwjData calls base.Body first, so this byte comes
        /// before its sub-machine list and block fields.
        /// </summary>
        public enum type : byte
        {
            updateXwj = 1,
            restart = 2,
        }

        public type UpdateCmdType { get; set; }

        public PacketUpdateXwj() : base(CMD_ID_BTSCS.SENDUPDATEXWJ_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            UpdateCmdType = (type)c.U8((byte)UpdateCmdType);
        }
    }

    public class PacketUpdateXwjResp : PacketRespEx
    {
        public PacketUpdateXwj.type UpdateCmdType { get; set; }

        public PacketUpdateXwjResp() : base(CMD_ID_BTSCS.SENDUPDATEXWJ_RESPONSE) { }

        protected override void Body(PacketCodec c)
        {
            // The answer carries only the same type byte.
            UpdateCmdType = (PacketUpdateXwj.type)c.U8((byte)UpdateCmdType);
        }
    }

    /// <summary>
    /// How far a sub-machine upgrade is: of XwjCount sub machines the one at CurrXwjIndex is at
    /// Progress percent.
    /// </summary>
    public class PacketUpdateXwjProgressResp : PacketRespEx
    {
        public ushort XwjCount { get; set; }

        public ushort CurrXwjIndex { get; set; }

        public byte Progress { get; set; }

        public PacketUpdateXwjProgressResp() : base(CMD_ID_BTSCS.UPDATEXWJ_PROGRESS_RESPONSE) { }

        /// <summary>
        /// Five bytes: count (2), index (2) and percent (1).
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            XwjCount = c.U16(XwjCount);
            CurrXwjIndex = c.U16(CurrXwjIndex);
            Progress = c.U8(Progress);
        }
    }

    /// <summary>
    /// Lights channels: for each unit the channels as a bit mask.
    /// </summary>
    public class PacketLight : PacketSendEx
    {
        /// <summary>
        /// Item1 is the unit and Item2 is its channel mask. Channels 0 and 2 of unit 1, for
        /// example, give (1, 0x5), because bit 0 plus bit 2 is 1 + 4 = 5.
        /// </summary>
        public List<Tuple<byte, ulong>> ListChls { get; set; } = new List<Tuple<byte, ulong>>();

        public PacketLight() : base(CMD_ID_BTSCS.SEND_LIGHT76_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            // Each entry is 9 bytes: unit (1), then the 64-bit mask (8).
            ListChls = c.List(ListChls, t =>
            {
                byte btUnitID = c.U8(t == null ? (byte)0 : t.Item1);
                ulong nChl = c.U64(t == null ? 0 : t.Item2);
                // When the element is null, the values returned by the codec form a new tuple; a
                // given tuple is passed on as it is, because Tuple cannot be changed in place.
                return t ?? Tuple.Create(btUnitID, nChl);
            });
        }
    }

    public class PacketLightResp : PacketRespEx
    {
        public PacketLightResp() : base(CMD_ID_BTSCS.SEND_LIGHT76_RESPONSE) { }
    }

    /// <summary>
    /// Sets the lower machine's clock: year (2 bytes), month, day, hour, minute, second.
    /// </summary>
    public class PacketSetRtc : PacketSendEx
    {
        /// <summary>
        /// DateTime.Now is taken when the packet is built, so a packet sent later carries that
        /// moment unless Time is set again.
        /// </summary>
        public DateTime Time { get; set; } = DateTime.Now;

        public PacketSetRtc() : base(CMD_ID_BTSCS.UPDATE_RTC_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            // Seven bytes: the year as 2 bytes, then month, day, hour, minute and second as 1 byte
            // each.
            int nYear = c.U16((ushort)Time.Year);
            int nMonth = c.U8((byte)Time.Month);
            int nDay = c.U8((byte)Time.Day);
            int nHour = c.U8((byte)Time.Hour);
            int nMinute = c.U8((byte)Time.Minute);
            int nSecond = c.U8((byte)Time.Second);
            // When encoding, the returned values are the ones just written and Time is left alone.
            // When decoding, a month or day of 0 makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            if (c.IsDecoding)
            {
                Time = new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond);
            }
        }
    }

    public class PacketSetRtcResp : PacketRespEx
    {
        public PacketSetRtcResp() : base(CMD_ID_BTSCS.UPDATE_RTC_RESPONSE) { }
    }

    /// <summary>
    /// A 78-series baking oven's state (sent unasked): its status bits, six pressures and a parameter.
    /// </summary>
    public class PacketBonStatus78 : PacketRespEx
    {
        public ushort BonStatus { get; set; }

        public short Pressure1 { get; set; }

        public short Pressure2 { get; set; }

        public short Pressure3 { get; set; }

        public short Pressure4 { get; set; }

        public short Pressure5 { get; set; }

        public short Pressure6 { get; set; }

        public ushort Param { get; set; }

        public PacketBonStatus78() : base(CMD_ID_BTSCS.BON_STATUS78_RESPONSE) { }

        /// <summary>
        /// Sixteen bytes: the status (2), six signed 2-byte pressures, then Param (2). Because the
        /// pressures are signed, negative readings keep their sign.
        /// </summary>
        protected override void Body(PacketCodec c)
        {
            BonStatus = c.U16(BonStatus);
            Pressure1 = c.I16(Pressure1);
            Pressure2 = c.I16(Pressure2);
            Pressure3 = c.I16(Pressure3);
            Pressure4 = c.I16(Pressure4);
            Pressure5 = c.I16(Pressure5);
            Pressure6 = c.I16(Pressure6);
            Param = c.U16(Param);
        }
    }

    /// <summary>
    /// Opens or closes a press bed: the floor in the high 4 bits, 1 in the low bit to close.
    /// </summary>
    public class PacketBonCtrl74 : PacketSendEx
    {
        public byte LayerNumCtrl { get; set; }

        public PacketBonCtrl74() : base(CMD_ID_BTSCS.SEND_BED_OPEN_CLOSE_REQUEST) { }

        protected override void Body(PacketCodec c)
        {
            // One byte that combines floor and action: floor 3 with close gives (3 << 4) | 1 =
            // 0x31, which is 49.
            LayerNumCtrl = c.U8(LayerNumCtrl);
        }
    }

    public class PacketBonCtrl74Resp : PacketRespEx
    {
        public PacketBonCtrl74Resp() : base(CMD_ID_BTSCS.SEND_BED_OPEN_CLOSE_RESPONSE) { }
    }
}
