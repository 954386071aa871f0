using BTSCS;

namespace Network
{
    /// <summary>
    /// The commands of the proto requests (PacketProto) the client sends without queueing them, each
    /// the request paired with the answer OnRespEx reads.
    /// </summary>
    public enum CmdId : ushort
    {
        /// <summary>
        /// 设置温箱映射 (ProtocSetTempMap); SEND_TEMP_CONFIG_RESPONSE answers it.
        /// </summary>
        SendSetTempMapWin2 = CMD_ID_BTSCS.SEND_TEMP_CONFIG_REQUEST,
        /// <summary>
        /// 获取温箱映射 (ProtocGetTempMap); GET_TEMP_CONFIG_RESPONSE answers it.
        /// </summary>
        SendGetTempMapWin2 = CMD_ID_BTSCS.GET_TEMP_CONFIG_REQUEST,
        /// <summary>
        /// TFTP升级 (ProtocTFTPFile); SET_KEY_TFTP_RESPONSE answers it.
        /// </summary>
        SendTFtpFile = CMD_ID_BTSCS.SET_KEY_TFTP_REQUEST,
        /// <summary>
        /// 获取服务器接收中位机DF数据的最后时间 (ProtocLastRecDf); GET_LAST_RECDF_TIME_RESPONSE answers it.
        /// </summary>
        SendGetLastRecDfTime = CMD_ID_BTSCS.GET_LAST_RECDF_TIME_REQUEST,
        /// <summary>
        /// 外接设备控制 (ProtocSetOtherDevCtrl); SEND_OTHERDEV_CTRL_RESPONSE answers it.
        /// </summary>
        SendSetOtherDevCtrl3 = CMD_ID_BTSCS.SEND_OTHERDEV_CTRL_REQUEST,
    }
}
