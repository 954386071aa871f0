/*
 * Packs a program image into upgrade packets of at most 3500 bytes addressed to a list of target
 * IDs, then sends them one at a time. The constructor builds nothing; callers set ListXwjID and
 * then call SetBuf, since each packet copies the ID list when it is built. SetBuf picks the file
 * type from the channel type and gives every block the block count, its 1-based index, the CRC32
 * of the whole image and the total size. SendCmd, ResendCmd and SendNextCmd walk _listCmd with
 * _packetIndex, and SendNextCmd returns false past the last packet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSPLUS;
using Common;
using Google.ProtocolBuffers;

namespace Network
{
    /// <summary>
    /// 设置小微机程序升级
    /// </summary>
    public class CmdUpdateXwjPlus : CmdToSvrPlus
    {
        /// <summary>
        /// Target IDs copied into every packet by SetBuf; changes made after SetBuf do not reach
        /// packets already built.
        /// </summary>
        List<uint> _listXwjID = new List<uint>();

        /// <summary>
        /// 升级中位机包
        /// </summary>
        List<PacketPlus> _listCmd = new List<PacketPlus>();

        /// <summary>
        /// 升级文件数据包
        /// </summary>
        public List<PacketPlus> ListCmd
        {
            get { return _listCmd; }
            set { _listCmd = value; }
        }

        /// <summary>
        /// 传递出去使用的
        /// </summary>
        private object _parent = null;
        public object Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        /// <summary>
        /// 接收许外机ID号数组
        /// </summary>
        public List<uint> ListXwjID
        {
            get { return this._listXwjID; }
            set { this._listXwjID = value; }
        }
        public CmdUpdateXwjPlus(OnLineInterface netWork,byte btDevType,ushort sDevID)
            : base(netWork,btDevType, sDevID)
        {
            _currCmdType = CmdToSvr.CmdType.UpdateXwj;
        }


        /// <summary>
        /// buf must not be null. An empty buf yields no packets, and the first send then throws.
        /// </summary>
        public void SetBuf(byte[] buf,ChlType.type chlType)
        {
            // Ceiling division: 10000 bytes gives 2 full blocks plus 3000, so 3 packets.
            int nCount = buf.Count() / 3500;
            if (buf.Count() % 3500 != 0)
                nCount += 1;
            // Unlike the JSON command, this does not reset _packetIndex, so call it before sending
            // starts.
            _listCmd.Clear();
            Crc32 crc32 = new Crc32();
            crc32.CalcCrc32(buf, 0);
            for (int i = 0; i < nCount; i++)
            {
                BTSPLUS.TPacketPutFile.Builder putFileBuilder=BTSPLUS.TPacketPutFile.CreateBuilder() ;
                // Both the XWJ and EMS channel types are sent as channel-board files; every other
                // type is sent as a main-board file.
                if(chlType==Common.ChlType.type.CHLTYPE_XWJ || chlType ==  Common.ChlType.type.CHLTYPE_EMS)
                {
                    putFileBuilder.FileType=(uint)TPacketPutFile.Types.TYPE_FILE.TYPE_EXECUTE_CHL;    //通道板
                }
                else
                {
                    putFileBuilder.FileType=(uint)TPacketPutFile.Types.TYPE_FILE.TYPE_EXECUTE;       //主控板
                }
                putFileBuilder.BlockCount = (uint)nCount;      //块个数
                putFileBuilder.BlockIndex = (uint)(i + 1); //块序号

                int nPart = 3500;
                // The last block copies the remainder: with 10000 bytes and i = 2, 10500 > 10000,
                // so 3000 bytes are copied from offset 7000. An exact multiple of 3500 keeps a
                // full last block.
                if ((i + 1) * 3500 > buf.Count())
                {
                    nPart = buf.Count() % 3500;
                }
                TProtoXwjUpgradeInfo.Builder xwjUpgrade = TProtoXwjUpgradeInfo.CreateBuilder();
                xwjUpgrade.Buf = ByteString.CopyFrom(buf, i * 3500, nPart);
                // The whole ID list is repeated in every block.
                foreach (uint xwj in ListXwjID)
                {
                    xwjUpgrade.XwjIDList.Add(xwj);
                }
                xwjUpgrade.Crc32 = crc32.Get();
                xwjUpgrade.TotalSize = (uint)buf.Count();
                putFileBuilder.XwjUpgrade = xwjUpgrade.Build();
                PacketPlus cmd = new PacketPlus((ushort)CmdID.CmdUpgrade, putFileBuilder.Build());
                cmd.DevType = DevType;
                cmd.DevID = DevID;
                _listCmd.Add(cmd);
            }
        }

        private int _packetIndex = 0;
        /// <summary>
        /// 数据包序号(从零开始)
        /// </summary>
        public int PacketIndex
        {
            get { return this._packetIndex; }
        }

        /// <summary>
        /// 数据长度
        /// </summary>
        public int PacketCount
        {
            get { return _listCmd.Count; }
        }
        public override void SendCmd()
        {
            SendCurrCmd();
            LastSendTime = DateTime.Now;    //上次发送命令时间始终为上次发送命令时间
            ResendTimes = 0;
        }

        /// <summary>
        /// 重发命令，不改变命令传输的序号
        /// </summary>
        public override void ResendCmd()
        {
            SendCurrCmd();
            LastSendTime = DateTime.Now;
            ResendTimes++;
        }

        /// <summary>
        /// 发送下一个命令
        /// </summary>
        /// <returns>如果发送完了，则返回false，如果未发完，则发送下一个命令，返回true</returns>
        public override bool SendNextCmd()
        {
            // Incremented before the check, so once past the end the index stays at PacketCount
            // and ResendCmd only logs an error.
            _packetIndex += 1;
            if (_packetIndex >= PacketCount)//如果发送完了，则返回false
            {
                return false;
            }

            SendCmd();
            return true;
        }

        protected void SendCurrCmd()
        {
            // An empty packet list throws, while a bad index is only logged.
            if (_listCmd.Count == 0)
            {
                throw new Exception("升级数据长度为0");
            }

            if (_packetIndex < 0 || _packetIndex >= PacketCount)
            {
                LogFile.LogErr(string.Format("数据总包数:{0},当前包序号:{1}", PacketCount, _packetIndex));
                return;
            }

            this.SendNetWork.SendCmd(_listCmd[_packetIndex]);
        }
    }
}
