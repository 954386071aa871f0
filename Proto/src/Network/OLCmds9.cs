/*
 * Defines command objects that send requests to the server through OnLineInterface9 and keep the
 * state needed for retries. The base class holds the command type, resend count, last send time
 * and network interface, and numbers each instance from a shared static counter. IsTimeOut and
 * AllowResend read the time and count that SendCmd, ResendCmd and SendNextCmd update. CmdSingle9
 * sends one packet. CmdStart9 first sends the step program in PacketSetStep pieces, one per
 * SendNextCmd, and then sends a PacketStart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTS9;

namespace Network
{
	/// <summary>
	/// 向Server发送的命令实体基类
	/// </summary>
	public abstract class CmdToSvr9
	{
		/// <summary>
		/// 准备发送和服务器相关的命令类型
		/// </summary>
		public enum CmdType
		{
			/// <summary>
			/// <see cref="CmdLogin9"/>
			/// </summary>
			Login = 0,
            /// <summary>
            /// <see cref="CmdStart9"/>
            /// </summary>
            Start,
			/// <summary>
			/// These values follow Login = 0 in declaration order, so Start is 1, ResetStep 2,
			/// ChlMove 3, SetTempBoxProtocal 4, Stop 5 and Continue 6. Inserting a value shifts
			/// every later number.
			/// </summary>
			ResetStep,
			ChlMove,
			SetTempBoxProtocal,
			Stop,
			Continue,
		}

		
		/// <summary>
		/// 当前命令类型，和服务器相关
		/// </summary>
		private CmdType _currCmdType;
		/// <summary>
		/// 重发次数
		/// </summary>
		private int _resendTimes;
		/// <summary>
		/// 发送命令的网络接口类
		/// </summary>
		private OnLineInterface9 _sendNetWork;
      
        /// <summary>
        /// 上次发送的时间
        /// </summary>
        private DateTime _lastSendTime = DateTime.Now;

        /// <summary>
        /// Shared by every command instance. It starts at 1 and is read and incremented once per
        /// construction.
        /// </summary>
        private static uint _packetIndex = 1;

        /// <summary>
        /// 当前命令类型，和服务器相关
        /// </summary>
        public CmdType CurrCmdType => _currCmdType;
        /// <summary>
        /// 重发次数
        /// </summary>
        public int ResendTimes {
            get { return _resendTimes; }
            set { _resendTimes = value; }
        }
        /// <summary>
        /// 上次发送的时间
        /// </summary>
        public DateTime LastSendTime {
            get { return _lastSendTime; }
            set { _lastSendTime = value; }
        }
        
        /// <summary>
        /// 发送命令的网络接口类
        /// </summary>
        public OnLineInterface9 SendNetWork
        {
			get { return _sendNetWork; }
        }

        public object Parent { get;set; }
		public Common.SysConfigParam sysConfig = new Common.SysConfigParam();

        /// <summary>
        /// Set once in the constructor from the static counter. The first command created gets 1,
        /// the next 2, and so on.
        /// </summary>
        public uint GlobalPacketIndex { get; private set; }

        public CmdToSvr9(OnLineInterface9 netWork, CmdType cmdType)
		{
			_sendNetWork = netWork;
			_currCmdType = cmdType;
            GlobalPacketIndex = _packetIndex++;
        }
		
 		/// <summary>
		/// 判断命令是否超时
		/// </summary>
		/// <param name="nSecondes">超时时间</param>
		/// <returns>true超时,false未超时</returns>
		public virtual bool IsTimeOut(int nSecondes = 10)
		{
            // The elapsed time is truncated to whole seconds before comparing. With the default of
            // 10, 9.9 seconds counts as 9 and is not yet a timeout.
            if ((int)(DateTime.Now - _lastSendTime).TotalSeconds >= nSecondes)
            {
                return true;
            }
            return false;
		}

		/// <summary>
		/// 判断命令是否允许重发，命令继承类根据自己的情况判断是否重发，超过nMaxResendTimes次后不允许重发
		/// </summary>
		/// <param name="nMaxTimes">最大允许重发次数</param>
		/// <returns>true允许重发,false不允许重发</returns>
		public virtual bool AllowResend(int nMaxTimes = 1)
		{			
			// With the default of 1, a command just sent by SendCmd (ResendTimes 0) may be resent
			// once. After one ResendCmd the count is 1 and this returns false.
			if (_resendTimes < nMaxTimes)
			{
				return true;
			}
			return false;
		}

        /// <summary>
        /// 发送命令
        /// </summary>
        public abstract void SendCmd();
        /// <summary>
        /// 重发命令
        /// </summary>
        public abstract void ResendCmd();
        /// <summary>
        /// 发送下一个命令
        /// </summary>
        /// <returns>在队列中到立即发送的话返回true</returns>
        public abstract bool SendNextCmd();

        /// <summary>
        /// 当命令允许重发时返回的日志信息
        /// </summary>
        /// <param name="cmdListVarKey"></param>
        /// <returns></returns>
        public virtual string AllowResendLog(uint cmdListVarKey)
		{
			return String.Format("{0} 命令0x{1}重发次数:{2}",
				cmdListVarKey, CurrCmdType, ResendTimes);
		}

		/// <summary>
		/// 当命令超时时返回的日志信息
		/// </summary>
		/// <param name="cmdListVarKey"></param>
		/// <returns></returns>
		public virtual string TimeOutLog(uint cmdListVarKey)
		{
			return String.Format("{0} 命令{1}超时,从队列中删除",
				cmdListVarKey, CurrCmdType);
		}
	}

	/// <summary>
	/// 和Server进行单包通信的命令类
	/// </summary>
	public abstract class CmdSingle9 : CmdToSvr9
    {
		public CmdSingle9(OnLineInterface9 netWork, CmdToSvr9.CmdType cmdType) :
			base(netWork, cmdType)
		{
		}

		/// <summary>
		/// The first send resets the resend count, so retries are counted per send and not per
		/// command lifetime.
		/// </summary>
		public override void SendCmd()
		{
			SendCurrCmd();
			LastSendTime = DateTime.Now;
			ResendTimes = 0;
		}

		/// <summary>
		/// A retry sends the same current packet again and bumps the count that AllowResend checks.
		/// </summary>
		public override void ResendCmd()
		{
			SendCurrCmd();
			LastSendTime = DateTime.Now;
			ResendTimes++;
		}

		/// <summary>
		/// A single-packet command has nothing to send after its only packet, so it reports that no
		/// follow-up went out.
		/// </summary>
		public override bool SendNextCmd()
		{
			return false;
		}
		protected abstract void SendCurrCmd();
	}

	/// <summary>
	/// 登入Server命令类，和Server通信的包
	/// <see cref="CmdToSvr9"/>
	/// <see cref="CmdSingle9"/>
	/// </summary>
	public class CmdLogin9 : CmdSingle9
	{
		public CmdLogin9(OnLineInterface9 netWork) :
			base(netWork, CmdType.Login)
		{
		}

		protected override void SendCurrCmd()
		{ 
			// Sends the same PacketConnect instance on every call, so fields set through Cmd
			// before SendCmd are also used on resend.
			SendNetWork.SendCmd(_cmd);
		}

		PacketConnect _cmd = new PacketConnect();
		public PacketConnect Cmd
		{ 
			get{ return _cmd; }
		}
	}

	/// <summary>
	/// 启动多个通道命令类，多个包通信
	/// </summary>
	public class CmdStart9 : CmdToSvr9
    {
		private List<Common.Channel> _listChl = new List<Common.Channel>();
		public List<Common.Channel> ListChl
		{
			set { _listChl = value; }
			get { return _listChl; }
		}

		private Common.Step9 _step;
		public Common.Step9 Step
		{
			set { _step = value; }
			get { return _step; }
        }

        /// <summary>
        /// 命令执行的进度
        /// </summary>
        protected enum Progress
        {
            /// <summary>
            /// 先下发步骤
            /// </summary>
            Step,
            /// <summary>
            /// 发送启动
            /// </summary>
            Start
        }

        /// <summary>
        /// Built lazily by SendStep the first time a step packet is needed. SendNextCmd reads its
        /// Count, so SendCmd must run before SendNextCmd.
        /// </summary>
        private List<BTS9.Packet> _listStepPacket;
        /// <summary>
        /// Index of the step packet that SendCmd and ResendCmd send while progress is Step. It
        /// starts at 0.
        /// </summary>
        private int _stepPacketIndex;
		/// <summary>
		/// 当前的命令执行进度
		/// </summary>
		protected Progress _currProgress;
		public CmdStart9(OnLineInterface9 netWork) :
			base(netWork, CmdType.Start)
		{
		}

		/// <summary>
		/// Sends whichever packet the current progress selects: a step piece while in Step, or the
		/// start packet once the steps are done.
		/// </summary>
		public override void SendCmd()
		{
			SendCurrCmd(_currProgress);
			LastSendTime = DateTime.Now;
			ResendTimes = 0;
		}

		public override void ResendCmd()
		{
			SendCurrCmd(_currProgress);
			LastSendTime = DateTime.Now;
			ResendTimes ++;
		}

		protected virtual void NextProgress()
		{
			// Moves to the next enum value. From Step this gives Start, the only later value.
			_currProgress = _currProgress + 1;
		}

		/// <summary>
		/// Each call advances one step piece. After the last piece it switches to Start and sends
		/// the start packet. A call made once progress is already Start returns false.
		/// </summary>
		public override bool SendNextCmd()
		{
			switch (_currProgress)
			{
				case Progress.Step:
					{
						// For example, with 3 step packets, calls move the index to 1 and then 2,
						// each sending a piece. The third call makes it 3, which reaches Count, so
						// progress becomes Start.
						_stepPacketIndex++;
						if (_stepPacketIndex >= _listStepPacket.Count)
						{
							NextProgress();
						}
					}
					break;
                // Once Start has been sent there is nothing further to send, so nothing is sent
                // and the timing fields are left unchanged.
                default:
                    return false;
			}
			// Sent right after advancing, and the resend count is reset, so each new piece gets
			// its own retry budget.
			SendCurrCmd(_currProgress);
			LastSendTime = DateTime.Now;
			ResendTimes = 0;
			return true;
		}

        private void SendCurrCmd(Progress progress)
        {
            using (new Common.FuncTime($"CmdStart76.SendCurrCmd:{progress}", 3000))
            {
                switch (progress)
                {
                    case Progress.Step:
                        SendStep();
                        break;
                    case Progress.Start:
                        SendStart();
                        break;
                    default:
                        Common.LogFile.LogErr($"未识别命令:{progress}");
                        break;
                }
            }
		}

        /// <summary>
        /// 发送步骤数据包
        /// </summary>
		private void SendStep()
		{
			// The step packets are generated only when first needed, from the current Step and
			// ListChl values. Changes to those after this point do not rebuild them.
			if (_listStepPacket == null)
			{
				ResetStep();
			}
			// An empty list sends nothing while in Step. The next SendNextCmd then moves the index
			// to 1, which is at least Count 0, and goes on to Start.
			if (_listStepPacket.Count != 0)
			{
				SendNetWork.SendCmd(_listStepPacket[_stepPacketIndex]);
			}
		}

        /// <summary>
        /// 重新生成步骤数据包
        /// </summary>
		private void ResetStep()
		{
			_listStepPacket = MakeStepPackets(_step, _listChl);
		}

        /// <summary>
        /// The step program's middle code in PacketSetStep pieces for the channels (also sent by
        /// CmdResetStep9 and CmdChlMove9); none when the program does not encode.
        /// </summary>
		internal static List<BTS9.Packet> MakeStepPackets(Common.Step9 step, List<Common.Channel> listChl)
		{
			// Returns an empty list when PreSpecialCodeData fails. Otherwise the middle code is
			// split into pieces of up to 60000 bytes, each in a PacketSetStep addressed to the
			// given channels.
			List<BTS9.Packet> listStepPacket = new List<BTS9.Packet>();
            NjobFile file = step.ChangeToNjob();
            // The middle code is written into this 8 MiB scratch buffer, and only the first
            // nStepLen bytes are copied out into packets.
            byte[] b = new byte[8 * 1024 * 1024];
            string strError = string.Empty;
            StepInfoTS info = file.StepInfoo;
            // When this step returns false the method stops before WriteMidCodeData, and the
            // caller gets no step packets.
            if (false == file.PreSpecialCodeData(ref info, file.TestInfoo, ref strError))
                return listStepPacket;
            int nStepLen = file.WriteMidCodeData(ref b, ref info, file.TestInfoo, ref strError);
            UInt32 nPacketCount = 0;
            int nStepIndex = 0;
            while (nStepIndex < nStepLen)
            {
                // Each piece is 60000 bytes except the last, which takes the remainder. For
                // example, a length of 130000 gives pieces of 60000, 60000 and 10000.
                int nTempBufLen = 60000;
                if(nTempBufLen + nStepIndex> nStepLen)
                    nTempBufLen = nStepLen - nStepIndex;
                PacketSetStep packetStep = new PacketSetStep();
                // The NUID comes from the first channel's Zwj when there is one. Otherwise the
                // packet keeps its default NUID.
                if(listChl.Count>0&&listChl[0].Zwj!=null)
                {
                    packetStep.NUID = listChl[0].Zwj.Nuid;
                }
                packetStep.SetChl(listChl);
                packetStep.StepLen = nTempBufLen;
                // PacketIndex counts from 1. In the 130000-byte example the pieces are numbered 1,
                // 2 and 3.
                packetStep.PacketIndex = ++nPacketCount;
                packetStep.StepBuf = new byte[nTempBufLen];
                Array.Copy(b, nStepIndex, packetStep.StepBuf, 0, nTempBufLen);
                listStepPacket.Add(packetStep);
                nStepIndex += nTempBufLen;
            }
            // The total is known only after the loop, so a second pass stamps it on every piece.
            // In the example each piece gets PacketCount 3.
            for (int i = 0; i < listStepPacket.Count; i++)
			{
                ((PacketSetStep)listStepPacket[i]).PacketCount = (UInt16)nPacketCount;
			}
			return listStepPacket;
		}
		
        /// <summary>
        /// 发送启动命令
        /// </summary>
		private void SendStart()
		{
			PacketStart packet = new PacketStart();
            // As with the step packets, the start packet's NUID comes from the first channel's Zwj
            // when it is present.
            if (_listChl.Count > 0 && _listChl[0].Zwj != null)
            {
                packet.NUID = _listChl[0].Zwj.Nuid;
            }
			string channels = packet.SetChl(_listChl);
            // Each channel header in the packet gets the step program's start step ID, so every
            // channel starts at the same step.
            foreach (PackHeadChl chl in packet.ListChl)
            {
				chl.StepID = (ushort)_step.StartStepID;
			}
			// A barcode entry is added for each channel, carrying device, unit and channel
			// identifiers taken from the channel and its Zwj.
			if (_listChl != null && _listChl.Count > 0)
			{
				packet.ListBarcode = new List<PackBarcode>();
				foreach (Common.Channel channel in _listChl)
				{
					PackBarcode barcode = new PackBarcode();
					barcode.DevType = (byte)channel.Zwj.DevType;
					barcode.DevID = (short)channel.DevID;
					barcode.DevNuid = channel.Zwj.Nuid;
					barcode.UnitNuid = channel.Zwj.UnitNuid;
					barcode.UnitID = (byte)channel.UnitIDDisplay;
					barcode.ChlID = (byte)channel.RealChlID;
					barcode.Barcode = channel.Barcode;
					packet.ListBarcode.Add(barcode);
				}
			}
			// The test info repeats the step's start step, creator, SN, names and battery style,
			// taken from the same Step9 used to build the step packets.
			packet.TestInfo.StartStepID = _step.StartStepID;
			packet.TestInfo.Creator = _step.Creator;
			packet.TestInfo.Sn = _step.SN;
			packet.TestInfo.StepName = _step.TestName;
			packet.TestInfo.StepFileName = _step.StepName;
			packet.TestInfo.BatteryType = _step.BatteryStyle;
			Common.LogFile.LogHit(String.Format("{0}发送启动指令", channels));
			SendNetWork.SendCmd(packet);
		}
	}
}
