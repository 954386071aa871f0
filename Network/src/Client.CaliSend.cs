/*
 * Builds calibration commands for one box and channel of a device and sends them. Each public
 * method asks CaliPacketFactory.CreateXWJPrtclMsg for a packet of one XWJ packet type, fills its
 * fields from the arguments, and passes it to SendCaliZWJPacket with ZWJ_CONFIG_CMD_TYPE and the
 * caller's CailMessage. Box and channel numbers arrive one-based and reach the factory zero-based;
 * commands aimed at the whole box pass channel 0. Methods that need a specific packet class cast
 * the factory result with "as", and most of them send nothing when that cast yields null. A few
 * also copy request details into the CailMessage before sending.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Timers;
using System.Net.NetworkInformation;
using Log;
using NetworkBase;
using Common;
using Common.Cail;
using Common.Cail.Calculate;
using static Common.Cail.CailEnum;   

namespace Network
{
	/// <summary>
	/// A TCP/IP client that communicates with the TCP server
	/// </summary>
	public partial class Client : OnLineEx,IClient
	{
		#region 辅助定制标定-采集

        /// <summary>
        /// Requests the calibration segment info for one channel, range and AD/DA step type. Box 1
        /// and channel 1 become indices 0 and 0 for the factory. Only stepADType is recorded on
        /// cailMessage here, not the range.
        /// </summary>
        public void SendCaliXWJGetCaliSegment(DevType.type devType, ushort sDevID, int boxID, int chlID,  Common.Cail.CailEnum.StepADType type, byte iRangeIndex, CailMessage cailMessage)
        {
            // A null result, either from the factory or from a packet of another class, skips the
            // send without any error.
            CaliXWJGetCaliSegment pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_CALI_GET_SEG_INFO, boxID - 1, chlID - 1) as CaliXWJGetCaliSegment;
            if (null != pack)
            {
                pack.rangeIndex = iRangeIndex;
                pack.CaliType = (byte)type;
                // Stores the requested step type on the message object that travels with the
                // packet into SendCaliZWJPacket.
                cailMessage.stepADType = type;
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Writes one segment's K/B coefficients and its high and low points to a channel. IsAD
        /// picks whether the AD set or the DA set of kbTemp is copied. Both the integer and float
        /// forms of K and B are filled, and IsfloatKB is copied as given.
        /// </summary>
        public void SendSendCaliXWJSetCaliData(DevType.type devType, ushort sDevID, int boxID, int chlID, KBValue kbTemp, bool IsAD, byte segIndex,
                                            byte type, bool isCurrentInfo, byte iRangeIndex, CailMessage cailMessage, bool IsfloatKB)
        {
            CaliXWJSetCaliData pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_CALI_NEW_CALI_DATA, boxID - 1, chlID - 1) as CaliXWJSetCaliData;
            if (null != pack)
            {
                pack.IsfloatKB = IsfloatKB;
                if (IsAD)
                {
                    // The integer K goes through an unchecked cast to UInt32, so a negative lAD_K
                    // would wrap to a large value. B is cast to int and keeps its sign.
                    pack.KValue = (UInt32)(kbTemp.lAD_K);
                    pack.BValue = (int)(kbTemp.lAD_B);
                    pack.fKValue = kbTemp.fAD_K;
                    pack.fBValue = kbTemp.fAD_B;
                    pack.HighPoint = (UInt32)(kbTemp.lADHighPoint);
                    pack.LowPoint = (UInt32)(kbTemp.lADLowPoint);
                }
                else
                {
                    pack.KValue = (UInt32)(kbTemp.lDA_K);
                    pack.BValue = (int)(kbTemp.lDA_B);
                    pack.fKValue = kbTemp.fDA_K;
                    pack.fBValue = kbTemp.fDA_B;
                    pack.HighPoint = (UInt32)(kbTemp.lDAHighPoint);
                    pack.LowPoint = (UInt32)(kbTemp.lDALowPoint);
                }
                // segIndex is copied without conversion, unlike box and channel. The inline note
                // gives its range as 1 to framenum.
                pack.CaliPlace1 = (byte)(segIndex);//1~framenum

                // Each packet carries exactly one segment, defined by its two points.
                pack.CaliPoints = (byte)(2);
                pack.CaliType = type;

                // The range index goes into exactly one of the two range fields, and the other is
                // zeroed. For example, iRangeIndex 3 with isCurrentInfo true gives CurRangeType 3
                // and VolRangeType 0; with false it gives 0 and 3.
                if (isCurrentInfo)
                {
                    pack.CurRangeType = iRangeIndex;
                    pack.VolRangeType = 0;
                }
                else
                {
                    pack.CurRangeType = 0;
                    pack.VolRangeType = iRangeIndex;
                }
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Sends the box-level calibration record: time bytes, two version numbers and an operator
        /// name. Channel is fixed at 0.
        /// </summary>
        public void SendCaliXWJSetCaliBaseInfo(DevType.type devType, ushort sDevID, int boxID, byte[] CaliTime, UInt32 CaliSoftVer, UInt32 ToolSoftVer, string strCaliPersion, CailMessage cailMessage)
        {
            CaliXWJSetCaliBaseInfo pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_CALI_SET_BASE_INFO, boxID - 1, 0) as CaliXWJSetCaliBaseInfo;
            if (null != pack)
            {
                // The CaliTime array is assigned as given, with no length check here.
                pack.CaliDateTime = CaliTime;
                pack.CaliSoftVer = CaliSoftVer;
                pack.CaliToolSoftVer = ToolSoftVer;
                pack.CaliPersion = new byte[8];
                // The name is encoded with the platform default encoding and copied into a fixed
                // 8-byte field. A 5-byte result fills bytes 0 to 4 and leaves 3 zero bytes. A
                // 12-byte result keeps only its first 8 bytes.
                byte[] pId = System.Text.Encoding.Default.GetBytes(strCaliPersion);
                int pIdLen = 8;
                if (pId.Length < 8)
                {
                    pIdLen = pId.Length;
                }
                Array.Copy(pId, pack.CaliPersion, pIdLen);
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Requests the box's calibration base info. The factory result is used as the base
        /// CaliXWJPacket, so no cast or null check happens before the send.
        /// </summary>
        public void SendCaliXWJGetCaliBaseInfo(DevType.type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_CALI_GET_BASE_INFO, boxID - 1, 0);

            SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
        }
        /// <summary>
        /// Starts a constant-voltage step on a channel with a set value in the chosen range. The
        /// CV, DV, CC and DC senders below differ only in packet type and class.
        /// </summary>
        public void SendCaliXWJSetStepCV(DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, UInt32 SetValue, CailMessage cailMessage)
        {
            CaliXWJSetStepCV pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_STEP_CV, boxID - 1, chlID - 1) as CaliXWJSetStepCV;
            if (null != pack)
            {
                pack.CurRangeType = nRangeIndex;
                pack.SetValue = SetValue;
                // A value of 1 marks the range as chosen by the user, not picked by the device.
                // All four step senders set this flag.
                pack.SelectRangeByUser = 0x01;

                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        public void SendCaliXWJSetStepDV(DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, UInt32 SetValue, CailMessage cailMessage)
        {
            CaliXWJSetStepDV pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_STEP_DV, boxID - 1, chlID - 1) as CaliXWJSetStepDV;
            if (null != pack)
            {
                pack.CurRangeType = nRangeIndex;
                pack.SetValue = SetValue;
                pack.SelectRangeByUser = 0x01;

                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        public void SendCaliXWJSetStepCC(DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, UInt32 SetValue, CailMessage cailMessage)
        {
            CaliXWJSetStepCC pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_STEP_CC, boxID - 1, chlID - 1) as CaliXWJSetStepCC;
            if (null != pack)
            {
                pack.CurRangeType = nRangeIndex;
                pack.SetValue = SetValue;
                pack.SelectRangeByUser = 0x01;

                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        public void SendCaliXWJSetStepDC(DevType.type devType, ushort sDevID, int boxID, int chlID, byte nRangeIndex, UInt32 SetValue, CailMessage cailMessage)
        {
            CaliXWJSetStepDC pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_STEP_DC, boxID - 1, chlID - 1) as CaliXWJSetStepDC;
            if (null != pack)
            {
                pack.CurRangeType = nRangeIndex;
                pack.SetValue = SetValue;
                pack.SelectRangeByUser = 0x01;

                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Asks a channel for sample info of the given sampleType. The cast to byte is a no-op
        /// because the parameter is already a byte.
        /// </summary>
        public void SendCaliXWJGetSampleInfo(DevType.type devType, ushort sDevID, int boxID, int chlID, byte sampleType, CailMessage cailMessage)
        {
            CaliXWJGetSampleInfo pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_GET_SAMPLE_INFO, boxID - 1, chlID - 1) as CaliXWJGetSampleInfo;
            if (null != pack)
            {
                pack.SampleType = (byte)sampleType;
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Starts zero-point calibration on a channel. The zero-calibration type and both range
        /// indices are copied as given.
        /// </summary>
        public void SendCaliXWJStartZeroPoint(DevType.type devType, ushort sDevID, int boxID, int chlID, byte ZeroCaliType, byte CurRangeType, byte VolRangeType, CailMessage cailMessage)
        {
            CaliXWJStartZeroPoint pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_START_ZERO_POINT, boxID - 1, chlID - 1) as CaliXWJStartZeroPoint;
            if (null != pack)
            {
                pack.ZeroCaliType = (byte)ZeroCaliType;
                pack.CurRangeType = (byte)CurRangeType;
                pack.VolRangeType = (byte)VolRangeType;
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Asks a channel for its voltage and current readings of the given sampleType. The packet
        /// layout matches the sample-info request, but the packet type differs.
        /// </summary>
        public void SendCaliXWJGetVoltCurr(DevType.type devType, ushort sDevID, int boxID, int chlID, byte sampleType, CailMessage cailMessage)
        {
            CaliXWJGetVoltCurr pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_GET_VOLTCURR, boxID - 1, chlID - 1) as CaliXWJGetVoltCurr;
            if (null != pack)
            {
                pack.SampleType = (byte)sampleType;
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Sets which calibration segment a channel uses for a step type. Unlike
        /// SendSendCaliXWJSetCaliData, it takes both range indices explicitly.
        /// </summary>
        public void SendCaliXWJSetCaliSegment(DevType.type devType, ushort sDevID, int boxID, int chlID, Common.Cail.CailEnum.StepADType stCaliType, byte CaliSegmentID, byte CurRangeIndex, byte VolRangeIndex, CailMessage cailMessage)
        {
            CaliXWJSetCaliSegment pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_CALI_SET_SEG_INFO, boxID - 1, chlID - 1) as CaliXWJSetCaliSegment;
            if (null != pack)
            {
                pack.CaliType = (byte)stCaliType;
                pack.CaliSegment = CaliSegmentID;
                pack.CurRangeType = CurRangeIndex;
                pack.VolRangeType = VolRangeIndex;

                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Reads back one segment's calibration data for a channel, selected by step type, range
        /// and segment.
        /// </summary>
        public void SendCaliXWJGetCaliData(DevType.type devType, ushort sDevID, int boxID, int chlID, Common.Cail.CailEnum.StepADType stCaliType, byte CaliSegmentIndex, byte rangeIndex, CailMessage cailMessage)
        {
            CaliXWJGetCaliData pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_CALI_CALI_DATA, boxID - 1, chlID - 1) as CaliXWJGetCaliData;
            if (null != pack)
            {
                pack.rangeIndex = rangeIndex;
                pack.CaliType = (byte)stCaliType;

                pack.CaliSegmentIndex = CaliSegmentIndex;
                // Copies step type, range and segment onto cailMessage, so the message object
                // carries the same three values as the packet.
                cailMessage.stepADType = stCaliType;
                cailMessage.nRangeIndex = rangeIndex;
                cailMessage.nSegIndex = CaliSegmentIndex;

                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }

        /// <summary>开通道工装，关掉所有通道的继电器</summary>
        public void SendCaliXWJSetChannelShut(DevType.type devType, ushort sDevID, int boxID, int chlID, CailMessage cailMessage)
        {
            // Sends a bare command with no payload fields; only the box and channel indices from
            // the factory are set.
            CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_CHANNEL_SHUT, boxID - 1, chlID - 1);

            SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
        }
        /// <summary>获取当前安时通道值</summary>
        public void SendCaliXWJGetAucChannelValue(DevType.type devType, ushort sDevID, int boxID, int chlID, CailMessage cailMessage)
        {
            CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_GET_AUC_CHANNEL_VALUE, boxID - 1, chlID - 1);

            SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
        }

        /// <summary>读取板载辅助温度 </summary>
        public void SendCaliXWJGetTemperatureValue(DevType.type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            // Box-level read; channel index is fixed at 0.
            CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_GET_TEMPERATURE_VALUE, boxID - 1, 0);

            SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
        }

        /// <summary>下发温度传感器温度电阻表 </summary>
        public void SendCaliXWJSetTresistorTable(DevType.type devType, ushort sDevID, int boxID, byte PackageNo, byte SensorType,
                                                short MaxTemprature, short MinTemprature, byte TempratuACKace, CailMessage cailMessage)
        {
            CaliXWJSetTresistorTable pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_TRESISTOR_TABLE, boxID - 1, 0) as CaliXWJSetTresistorTable;
            if (null != pack)
            {
                pack.PackageNo = (byte)PackageNo;
                pack.SensorType = (byte)SensorType;
                pack.MaxTemprature = (short)MaxTemprature;
                pack.MinTemprature = (short)MinTemprature;
                pack.TempratuACKace = (byte)TempratuACKace;

                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }

        /// <summary>下发温度传感器温度电阻表 </summary>
        public void SendCaliXWJSetTresistorTable(DevType.type devType, ushort sDevID, int boxID, byte PackageNo, byte SensorType, short Res, int[] Data, CailMessage cailMessage)
        {
            // Data must hold at least seven elements, or indexing throws IndexOutOfRangeException
            // before anything is sent. Any elements after index 6 are ignored.
            CaliXWJSetTresistorTable pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_TRESISTOR_TABLE, boxID - 1, 0) as CaliXWJSetTresistorTable;
            if (null != pack)
            {
                pack.PackageNo = (byte)PackageNo;
                pack.SensorType = (byte)SensorType;
                pack.Data0 = (int)Data[0];
                pack.Data1 = (int)Data[1];
                pack.Data2 = (int)Data[2];
                pack.Data3 = (int)Data[3];
                pack.Data4 = (int)Data[4];
                pack.Data5 = (int)Data[5];
                pack.Data6 = (int)Data[6];

                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Asks a channel for the result of an earlier operation. checktype defaults to 0 when
        /// omitted.
        /// </summary>
        public void SendCaliXWJCheckOperaResult(DevType.type devType, ushort sDevID, int boxID, int chlID, CailMessage cailMessage, byte checktype=0)
        {
            CaliXWJCheckOperaResult pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_CHECK_OPERA_RESULT, boxID - 1, chlID - 1) as CaliXWJCheckOperaResult;
            if (null != pack)
            {
                pack.CheckType = checktype;
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }

        /// <summary>开始校准计时 </summary>
        public void SendCaliXWJBeginCali(DevType.type devType, ushort sDevID, int boxID, int chlID, CailMessage cailMessage)
        {
            //重新校准 需要初始化计时
            CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_BEGIN_CALI, boxID - 1, chlID - 1);

            SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
        }

        /// <summary>开始停止计时 </summary>
        public void SendCaliXWJEndCali(DevType.type devType, ushort sDevID, int boxID, int chlID, CailMessage cailMessage)
        {

            //结束校准 需要停止计时
            CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_END_CALI, boxID - 1, chlID - 1);

            SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
        }

        /// <summary>下位机值存储EEPROM 初始化 4M的EEPROM</summary>
        public void SendCaliXWJInitEEPROM(DevType.type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {

            CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_INIT_EEPROM, boxID - 1, 0);

            SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
        }

        /// <summary>
        /// Sets the box's auxiliary temperature type by sending the enum's numeric value as one
        /// byte.
        /// </summary>
        public void SendCaliXWJSetTempType(DevType.type devType, ushort sDevID, int boxID, Common.Cail.CailEnum.AuxTempType auxTempType, CailMessage cailMessage)
        {

            CaliXWJSetTempType pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_DEV_TEMPTYPE, boxID - 1, 0) as CaliXWJSetTempType;
            if (null != pack)
            {
                pack.TempType = (byte)auxTempType;
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }

        /// <summary>
        /// Sets how many voltage and current ranges the box treats as valid. Both counts are copied
        /// as given.
        /// </summary>
        public void SendCaliXWJSetValidRangeNum(DevType.type devType, ushort sDevID, int boxID, byte VolRangeNum, byte CurRangeNum, CailMessage cailMessage)
        {

            CaliXWJSetValidRangeNum pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_DEV_VALIDRANGENUM, boxID - 1, 0) as CaliXWJSetValidRangeNum;
            if (null != pack)
            {
                pack.VolRangeNum = VolRangeNum;
                pack.CurRangeNum = CurRangeNum;
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }

        /// <summary>
        /// Reads or writes a box's device configuration. Only readOrSet == 1 fills the
        /// configuration values; any other value sends just the flag and the box type.
        /// </summary>
        public void SendCaliXWJSetDevConfig(DevType.type devType, ushort sDevID, int boxID, byte readOrSet, CailBox box, CailMessage cailMessage,
                                      byte btSampleRate = 0, byte btCVDSupport = 0, byte btLogicChlNum = 0, byte btLogicStart = 0, byte btDesignChlNum = 0)
        {
            CaliXWJSetDevConfig pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_DEV_CONFIG, boxID - 1, 0) as CaliXWJSetDevConfig;
            if (null != pack)
            {
                pack.readOrSet = readOrSet;
                // A mainframe box gets Type 0 and a multimeter box gets Type 0x09 plus isMeterDev.
                // For any other box type, Type and isMeterDev keep whatever values the factory
                // gave them.
                if (box.boxType == Common.Cail.CailEnum.BoxType.BT_MAINFRAME)
                {//主机
                    pack.Type = 0;
                }
                else if (box.boxType == Common.Cail.CailEnum.BoxType.BT_MULTIMETER)
                {//万用表盒
                    pack.isMeterDev = true;
                    pack.Type = 0x09;
                }

                // When readOrSet is 1, the box type decides which fields are filled. A mainframe
                // takes the optional byte arguments, which default to 0. A multimeter takes its
                // values from the CailBox and ignores those arguments.
                if (1 == readOrSet)
                {
                    if (box.boxType == Common.Cail.CailEnum.BoxType.BT_MAINFRAME)
                    {
                        pack.SampleRate = btSampleRate;
                        pack.CVDSupport = btCVDSupport;
                        pack.LogicChlNum = btLogicChlNum;
                        pack.LogicStart = btLogicStart;
                        pack.DesignChlNum = btDesignChlNum;
                    }
                    else if (box.boxType == Common.Cail.CailEnum.BoxType.BT_MULTIMETER)
                    {
                        pack.MultimeterVoltRange = box.MeterVoltRange;
                        pack.MultimeterVoltPrecision = box.MeterVoltPrecision;
                        pack.MultimeterCurrRange = box.MeterCurrRange;
                        pack.MultimeterCurrPrecision = box.MeterCurrPrecision;
                        // SplitFlow is converted with SystemUnit.ToDisplayValue for I_UF, scaled
                        // by 10000 and truncated to uint. For example, a converted 0.25 becomes
                        // 2500 and 0.00005 becomes 0.
                        pack.ResistanceValue = (uint)(SystemUnit.ToDisplayValue(box.SplitFlow, Common.Unit.UnitIndex.I_UF) * 10000);
                        pack.XWJSampleType = box.MeterSampleType;
                    }
                }

                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }

        //摄像头工装
        public void SendCaliToolSetDevConfig(DevType.type devType, ushort sDevID, int boxID, byte readOrSet, CailBox box, CailMessage cailMessage,
                                      byte btSampleRate = 0, byte btCVDSupport = 0, ushort ToolLogicChlNum = 0, byte btLogicStart = 0, ushort ToolDesignChlNum = 0)
        {
            CaliXWJSetDevConfig pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_DEV_CONFIG, boxID - 1, 0) as CaliXWJSetDevConfig;
            if (null != pack)
            {
                pack.readOrSet = readOrSet;
                // Only BT_VIDUICGUN gets Type 0x03. Any other box type still sends the packet,
                // with the factory's default Type and no configuration values.
                if (box.boxType == Common.Cail.CailEnum.BoxType.BT_VIDUICGUN)
                {//摄像头工装
                    pack.Type = 0x03;
                }
                if (readOrSet == 1 && box.boxType == Common.Cail.CailEnum.BoxType.BT_VIDUICGUN)
                {
                    pack.SampleRate = btSampleRate;
                    pack.CVDSupport = btCVDSupport;
                    pack.ToolLogicChlNum = ToolLogicChlNum;
                    pack.LogicStart = btLogicStart;
                    pack.ToolDesignChlNum = ToolDesignChlNum;
                }

                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Sends the function-enable packet with setType 2, taking the never flag and effective
        /// date from the box. funcSet is assigned directly, with no length check here.
        /// </summary>
        public void SendCaliXWJModifyLanguage(DevType.type devType, ushort sDevID, int boxID, byte[] funcSet, CailBox box, CailMessage cailMessage)
        {
            CaliXWJSetEffectiveFunc pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_EFFECTIVE_FUNC, boxID - 1, 0) as CaliXWJSetEffectiveFunc;
            if (null != pack)
            {
                pack.setType = 2;
                pack.never = box.Never;
                pack.effective = box.EfectiveDate;
                pack.funcSet = funcSet;
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }

        /// <summary>
        /// Sends tool info of the kind chosen by eSetToolInfo, whose numeric value becomes setType.
        /// Value 4 adds the bound multimeter serial and bind time. Value 5 adds the borrower name
        /// and borrow time. Any other value sends setType alone.
        /// </summary>
        public void SendCaliToolInfo(DevType.type devType, ushort sDevID, int boxID, CailBox box, eSetToolInfo eSetToolInfo, CailMessage cailMessage)
        {
            CaliXWJSetEffectiveFunc pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_EFFECTIVE_FUNC, boxID - 1, 0) as CaliXWJSetEffectiveFunc;
            if (null != pack)
            {
                pack.setType = (byte)eSetToolInfo;
                if (pack.setType == 4)
                {
                    // The serial bytes are copied into a fixed 24-byte field, truncating longer
                    // input. Shorter input leaves trailing zeros; a 10-byte serial, for example,
                    // fills 10 bytes and leaves 14 zeros.
                    pack.MutiMeterSN = new byte[24];
                    byte[] pId = box.BindMutiMeterSn;
                    int pIdLen = 24;
                    if (pId.Length < 24)
                    {
                        pIdLen = pId.Length;
                    }
                    Array.Copy(pId, pack.MutiMeterSN, pIdLen);
                    pack.BindSNTime = box.BindTime;
                }
                else if (pack.setType == 5)
                {
                    pack.BorrowPerson = new byte[8];
                    // The borrower name goes through the same 8-byte encode and copy used for the
                    // calibration operator name.
                    byte[] pId = System.Text.Encoding.Default.GetBytes(box.BorrowPerson);
                    int pIdLen = 8;
                    if (pId.Length < 8)
                    {
                        pIdLen = pId.Length;
                    }
                    Array.Copy(pId, pack.BorrowPerson, pIdLen);
                    pack.BorrowTime = box.BorrowTime;
                }
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Requests box-level fixed info of the kind given by InfoType, sent as the enum's byte
        /// value.
        /// </summary>
        public void SendCaliXWJGetFixInfo(DevType.type devType, ushort sDevID, int boxID, eGetFixInfo InfoType, CailMessage cailMessage)
        {
            CaliXWJGetFixInfo pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_GET_FIX_INFO, boxID - 1, 0) as CaliXWJGetFixInfo;
            if (null != pack)
            {
                pack.infoType = (byte)InfoType;
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Switches power for a layer and position on the box. BoardAddr is always 32 here.
        /// </summary>
        public void SendSendCaliXWJCtrlPower(DevType.type devType, ushort sDevID, int boxID, byte LayerID, byte plantPos, bool bPower, CailMessage cailMessage)
        {
            CaliXWJCtrlPower pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_COM_LAYER_ONOFF, boxID - 1, 0) as CaliXWJCtrlPower;
            if (null != pack)
            {
                pack.Floor = (byte)LayerID;
                // The status encoding is inverted relative to bPower: true sends 0x00 and false
                // sends 0x01.
                pack.Status = (byte)(bPower ? 0x00 : 0x01);
                pack.PlantPlace = plantPos;
                pack.BoardAddr = 32;
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        public void SendCaliXWJPeculiarFunction(DevType.type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {
            CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_PECULIAR_CTRL, boxID - 1, 0);

            SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
        }
        /// <summary>
        /// Sends only the command type for the pressure and temperature data packet. The cast
        /// result is used without the null check the other typed senders make.
        /// </summary>
        public void SendCaliXWGetAuxTempOffsetOrPresure(DevType.type devType, ushort sDevID, int boxID, Common.Cail.CailEnum.GetOrSetPresureOrTemp cmdType, CailMessage cailMessage)
        {
            CaliXWJPresureOrTempSet pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_PECULIAR_LOWORHIGHPRESURETEMPDATA, boxID - 1, 0) as CaliXWJPresureOrTempSet;
            pack.CmdType = cmdType;
            SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);

        }
        /// <summary>
        /// This overload also fills eight temperature offsets. arraryChnl must hold at least eight
        /// elements, or indexing throws before the send; elements after index 7 are ignored.
        /// </summary>
        public void SendCaliXWGetAuxTempOffsetOrPresure(DevType.type devType, ushort sDevID, int boxID, Common.Cail.CailEnum.GetOrSetPresureOrTemp cmdType, short[] arraryChnl, CailMessage cailMessage)
        {
            CaliXWJPresureOrTempSet pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_PECULIAR_LOWORHIGHPRESURETEMPDATA, boxID - 1, 0) as CaliXWJPresureOrTempSet;
            pack.CmdType = cmdType;
            pack.tempOffset1 = arraryChnl[0];
            pack.tempOffset2 = arraryChnl[1];
            pack.tempOffset3 = arraryChnl[2];
            pack.tempOffset4 = arraryChnl[3];
            pack.tempOffset5 = arraryChnl[4];
            pack.tempOffset6 = arraryChnl[5];
            pack.tempOffset7 = arraryChnl[6];
            pack.tempOffset8 = arraryChnl[7];
            SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
        }
        /// <summary>
        /// Sets the tool mode for a channel. Channel is written again into the packet as a
        /// zero-based short, besides being passed to the factory.
        /// </summary>
        public void SendCaliXWJSetToolMode(DevType.type devType, ushort sDevID, int boxID, int chlID, byte calmode, byte nRangeIndex, double Voltage, byte PwrSrcType, CailMessage cailMessage)
        {
            CaliXWJSetToolMode pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_TOOL_MODE, boxID - 1, chlID - 1) as CaliXWJSetToolMode;
            if (null != pack)
            {
                // For calmode 9 or 10, only mode, range and channel are set. Every other mode also
                // zeroes VolRef and fills Voltage and PwrSrcType.
                if (calmode == 9 || calmode == 10)
                {
                    pack.CalMode = (byte)calmode;
                    pack.range = (byte)nRangeIndex;
                    pack.Chl = (short)(chlID - 1);
                }
                else
                {
                    pack.VolRef = 0;
                    pack.CalMode = (byte)calmode;
                    pack.range = (byte)nRangeIndex;
                    pack.Chl = (short)(chlID - 1);
                    // Voltage is converted with SystemUnit.ToDisplayValue for BV_V and truncated
                    // to int. A converted 12.9 is sent as 12.
                    pack.Voltage = (int)SystemUnit.ToDisplayValue(Voltage, Common.Unit.UnitIndex.BV_V);
                    pack.PwrSrcType = (byte)PwrSrcType;
                }
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }
        }
        /// <summary>
        /// Sets the tool's output voltage for a channel. The converted value is truncated to uint,
        /// so a negative converted value would wrap under the default unchecked cast.
        /// </summary>
        public void SendCaliXWJSetToolOutPutVoltage(DevType.type devType, ushort sDevID, int boxID, int chlID, double Voltage, byte PwrSrcType, CailMessage cailMessage)
        {
            CaliXWJSetToolOutPutVoltage pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_SET_TOOL_OUTPUT_VOLTAGE, boxID - 1, chlID - 1) as CaliXWJSetToolOutPutVoltage;
            if (null != pack)
            {
                pack.Voltage = (uint)SystemUnit.ToDisplayValue(Voltage, Common.Unit.UnitIndex.BV_V);
                pack.PwrSrcType = (byte)PwrSrcType;
                SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
            }

        }

        /// <summary>获取万用表通道采集值 </summary>
        public void SendCaliXWJGetMeterValue(DevType.type devType, ushort sDevID, int boxID, CailMessage cailMessage)
        {

            // Box-level read of the multimeter channel value; channel index is fixed at 0.
            CaliXWJPacket pack = CaliPacketFactory.CreateXWJPrtclMsg(CaliXWJPacketType.XWJPRTCL_PACK_GET_METER_CHL, boxID - 1, 0);

            SendCaliZWJPacket(devType, sDevID, CaliPacketZWJType.ZWJ_CONFIG_CMD_TYPE, pack, cailMessage);
        }

        #endregion
	}
}
