using System;
using System.Collections.Generic;
using BTSCS;
using PacketProc;
using BTSPLUS;


namespace Network
{
    #region 向服务器发送 命令基类CmdToSvr

    /// <summary>
    /// 命令基类
    /// </summary>
    public abstract class CmdToSvr
    {
        #region 静态成员
        /// <summary>
        /// 命令类型
        /// </summary>
        public enum CmdType
        {
            /// <summary>
            /// 设置通道配置
            /// </summary>
            SetChlConfig,
            /// <summary>
            /// 设置转换器配置
            /// </summary>
            AllPlcCfgChg,
            /// <summary>
            /// USB方式召测指定数据
            /// </summary>
            UsbRecallData,
            /// <summary>
            /// USB方式召测所有数据
            /// </summary>
            UsbRecallAll,
            /// <summary>
            /// USB方式召测所有转换器配置
            /// </summary>
            AllPlcConfig,
            /// <summary>
            /// 断电记录下发
            /// </summary>
	        MsgPowerOffCfg,
            /// <summary>
            /// 接地告警参数下发
            /// </summary>
	        MsgEarthThreCfg,
            /// <summary>
            /// 软负荷参数下发
            /// </summary>
	        MsgSoftLoadCfg,
            /// <summary>
            /// 查询开关状态与保险丝状
            /// </summary>
	        MsgRelayStatus,
            /// <summary>
            /// 查询开关状态与保险丝状
            /// </summary>
	        MsgRelayStatusSet,
	        /// <summary>
            /// 故障录波启动
	        /// </summary>
            MsgMalRecordStart,
	        /// <summary>
            /// 故障录波系数下发
	        /// </summary>
            MsgMalRecordCmd,
	        /// <summary>
            /// 批量修改转换器的状态，1.配置完成标志
	        /// </summary>
            MsgPlcStatusChg,
	        /// <summary>
            /// 设置通道速率
	        /// </summary>
            MsgPlcRate,
	        /// <summary>
            /// 系统运行模式设置
	        /// </summary>
            MsgPlcRunmode,
            /// <summary>
            /// 发送DBC命令
            /// </summary>
            MsgPlcDbcChg,
            /// <summary>
            /// 设置台区Id
            /// </summary>
            MsgPlcRegIdd,
            /// <summary>
            /// 发送抄读列表
            /// </summary>
            MsgPlcRecList,
            /// <summary>
            /// 发送电能表校表命令
            /// </summary>
            MsgSetBsyzCmd,
            /// <summary>
            /// 发送登录命令给SD
            /// </summary>
            MsgSignInSD,
            /// <summary>
            /// 下发单个通道断路器参数设置指令
            /// </summary>
            MsgSingleMeasureSet,
            /// <summary>
            /// 设置RS485信道的more参数
            /// </summary>
            MsgRs485CfgSet,
            /// <summary>
            /// 下发单个小无线的主从状态信息设置
            /// </summary>
            MsgSingleWlChlSet,
            /// <summary>
            /// 下发单个小无线的配置信息
            /// </summary>
            MsgSingleWlCfgChg,
            /// <summary>
            /// 下发单个小无线的配置信息
            /// </summary>
            MsgSysCfgChg,
            /// <summary>
            /// 召测429数据
            /// </summary>
            MsgAtt7022Query,
            /// <summary>
            /// 遥控旁路
            /// </summary>
            MsgCtrlBypass,
            /// <summary>
            /// dbc配置上传
            /// </summary>
            MsgUpLoadDBC,

            /// <summary>
            /// 透明转发
            /// </summary>
            MsgTransitn,
            /// <summary>
            /// 配置文件
            /// </summary>
            MsgConfigFile,

            /// <summary>
            /// 终端升级
            /// </summary>
            MsgTerminalRedraw,
            /// <summary>
            /// 设置DNS
            /// </summary>
            MsgSetDNS,
			/// <summary>
            /// 设置VPN
            /// </summary>
            MsgSetVPN,

            /// <summary>
            /// 读取远程Uart配置
            /// </summary>
            MsgReadRemoteUART,
			/// <summary>
            /// 设置远程Uart
            /// </summary>
            MsgWriteRemoteUART,

            /// <summary>
            /// 读取A相负荷
            /// </summary>
            MsgReadRemotePowerA,
            /// <summary>
            /// 读取B相负荷
            /// </summary>
            MsgReadRemotePowerB,
            /// <summary>
            /// 读取C相负荷
            /// </summary>
            MsgReadRemotePowerC,
            /// <summary>
            /// 读取三相负荷
            /// </summary>
            MsgReadRemotePowerABC,
            /// <summary>
            /// 读取状态量
            /// </summary>
            MsgReadRemoteState,
            /// <summary>
            /// 读取数字量
            /// </summary>
            MsgReadRemoteDigital,

            /// <summary>
            /// 读取UPS的使用状态
            /// </summary>
            MsgReadUPSState,
            /// <summary>
            /// 设置UPS的使用状态
            /// </summary>
            MsgWriteUPSState,

            /// <summary>
            /// 下发电能表数据
            /// </summary>
            MsgReadAmmeter,
            /// <summary>
            /// 设置电能表台表设置
            /// </summary>
            MsgSetAmmeter,
            /// <summary>
            /// 获取电能表台表设置
            /// </summary>
            MsgGetAmmeter,
            /// <summary>
            /// 获取电能表台表设置成功的结果
            /// </summary>
            MsgGetAmmeterResult,
			
            /// <summary>
            /// Added to the enum without a description, like MsgReadLocalDigitalV2.
            /// </summary>
            MsgReadLocalDigital,

            MsgReadLocalDigitalV2,

            /// <summary>
            /// 停止单次发送指令
            /// </summary>
            MsgStopSingleSend,
            /// <summary>
            /// 发送指令
            /// </summary>
            MsgSendNewDBC,
            /// <summary>
            /// 发送总线事件控制指令
            /// </summary>
            MsgSendEvent,
            /// <summary>
            /// 发送透传Rs485数据
            /// </summary>
            MsgSendTransmitRs485,
            /// <summary>
            /// 转换器Smbus设置
            /// </summary>
            MsgSmbusSet,
            /// <summary>
            /// 发送所有转换器json配置文件
            /// </summary>
            AllPlcConfigJson,
            // The stages that Network's replies and time-outs and the command classes name. Where one stage
            // goes by two names, the second one is the first one's value, placed right after it.
            /// <summary>
            /// AllPlcConfigJson: CmdSendAllPlcConfigJson and its Plus form are queued under AllPlcConfigJson; the file replies advance SEND_ADAPTER_CONF_JSON (BTSCS) and SendAdapterJsonConf (Plus).
            /// </summary>
            SEND_ADAPTER_CONF_JSON = AllPlcConfigJson,
            SendAdapterJsonConf = AllPlcConfigJson,
            login,
            /// <summary>
            /// login: the login reply advances the login command under this name, while its time-out checks login.
            /// </summary>
            no = login,
            start,
            SendStart,
            StartConfirm,
            SEND_STEP,
            SendStep,
            SEND_PASSWORD,
            SEND_GLOBAL_PRT,
            SendMap,
            SendFile,
            Ready,
            addStep,
            continueChl,
            JUMP_TO_CTL,
            RESET_CHL_FLAG,
            RESET_CHL_STATUS,
            ClearFlag,
            move,
            moveTo,
            moveToChl,
            MovePlus,
            MoveToFtp,
            copyMove,
            UpgradeMove,
            /// <summary>
            /// UpgradeMove: the upgrade-move replies advance UpgradeMove, while the time-out checks upgradeMove for the same command.
            /// </summary>
            upgradeMove = UpgradeMove,
            upgradeMove83,
            CmdUpgradeMovePlus,
            UPGRADE_MOVE_CHL,
            UPGRADE_SEND_FILE,
            hisContinue,
            发送数据恢复指令83,
            specialContinue,
            getChlView,
            GetMap,
            GetParal,
            setParal,
            setParalPlus,
            setMapToDb,
            getPopdom,
            setPopdom,
            getReservePause,
            getConfig,
            GetTestData,
            GetVersionInfo,
            getVersionInfo,
            NET_EVENT_GET_ALARM,
            NET_EVENT_GET_XWJ_VER,
            NET_EVENT_GET_ZWJ_VER,
            NET_EVENT_GET_ZWJIP,
            NET_EVENT_GET_ZWJSN,
            NET_EVENT_ZWJ_SN_EX,
            NET_EVENT_ZWJ_XWJ_SN,
            PACKET_CTRL_LOGIN_MAP_RESP,
            PACKET_DOWNLOAD_760_RESP,
            PACKET_DOWNLOAD_ID_RESP,
            SearchBmsId,
            /// <summary>
            /// SearchBmsId: PacketSearchBmsId is queued under SearchBmsId; its reply advances SearchBMS and its time-out checks searchBmsId.
            /// </summary>
            SearchBMS = SearchBmsId,
            searchBmsId = SearchBmsId,
            SetDBC,
            /// <summary>
            /// SetDBC: CmdSendDBCPlus is queued under SetDBC; its reply advances SetDbcResp.
            /// </summary>
            SetDbcResp = SetDBC,
            SetTempMap,
            SetTempMapEx,
            UpdateXwj,
            /// <summary>
            /// UpdateXwj: CmdUpdateXwjPlus is queued under UpdateXwj; its time-out checks updateXwj.
            /// </summary>
            updateXwj = UpdateXwj,
            updateZwj,
            CaliCmd,
            FormationResult,
            gatherOffset,
            hasXwjConnected,
            KeFile,
            /// <summary>
            /// 非对象形式
            /// </summary>
            None
        };
        #endregion

        #region 属性
        /// <summary>
        /// 接收方
        /// </summary>
        public OnLineInterface SendNetWork
        {
            get
            {
                return _sendNetWork;
            }

            set
            {
                _sendNetWork = value;
            }
        }
        /// <summary>
        /// 当前命令类型
        /// </summary>
        public CmdType CurrCmdType
        {
            get
            {
                return _currCmdType;
            }
        }
        /// <summary>
        /// 最后一次发送时间
        /// </summary>
        public DateTime LastSendTime
        {
            get
            {
                return _lastSendTime;
            }

            set
            {
                _lastSendTime = value;
            }
        }
        /// <summary>
        /// 重发次数
        /// </summary>
        public int ResendTimes
        {
            get
            {
                return _resendTimes;
            }

            set
            {
                _resendTimes = value;
            }
        }
        #endregion

        #region 构造函数
        public CmdToSvr(OnLineInterface netWork)
        {
            _sendNetWork = netWork;
        }
        #endregion

        #region 公用方法
        /// <summary>
        /// 判断命令是否超时: true once nSecondes whole seconds have passed since the last send
        /// </summary>
        public virtual bool IsTimeOut(int nSecondes = 10)
        {
            return (int)(DateTime.Now - _lastSendTime).TotalSeconds >= nSecondes;
        }

        /// <summary>
        /// 判断命令是否允许重发: while fewer than nMaxTimes resends were made
        /// </summary>
        public virtual bool AllowResend(int nMaxTimes = 1)
        {
            return _resendTimes < nMaxTimes;
        }

        /// <summary>
        /// 当命令允许重发时返回的日志信息
        /// </summary>
        public virtual string AllowResendLog(uint cmdListVarKey)
        {
            return String.Format("{0} 命令{1}重发次数:{2}", cmdListVarKey, CurrCmdType, ResendTimes);
        }

        /// <summary>
        /// 当命令超时时返回的日志信息
        /// </summary>
        public virtual string TimeOutLog(uint cmdListVarKey)
        {
            return String.Format("{0} 命令{1}超时,从队列中删除", cmdListVarKey, CurrCmdType);
        }

        /// <summary>
        /// 发送命令
        /// </summary>
        public virtual void SendCmd()
        {

        }

        /// <summary>
        /// 重发命令
        /// </summary>
        public virtual void ResendCmd()
        {

        }

        /// <summary>
        /// 发布下一个命令
        /// </summary>
        public virtual bool SendNextCmd()
        {
            // Default is false, meaning the command has no further packets.
            return false;
        }
        #endregion

        #region 变量
        /// <summary>
        /// 命令类型
        /// </summary>
        protected CmdType _currCmdType = CmdType.None;
        /// <summary>
        /// 接收方
        /// </summary>
        protected OnLineInterface _sendNetWork = null;
        /// <summary>
        /// 最后一次发送时间
        /// </summary>
        protected DateTime _lastSendTime;
        /// <summary>
        /// 重发次数
        /// </summary>
        protected int _resendTimes;
        #endregion
    }
    #endregion
    #region 向服务器发送 命令基类CmdToSvr

    /// <summary>
    /// SubCmd命令基类
    /// </summary>
    public abstract class CmdToSvrPlus : CmdToSvr
    {
        private byte _devType;
        private ushort _devID;
        public byte DevType
        {
            get
            {
                return _devType;
            }
        }

        public ushort DevID
        {
            get
            {
                return _devID;
            }
        }
        public CmdToSvrPlus(OnLineInterface netWork, byte btDevType, ushort sDevID)
            :base(netWork)
        {
            _devType = btDevType;
            _devID = sDevID;
        }

        /// <summary>
        /// Splits a serialized proto larger than 3996 bytes into raw byte sub-packets. Smaller
        /// protos go as one packet with the proto attached.
        /// </summary>
        protected void SetSubCmd(ProtoInterface proto, ushort sCmdID, List<PacketPlus> listCmd)
        {
            //处理大数据
            int subIndex = 0;
            int dataLen = proto.SerializedSize;
            // A proto of exactly 3996 bytes still goes as a single packet.
            if (dataLen > 3996)
            {
                System.IO.MemoryStream memStream = new System.IO.MemoryStream();
                proto.WriteTo(memStream);
                int nOffset = 0;

                PacketPlus tPkt=null;
                // For example, 9000 bytes gives sub-packets of 3996, 3996 and 1008 bytes with
                // SubIndex 0, 1 and 2.
                while (nOffset < dataLen)
                {
                    int size = 3996;
                    if (size + nOffset >= dataLen)
                    {
                        size = dataLen - nOffset;
                    }
                    tPkt = new PacketPlus(sCmdID, null);
                    tPkt.DevType = _devType;
                    tPkt.DevID = _devID;
                    tPkt.ProtoBuf = new byte[size];
                    tPkt.SubIndex = (ushort)subIndex++;
                    tPkt.SubFlagg = PacketPlus.SubFlag.data; 
                    // WriteTo leaves the stream at its end, so each chunk seeks back to its offset
                    // before reading.
                    memStream.Seek(nOffset, System.IO.SeekOrigin.Begin);
                    memStream.Read(tPkt.ProtoBuf, 0, size);
                    listCmd.Add(tPkt);
                    nOffset = nOffset + size;
                }
                // Only the last sub-packet is re-flagged as end. All earlier ones stay data.
                if (tPkt != null)
                {
                    tPkt.SubFlagg = PacketPlus.SubFlag.end;  
                }
                
            }
            else
            {
                // Whole packets leave SubIndex and SubFlagg unset.
                PacketPlus todoPacket = new PacketPlus(sCmdID, proto);
                todoPacket.DevType = _devType;
                todoPacket.DevID = _devID;
                listCmd.Add(todoPacket);
            }
        }
    }
    #endregion
}
