namespace Network
{
    public class PacketDefine
    {
        /// <summary>
        /// This is an upper bound for one packet. The payload must be smaller, since header and
        /// tail bytes share the space.
        /// </summary>
        public const int LEN_BUF = 4096;            //包大小，实际传输的数据大小还要小于该值
        public const int LEN_START_FLAG = 8;            //文件流开始标记长度

        public const byte FLAG_PACK_START = 0xff;     //包起始标志
        public const byte FLAG_PACK_END = 0x5A;       //包结束标志

        public const int LEN_CMD_HEAD = 13;            //命令头大小,包括包起始字符到命令码
        /// <summary>
        /// The extended header is 2 bytes longer than the plain one (15 vs 13), like the response
        /// headers (16 vs 14).
        /// </summary>
        public const int LEN_CMD_EX_HEAD = 15;            //命令头大小,包括包起始字符到扩展命令码
        public const int LEN_RESP_HEAD = 14;            //应答包头大小
        public const int LEN_RESP_EX_HEAD = 16;            //应答包头大小
        public const int LEN_TAIL = 2;                  //命令尾大小

        public const int LOC_CMD_LEN = 10;            //命令长度在字符串中位置

        public const int LOC_CMD = 12;                 //命令位置
        public const int LOC_CMD_EX = 14;                 //扩展命令位置
        /// <summary>
        /// Plus extended commands sit at offset 13, one byte before the classic extended command
        /// position of 14.
        /// </summary>
        public const int LOC_CMD_PLUS_EX = 13;          //plus扩展命令位置

        public const int LEN_COPYRIGHT = 6;             //版权代码长度
        public const int LEN_GUID = 16;                 //校验码长度
        public const byte RESULT_FAILED = 0xfa;           //处理失败，处理出现异常
        /// <summary>
        /// 0xff as a result byte marks an extended command, not a failure. RESULT_FAILED is 0xfa.
        /// </summary>
        public const byte RESULT_EX = 0xff;               //扩展命令
        public const byte RESULT_NO_ERR = 0;                //没有异常
        /// <summary>
        /// The same byte value is used for extended commands and extended responses. Plus responses
        /// use 0xff instead.
        /// </summary>
        public const byte CMD_EX = 0xfe;                   //扩展命令
        public const byte RESP_EX = 0xfe;                   //应答扩展命令
        public const byte CMD_PLUS_EX = 0x7f;           //plus扩展命令
        public const byte RESP_PLUS_EX = 0xff;           //plus扩展命令

        public const byte CMD_CONNECT = 0x00;           //连接服务器的命令
        public const byte RESP_CONNECT = 0x80;          //连接服务器的应答

        public const byte START_FLAG = 0xef;            //数据流开始标志
        public const byte END_PACK_FLAG = 0xee;         //数据流包结束标志
        #region plus

        /// <summary>
        /// 细节校准
        /// </summary>
        public const int DETECT_SYNC_CMD = 0;

        /// <summary>
        /// 控制命令
        /// </summary>
        public const int CONTROL_COMMAND_CMD = 0x0003;

        /// <summary>
        /// 协议版本号
        /// </summary>
        public const int PROTOCOL_VER = 0x0000;
        /// <summary>
        /// 心跳调优
        /// </summary>
        public const ushort LIFE_FRAME = 0x0000;
        /// <summary>
        /// 时间同步
        /// </summary>
        public const ushort TIME_SYNC = 0x0001;
        /// <summary>
        /// 设备信息
        /// </summary>
        public const ushort DEV_INFO = 0x0801;

        /// <summary>
        /// 设备启动
        /// </summary>
        public const ushort DEV_START = 0x0301;
        /// <summary>
        /// 设备停止
        /// </summary>
        public const ushort DEV_STOP = 0x0302;
        /// <summary>
        /// 设备暂停
        /// </summary>
        public const ushort DEV_PAUSE = 0x0303;
        /// <summary>
        /// 设备继续
        /// </summary>
        public const ushort DEV_CONTINUE = 0x0304;
        /// <summary>
        /// 设备跳步
        /// </summary>
        public const ushort DEV_JUMP = 0x0305;

        /// <summary>
        /// 清除异常故障
        /// </summary>
        public const ushort ERR_CLEAR = 0x0310;
        #endregion
    }
}
