/*
 * Builds SetDBC commands for a device channel and sends their packets in order. The first
 * constructor produces a full load of CAN DBC, RS485 binary DBC and SMBus items. It encodes them
 * into one TPacketSetDbc, passes _listCmd for base SetSubCmd to fill, and stores the serialized
 * message in a yearly table on the given server. The second constructor builds a single packet
 * that carries only a stop type. Sending follows an index pattern: SendCmd and ResendCmd send the
 * packet at _packetIndex, and SendNextCmd advances it and returns false when none remain. The
 * first entry of the channel list supplies the real channel, device and unit/channel numbers, so
 * that list must not be empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSPLUS;
using System.IO;
using Common;

using DBC.Net;
namespace Network
{
    using DBC = Common.DBC;

    public class CmdSendDBCPlus : CmdToSvrPlus
    {
        /// <summary>
        /// 下发命令
        /// </summary>
        List<PacketPlus> _listCmd = new List<PacketPlus>();

        /// <summary>
        /// 下发DBC命令 需要下发的DBC链表
        /// </summary>
        List<Channel> _listChl = new List<Channel>();

        /// <summary>
        /// DBC VAL 内容
        /// </summary>
        List<DBC> _listDbc = new List<DBC>();

        /// <summary>
        /// SMBUS 内容
        /// </summary>
        SMBUS Smbus = new SMBUS();

        /// <summary>
        /// 协议保存使用 服务器IP地址
        /// </summary>
        string _svrIP = string.Empty;

        public CmdSendDBCPlus(OnLineInterface netWork, List<Channel> listChl, List<DBC> listDbc,SMBUS smbus,string strIP, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            _listChl = listChl;
            _listDbc = listDbc;
            Smbus = smbus;
            _svrIP = strIP;

            _currCmdType = CmdToSvr.CmdType.SetDBC;
            // GetSendDbcCmd logs and rethrows, so an encoding or save failure surfaces from this
            // constructor.
            GetSendDbcCmd(); 
        }
        public CmdSendDBCPlus(OnLineInterface netWork, List<Channel> listChl, CmdSendDBC.StopType t, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            _listChl = listChl;

            _currCmdType = CmdToSvr.CmdType.SetDBC;
            // GetStopCmd only logs failures, so an empty channel list leaves _listCmd empty and
            // sends do nothing.
            GetStopCmd(t);
        }

        public override void SendCmd()
        {
            this.SendCurrCmd();
            this.LastSendTime = DateTime.Now;    //上次发送命令时间始终为上次发送命令时间
            ResendTimes = 0;
        }

        /// <summary>
        /// 重发命令，不改变命令传输的序号
        /// </summary>
        public override void ResendCmd()
        {
            this.SendCurrCmd();
            this.LastSendTime = DateTime.Now;
            ResendTimes += 1;
        }

        /// <summary>
        /// 发送下一个命令
        /// </summary>
        /// <returns>如果发送完了，则返回false，如果未发完，则发送下一个命令，返回true</returns>
        public override bool SendNextCmd()
        {
            // The index advances first; once it reaches the count, no packet is sent and the retry
            // state is left as it was.
            _packetIndex += 1;
            if (_packetIndex >= _listCmd.Count)//如果发送完了，则返回false
            {
                return false;
            }
            this.SendCurrCmd();
            this.LastSendTime = DateTime.Now;    //上次发送命令时间始终为上次发送命令时间
            ResendTimes = 0;
            return true;
        }

        private void SendCurrCmd()
        {
            // An index past the end sends nothing and raises no error.
            if (_packetIndex < _listCmd.Count)
            {
                this.SendNetWork.SendCmd(_listCmd[_packetIndex]);
            }
        }

        private int _packetIndex = 0;


        private void GetSendDbcCmd()
        {
            try
            {
                TPacketSetDbc.Builder setDbcBuilder = new TPacketSetDbc.Builder();

                List<DBCItem> listBufDBC = new List<DBCItem>();
                List<DBCItem> listBufRs485Bin = new List<DBCItem>();
                List<SmbusItem> listBufSmbus = new List<SmbusItem>();
                uint nAllCount = 0;
                List<DBC> listCanDbc = new List<DBC>();
                List<DBC> listRs485Dbc = new List<DBC>();
                // Never changed below; it is the type recorded with the saved protocol bytes.
                DBC.Type btSendDbcType = DBC.Type.VAL;
                if (_listDbc != null && _listDbc.Count > 0)
                {
                    // DBC entries without messages are dropped, and entries of any other sendType
                    // go into neither list.
                    listCanDbc = _listDbc.FindAll(p => p.sendType == DBC.Type.VAL
                        && p.messages.Count > 0);

                    listRs485Dbc = _listDbc.FindAll(p => p.sendType == DBC.Type.SMBUS_BIN
                        && p.messages.Count > 0);

                }

                if (this.Smbus != null && !string.IsNullOrWhiteSpace(Smbus.Path))
                {
                    setDbcBuilder.SmbusPath = (Smbus.Path);
                }
                // These are counts of DBC entries kept, not of encoded items.
                setDbcBuilder.CanDbcCount = (uint)(listCanDbc.Count);
                setDbcBuilder.Rs485DbcCount = (uint)(listRs485Dbc.Count);

                // Throws if the channel list is empty; the catch below logs the error and rethrows
                // it.
                setDbcBuilder.RealChl = this._listChl[0].RealChlID;

                setDbcBuilder.SnedType = (uint)SnedType.FromVAL;

                // nAllCount is accumulated across the three encoders, while each list is filled
                // separately and added to its own field.
                EncodeDBCItem(listCanDbc, ref listBufDBC, ref nAllCount);
                EncodeDBCItem(listRs485Dbc, ref listBufRs485Bin, ref nAllCount);
                EncodeSmbusItem(Smbus, ref listBufSmbus, ref nAllCount);
                setDbcBuilder.AddRangeDBCData(listBufDBC);
                setDbcBuilder.AddRangeRs485BinData(listBufRs485Bin);
                setDbcBuilder.AddRangeSmbusBin(listBufSmbus);

                // The save below runs only when this call has left packets in _listCmd.
                base.SetSubCmd(setDbcBuilder.Build(), (ushort)CmdID.CmdSetDBC, this._listCmd);

                #region 协议的存储
                if (this._listCmd.Count > 0)
                {
                    List<byte> listSaveItem = new List<byte>();
                    MemoryStream ms = new MemoryStream();
                    // The builder has not changed since SetSubCmd, so these bytes are the same
                    // message that was packetized.
                    setDbcBuilder.Build().WriteTo(ms);
                    listSaveItem.AddRange(ms.ToArray());
                    if (listSaveItem.Count > 0)
                    {
                        DateTime dtNow = DateTime.Now;
                        // The current year is appended after an underscore, so each year gets its
                        // own table.
                        string strTableName = "RightSendBinData" + dtNow.ToString("_yyyy");
                        ///与下发到之行数据一样的 大项的UID  单元号  通道号
                        uint uiDevUid = ValueValidate.MakeDevUid((byte)this._listChl[0].DevType, this._listChl[0].DevID);
                        ///若数据库未创建表先创建
                        SaveProto.CreateProtoTable(_svrIP, strTableName);
                        ///保存数据
                        SaveProto.SaveProtoTableSingle(_svrIP, strTableName, uiDevUid, this._listChl[0].UnitID,
                            this._listChl[0].ChlID, dtNow, (byte)btSendDbcType, listSaveItem);
                    }
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 将DBC值转成编码的Item
        /// </summary>
        /// <param name="listDbc"></param>
        /// <param name="listBufDBC"></param>
        /// <param name="nAllCount"></param>
        public void EncodeDBCItem(List<DBC> listDbc, ref List<DBCItem> listBufDBC, ref uint nAllCount)
        {
            try
            {
                if (listDbc == null || listDbc.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < listDbc.Count; i++)
                {
                    // Null entries and entries without messages are skipped, yet i still advances,
                    // so the index passed to the encoder stays the entry's 1-based position in
                    // listDbc.
                    if (null != listDbc[i] && listDbc[i].messages.Count > 0)
                    {
                        List<DBCItem> listBuf = new List<DBCItem>();
                        uint nGetCount = 0;
                        if (listDbc[i].sendType == DBC.Type.SMBUS_BIN)
                        {
                            // SMBUS_BIN entries use the RS485 binary encoder; every other sendType
                            // uses the general encoder.
                            DBCEncodePlus.EncodeRs485BinSend(listDbc[i], listBuf, i + 1, ref nGetCount);
                        }
                        else
                        {
                            DBCEncodePlus.EncodeGeneralSend(listDbc[i], listBuf, i + 1, ref nGetCount);
                        }
                        for (int j = 0; j < listBuf.Count; j++)
                        {
                            DBCItem.Builder dbcItemDefault = listBuf[j].ToBuilder();
                            // Every encoded item is rebuilt with CtrlJump forced to normal before
                            // it is added.
                            dbcItemDefault.CtrlJump = (uint)CtrlJump.CTRL_JUMP_NORMAL;
                            listBufDBC.Add(dbcItemDefault.Build());
                        }
                        // The count reported by the encoder is added, not listBuf.Count.
                        nAllCount += nGetCount;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// SMBUS值
        /// </summary>
        /// <param name="smbus"></param>
        /// <param name="listBufSmbus"></param>
        /// <param name="nAllCount"></param>
        public void EncodeSmbusItem(SMBUS smbus,ref List<SmbusItem> listBufSmbus, ref uint nAllCount)
        {
            try
            {
                // Returns with nothing added when there is no SMBus data. An exception is logged
                // and passed on, so no packet with partial items is built.
                if (smbus == null || smbus.GetAllCount() == 0)
                {
                    return;
                }
                List<SmbusItem> listBufSmbusPart = new List<SmbusItem>();
                uint nGetCount = 0;
                SmbusEncodePlus.Encode(smbus, listBufSmbusPart, ref nGetCount);
                for (int i = 0; i < listBufSmbusPart.Count; i++)
                {
                    SmbusItem.Builder smbusItemDefault = listBufSmbusPart[i].ToBuilder();
                    smbusItemDefault.CtrlJump = (uint)CtrlJump.CTRL_JUMP_NORMAL;
                    listBufSmbus.Add(smbusItemDefault.Build());
                }
                // This adds the size of the whole output list, not just the items appended in this
                // call; with the fresh empty list from GetSendDbcCmd the two are equal.
                nAllCount += (uint)listBufSmbus.Count;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        private void GetStopCmd(CmdSendDBC.StopType t)
        {
            try
            {
                // The stop packet uses the fixed CAN ID 255.
                uint canId = 255;

                TPacketSetDbc.Builder setDbcBuilder = new TPacketSetDbc.Builder();
                setDbcBuilder.CanID = canId;
                setDbcBuilder.RealChl = this._listChl[0].RealChlID;
                // The requested stop type goes into the same SnedType field that GetSendDbcCmd
                // sets to FromVAL.
                setDbcBuilder.SnedType = (uint)t;

                // Built directly as one packet, not through SetSubCmd, and addressed to the first
                // channel's device rather than the constructor's device.
                PacketPlus cmd = new PacketPlus((ushort)CmdID.CmdSetDBC, setDbcBuilder.Build());
                cmd.DevType = (byte)this._listChl[0].DevType;
                cmd.DevID = this._listChl[0].DevID;
                _listCmd.Add(cmd);
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
