/*
 * Turns the DBC definitions and Smbus settings for one channel into a list of command-233 packets,
 * or into a single stop packet. The send constructor splits the DBCs into BIN and RS485BIN groups.
 * It encodes each group, then the Smbus set, into dictionaries keyed by a packet number that keeps
 * growing across all three, and makes one ProtocSendDBC per dictionary entry. It also merges every
 * item into one combined message and stores its bytes in a yearly database table. Header fields of
 * every message come from the first channel in the list, and errors are logged, which can leave
 * ListCmd partial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using System.IO;
using DBC.Net;
using PacketProc;

namespace Network
{
    /// <br>Description: 发送单总线命令</br>
    public class CmdSendDBC
    {
        #region 属性

        /// <summary>
        /// 命令List
        /// </summary>
        public List<BTSCS.PacketProto> ListCmd
        {
            get
            {
                return _listCmd;
            }
            set
            {
                _listCmd = value;
            }
        }

        /// <summary>
        /// 命令List
        /// </summary>
        private List<BTSCS.PacketProto> _listCmd = new List<BTSCS.PacketProto>();

        /// <summary>
        /// 通道列表
        /// </summary>
        private List<Common.Channel> _listChl = new List<Common.Channel>();
        /// <summary>
        /// DBC列表
        /// </summary>
        private List<Common.DBC> _listDbc = new List<Common.DBC>();
        /// <summary>
        /// Smbus列表
        /// </summary>
        private Common.SMBUS Smbus = new SMBUS();

        /// <summary>
        /// 服务器IP
        /// </summary>
        private string _svrIP = string.Empty;
        #endregion

        #region 构造函数

        /// <summary>
        /// The packets are built here at once. ListCmd holds the result, which is empty or partial
        /// if building failed.
        /// </summary>
        public CmdSendDBC(List<Common.Channel> listChl, List<Common.DBC> listDbc, SMBUS smbus, string strIP)
        {
            _listChl = listChl;
            _listDbc = listDbc;
            this.Smbus = smbus;
            this._svrIP = strIP;
            GetSendDbcCmd();
        }

        /// <summary>
        /// The stop constructor sends the numeric value of the chosen type as SnedType.
        /// </summary>
        public enum StopType
        {
            None = 0, CanBin = 1, Rs485Bin = 2, SmbusBin = 3
        }

        /// <summary>
        /// Builds a single stop packet instead of send packets; listChl must hold at least one
        /// channel.
        /// </summary>
        public CmdSendDBC(List<Channel> listChl, StopType t)
        {
            _listChl = listChl;
            GetStopCmd(t);
        }

        #endregion

        #region 单总线发送
        /// <summary>
        /// 获取单总线发送命令
        /// </summary>
        private void GetSendDbcCmd()
        {
            try
            {
                // Combined message that collects every item of every packet; it is used only for
                // the database copy below.
                BTSCS.ProtocSendDBC.Builder protoBuilder = new ProtocSendDBC.Builder();
                List<BTSCS.ProtocSendDBC.Builder> lstProtoBuilder = new List<BTSCS.ProtocSendDBC.Builder>();
                Dictionary<int, List<BTSCS.DBCItem>> dicListBufDBC = new Dictionary<int, List<DBCItem>>();
                Dictionary<int, List<BTSCS.DBCItem>> dicListBufRs485 = new Dictionary<int, List<DBCItem>>();
                Dictionary<int, List<BTSCS.SmbusItem>> dicListBufSmbus = new Dictionary<int, List<SmbusItem>>();
                // Running totals shared by reference across the three encode calls, so CAN keys
                // come first, RS485 keys follow them, and Smbus keys follow both.
                uint nAllCount = 0;
                int nPackIndex = 0;
                List<Common.DBC> listDbcBin = new List<Common.DBC>();
                List<Common.DBC> listDbcRs485 = new List<Common.DBC>();
                int nDbcCount = 0;
                int nRs485Count = 0;
                string strPath = string.Empty;
                // Stays BIN when neither group has entries. When both BIN and RS485BIN DBCs exist,
                // the RS485BIN check runs second and wins, so the stored record takes RS485BIN.
                Common.DBC.Type dType = Common.DBC.Type.BIN;
                if (_listDbc != null && _listDbc.Count > 0)
                {
                    // DBCs of other send types, and DBCs without messages, are left out here.
                    listDbcBin = _listDbc.FindAll(p => { return p.sendType == Common.DBC.Type.BIN && p.messages.Count > 0; });
                    listDbcRs485 = _listDbc.FindAll(p => { return p.sendType == Common.DBC.Type.RS485BIN && p.messages.Count > 0; });
                }
                if (listDbcBin != null && listDbcBin.Count > 0)
                {
                    nDbcCount = listDbcBin.Count;
                    dType = listDbcBin.First().sendType;
                }

                if (listDbcRs485 != null && listDbcRs485.Count > 0)
                {
                    nRs485Count = listDbcRs485.Count;
                    dType = listDbcRs485.First().sendType;
                }

                if (this.Smbus != null && (!string.IsNullOrWhiteSpace(this.Smbus.Path)))
                {
                    strPath = this.Smbus.Path;
                }

                //包序号，前面的会累加起来
                EncodeDBCItem(listDbcBin, ref dicListBufDBC, ref nAllCount, ref nPackIndex);
                // The order of these calls matters: each one starts its keys where the previous
                // call left nPackIndex.
                EncodeDBCItem(listDbcRs485, ref dicListBufRs485, ref nAllCount, ref nPackIndex);
                EncodeSmbusItem(this.Smbus, ref dicListBufSmbus, ref nAllCount, ref nPackIndex);
                lstProtoBuilder.AddRange(this.AddRangeCanBinData(dicListBufDBC, nDbcCount, nRs485Count, nAllCount, nPackIndex));
                lstProtoBuilder.AddRange(AddRangeRs485BinData(dicListBufRs485, nDbcCount, nRs485Count, nAllCount, nPackIndex));
                lstProtoBuilder.AddRange(AddRangeSmbusData(dicListBufSmbus, nDbcCount, nRs485Count, nAllCount, nPackIndex, strPath));
                // Packets follow the order of the builder list: all CAN packets first, then RS485,
                // then Smbus.
                for (int i = 0; i < lstProtoBuilder.Count; i++)
                {
                    // Each packet wraps one built message under command number 233; the stop
                    // packet uses the same number.
                    BTSCS.PacketProto todoPacket = new PacketProto(233, ProtocSendDBC.DefaultInstance);
                    todoPacket.Proto = lstProtoBuilder[i].Build();
                    _listCmd.Add(todoPacket);
                    // The header is set only once, before the first item is merged, because
                    // SetProtocSendDBC resets CanID to 0 and would wipe the running sum.
                    if (i == 0)
                    {
                        SetProtocSendDBC(protoBuilder, nDbcCount, nRs485Count);
                    }
                    BTSCS.ProtocSendDBC.Builder tempBuilder = lstProtoBuilder[i];
                    if (tempBuilder.DBCDataList.Count > 0)
                    {
                        protoBuilder.AddRangeDBCData(tempBuilder.DBCDataList);
                        // Each packet's CanID is its item count, so the combined CanID ends as the
                        // total item count. For packets of 10, 8 and 3 items it ends at 21.
                        protoBuilder.CanID += tempBuilder.CanID;
                    }

                    if (tempBuilder.Rs485BinDataList.Count > 0)
                    {
                        protoBuilder.AddRangeRs485BinData(tempBuilder.Rs485BinDataList);
                        protoBuilder.CanID += tempBuilder.CanID;
                    }

                    if (tempBuilder.SmbusBinList.Count > 0)
                    {
                        protoBuilder.AddRangeSmbusBin(tempBuilder.SmbusBinList);
                        protoBuilder.CanID += tempBuilder.CanID;
                    }
                }
                // Nothing is stored when no packet was built.
                if (_listCmd.Count > 0)
                {
                    List<byte> tempBuf = new List<byte>();
                    MemoryStream memStream = new MemoryStream();
                    protoBuilder.Build().WriteTo(memStream);
                    tempBuf.AddRange(memStream.ToArray());
                    if (tempBuf.Count > 0)
                    {
                        DateTime dateTimeNow = DateTime.Now;
                        // The table name ends with an underscore and the current four-digit year,
                        // so records go into one table per year.
                        string tableName = "RightSendBinData" + dateTimeNow.ToString("_yyyy");
                        // The device key is made from the first channel's type and ID.
                        uint devUID = ValueValidate.MakeDevUid((byte)_listChl[0].DevType, _listChl[0].DevID);
                        SaveProto.CreateProtoTable(_svrIP, tableName);
                        SaveProto.SaveProtoTableSingle(_svrIP, tableName,
                            devUID, _listChl[0].UnitID, _listChl[0].ChlID, dateTimeNow, (byte)dType, tempBuf);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends here, including an empty channel list or an encode error
                // rethrown below. Packets already added to _listCmd stay in it.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// dbc编码存入listBuff
        /// </summary>
        /// <param name="listDbc"></param>
        /// <param name="nPackIndex"></param>
        /// <param name="dicListBufDBC"></param>
        public void EncodeDBCItem(List<Common.DBC> listDbc, ref Dictionary<int, List<DBCItem>> dicListBufDBC, ref uint nAllCount, ref int nPackIndex)
        {
            try
            {
                // A null or empty list leaves both totals and the dictionary unchanged.
                if (listDbc == null || listDbc.Count == 0)
                    return;

                for (int i = 0; i < listDbc.Count; i++)
                {
                    Common.DBC dbc = listDbc[i];
                    if (dbc == null || dbc.messages.Count == 0)
                    {
                        continue;
                    }
                    //dic<序号，list>是相对值
                    Dictionary<int, List<BTSCS.DBCItem>> dicList = new Dictionary<int, List<DBCItem>>();
                    uint count = 0;
                    // Each DBC picks its encoder by its own send type. The value i + 1 is its
                    // 1-based position in listDbc, and skipped entries still count toward it.
                    if (dbc.sendType == Common.DBC.Type.RS485BIN)
                    {
                        DBCEncode.EncodeRs485BinSend(dbc, dicList, i + 1, ref count);
                    }
                    else
                    {
                        DBCEncode.EncodeGeneralSend(dbc, dicList, i + 1, ref count);
                    }
                    // Keys from the encoder are relative to this DBC, and adding nPackIndex places
                    // them after earlier DBCs. If this DBC yields keys 1 and 2 while nPackIndex is
                    // 3, they land at 4 and 5, and nPackIndex becomes 5. Assigning by key
                    // overwrites an existing entry instead of throwing.
                    foreach (var item in dicList)
                    {
                        for (int j = 0; j < item.Value.Count; j++)
                        {
                            // The items are immutable protobuf messages, so CtrlJump is set
                            // through a builder and the rebuilt item replaces the old one in the
                            // list.
                            var o = item.Value[j].ToBuilder();
                            o.CtrlJump = 2;
                            item.Value[j] = o.Build();
                        }
                        //包序号
                        dicListBufDBC[item.Key + nPackIndex] = item.Value;
                    }
                    //nPackIndex:这一个dbc编码完成后，是要加上count作为下一个dbc编码的起始index
                    nPackIndex += dicList.Count;
                    // Adds the item count that the encoder reported through count.
                    nAllCount += count;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // Rethrows after logging, so the catch in GetSendDbcCmd stops the whole build.
                throw;
            }
        }

        /// <summary>
        /// smbus编码存入listBuff
        /// </summary>
        /// <param name="smbus"></param>
        /// <param name="nPackIndex"></param>
        /// <param name="dicListBufSmbus"></param>
        public void EncodeSmbusItem(SMBUS smbus, ref Dictionary<int, List<SmbusItem>> dicListBufSmbus, ref uint nAllCount, ref int nPackIndex)
        {
            try
            {
                // A null Smbus object, or one with nothing in it, leaves the totals unchanged.
                if (smbus == null || smbus.GetAllCount() == 0)
                    return;

                Dictionary<int, List<BTSCS.SmbusItem>> dicList = new Dictionary<int, List<BTSCS.SmbusItem>>();
                uint count = 0;
                SmbusEncode.Encode(smbus, dicList, ref count);
                foreach (var item in dicList)
                {
                    //包序号
                    dicListBufSmbus[item.Key + nPackIndex] = item.Value;
                }

                // Grows by the size of the whole dictionary. GetSendDbcCmd passes a fresh
                // dictionary, so that equals the number of Smbus packets just added.
                nPackIndex += dicListBufSmbus.Count;
                nAllCount += count;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 设置单总线发送命令
        /// </summary>
        /// <param name="build"></param>
        /// <param name="nDbcCount"></param>
        /// <param name="nRs485Count"></param>
        public void SetProtocSendDBC(ProtocSendDBC.Builder build, int nDbcCount, int nRs485Count)
        {
            try
            {
                // Every header field comes from the first channel. An empty list throws here, and
                // the catch below logs and swallows the exception, leaving the builder partly
                // filled.
                build.DevType = (int)_listChl[0].DevType;
                build.DevID = (int)_listChl[0].DevID;
                build.UnitID = (int)_listChl[0].UnitID;
                build.CanID = 0;
                build.RealChl = _listChl[0].RealChlID;
                // A value of 1 marks a send; the stop packet carries a StopType value instead.
                build.SnedType = 1;
                // Both group counts go into every packet's header, whichever group the packet
                // carries.
                build.CanDbcCount = (uint)nDbcCount;
                build.Rs485DbcCount = (uint)nRs485Count;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 打包送服务
        /// </summary>
        /// <param name="dicListBufDBC"></param>
        public List<BTSCS.ProtocSendDBC.Builder> AddRangeCanBinData(
            Dictionary<int, List<DBCItem>> dicListBufDBC, int nDbcCount, int nRs485Count, uint nAllCount, int nEndIndex)
        {
            List<BTSCS.ProtocSendDBC.Builder> lstProtoBuilder = new List<BTSCS.ProtocSendDBC.Builder>();
            try
            {
                //设置数据部分
                foreach (var item in dicListBufDBC)
                {
                    BTSCS.ProtocSendDBC.Builder tProto = new BTSCS.ProtocSendDBC.Builder();
                    SetProtocSendDBC(tProto, nDbcCount, nRs485Count);
                    tProto.AddRangeDBCData(item.Value);
                    // SetProtocSendDBC set CanID to 0; this replaces it with the packet's item
                    // count, which GetSendDbcCmd sums.
                    tProto.CanID = (uint)tProto.DBCDataCount;
                    lstProtoBuilder.Add(tProto);
                }
                return lstProtoBuilder;
            }
            catch (Exception ex)
            {
                // Returns the builders made before the failure.
                LogFile.LogErr(ex.ToString());
                return lstProtoBuilder;
            }
        }

        public List<BTSCS.ProtocSendDBC.Builder> AddRangeRs485BinData(
            Dictionary<int, List<DBCItem>> dicListBufRs485, int nDbcCount, int nRs485Count, uint nAllCount, int nEndIndex)
        {
            List<BTSCS.ProtocSendDBC.Builder> lstProtoBuilder = new List<BTSCS.ProtocSendDBC.Builder>();
            try
            {
                //设置数据部分
                foreach (var item in dicListBufRs485)
                {
                    BTSCS.ProtocSendDBC.Builder tProto = new BTSCS.ProtocSendDBC.Builder();
                    SetProtocSendDBC(tProto, nDbcCount, nRs485Count);
                    // RS485 items go into their own repeated field, apart from DBCData.
                    tProto.AddRangeRs485BinData(item.Value);
                    tProto.CanID = (uint)tProto.Rs485BinDataCount;
                    lstProtoBuilder.Add(tProto);
                }
                return lstProtoBuilder;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return lstProtoBuilder;
            }
        }

        public List<BTSCS.ProtocSendDBC.Builder> AddRangeSmbusData(
            Dictionary<int, List<SmbusItem>> dicListBufSmbus, int nDbcCount, int nRs485Count, uint nAllCount, int nEndIndex, string strPath)
        {
            List<BTSCS.ProtocSendDBC.Builder> lstProtoBuilder = new List<BTSCS.ProtocSendDBC.Builder>();
            try
            {
                //设置数据部分
                foreach (var item in dicListBufSmbus)
                {
                    BTSCS.ProtocSendDBC.Builder tProto = new BTSCS.ProtocSendDBC.Builder();
                    SetProtocSendDBC(tProto, nDbcCount, nRs485Count);
                    // Only Smbus packets carry the path, which is the empty string when the Smbus
                    // object had none.
                    tProto.SmbusPath = strPath;
                    tProto.AddRangeSmbusBin(item.Value);
                    tProto.CanID = (uint)tProto.SmbusBinCount;
                    lstProtoBuilder.Add(tProto);
                }

                return lstProtoBuilder;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return lstProtoBuilder;
            }
        }
        #endregion

        #region 停止单次发送

        private void GetStopCmd(StopType t)
        {
            try
            {
                // A fixed CanID, where send packets carry an item count.
                uint canId = (uint)0xFF;
                BTSCS.PacketProto todoPacket = new PacketProto(233, ProtocSendDBC.DefaultInstance);
                BTSCS.ProtocSendDBC.Builder tempBuilder = new ProtocSendDBC.Builder();
                tempBuilder.DevType = (int)_listChl[0].DevType;
                tempBuilder.DevID = (int)_listChl[0].DevID;
                tempBuilder.UnitID = (int)_listChl[0].UnitID;
                tempBuilder.CanID = canId;
                tempBuilder.RealChl = _listChl[0].RealChlID;
                tempBuilder.SnedType = (uint)t;
                todoPacket.Proto = tempBuilder.Build();

                // When building succeeds, the list holds exactly this one packet. If _listChl is
                // empty, the exception is logged and the list stays empty.
                _listCmd.Add(todoPacket);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion
    }
}
