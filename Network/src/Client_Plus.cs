/*
 * Builds protobuf payloads inside PacketPlus frames to send global protection settings, stop
 * requests and resume requests to a device, and handles the device's replies. On the send side,
 * string settings are converted with SystemUnit.ToDisplayValue and put into builders, and only
 * filled-in values are added. Each reply handler attaches its payload parser to a PacketPlusResp
 * before Decode, then fetches the device's pending command with SendNextCmd or GetLastCmd. It
 * branches on that command's type to raise events, rewrite adapter XML info in MySQL, or set up
 * virtual auxiliary channels. Device.GlobPrt is shared between the two global-protection methods:
 * the send clears it, and only a successful ProcessType 1 reply fills it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using BTSPLUS;



namespace Network
{
	public partial class Client : OnLineEx, IClient
	{		
		/// <summary>
		/// Returns without sending when AllowGlobalPrtPlus is off. Otherwise each optional field is
		/// added only when its string is non-blank, so blank settings are left out of the packet
		/// rather than sent as zero.
		/// </summary>
		private void SendGlobalPrtPlus(Device dev, SysGlobalPrt prt, bool bSend = false)
		{
			if (!AllowGlobalPrtPlus)
			{
				return;
			}
			// Clearing GlobPrt first means the device holds no protection settings until
			// OnPlusRespSendGlobalPrt stores the reply. After a failed reply or a reply whose
			// ProcessType is not 1, it stays null.
			dev.GlobPrt = null;
			// The packet is created with the default message and then turned into a builder. The
			// builder is filled in and written back to pkt.Proto once all fields are set.
			PacketPlus pkt = new PacketPlus((UInt16)PacketPlus.Command.SetGlobalPrt, TPacketGlobalPrt.DefaultInstance);
			TPacketGlobalPrt.Builder prtBld = ((TPacketGlobalPrt)pkt.Proto).ToBuilder();
			// Device type and ID go in the packet header, and the reply handler reads them back to
			// find the device and its pending command.
			pkt.DevType = (byte)dev.DevType;
			pkt.DevID = dev.DevID;
			if (!string.IsNullOrWhiteSpace(prt.FireTempH))
			{
				// Each limit is wrapped in a FloatValue so it can be absent from the message
				// instead of being read as zero.
				prtBld.FireTempUpper = global::google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.FireTempH, Unit.UnitIndex.TempIndex)).Build();
			}
			if (!string.IsNullOrWhiteSpace(prt.FireTempL))
			{
				prtBld.FireTempLower = global::google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.FireTempL, Unit.UnitIndex.TempIndex)).Build();
			}
			if (!string.IsNullOrWhiteSpace(prt.FixErrVoltH))
			{
				prtBld.FixErrVoltUpper = global::google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.FixErrVoltH, Unit.UnitIndex.VoltIndex)).Build();
			}
			if (!string.IsNullOrWhiteSpace(prt.FixErrVoltL))
			{
				prtBld.FixErrVoltLower = global::google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.FixErrVoltL, Unit.UnitIndex.VoltIndex)).Build();
			}
			if (!string.IsNullOrWhiteSpace(prt.FixErrAuxVoltH))
			{
				prtBld.FixErrAuxVoltUpper = global::google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.FixErrAuxVoltH, Unit.UnitIndex.VoltIndex)).Build();
			}
			if (!string.IsNullOrWhiteSpace(prt.FixErrAuxVoltL))
			{
				prtBld.FixErrAuxVoltLower = global::google.protobuf.FloatValue.CreateBuilder().SetValue((float)SystemUnit.ToDisplayValue(prt.FixErrAuxVoltL, Unit.UnitIndex.VoltIndex)).Build();
			}
			// The release-pressure group needs all four of P1, P2, T1 and T2. If any one is blank,
			// the whole group is left out.
			if (!string.IsNullOrWhiteSpace(prt.ReleaseP1) && !string.IsNullOrWhiteSpace(prt.ReleaseP2) && !string.IsNullOrWhiteSpace(prt.ReleaseT1) && !string.IsNullOrWhiteSpace(prt.ReleaseT2))
			{
				TReleaseAirPressureTimeOut.Builder rpBld = TReleaseAirPressureTimeOut.CreateBuilder();
				rpBld.P1 = (float)SystemUnit.ToDisplayValue(prt.ReleaseP1, Unit.UnitIndex.AirIndex);
				rpBld.P2 = (float)SystemUnit.ToDisplayValue(prt.ReleaseP2, Unit.UnitIndex.AirIndex);
				// The times go through BTS.ToUInt32, while the pressures are cast to float.
				rpBld.T1 = BTS.ToUInt32(SystemUnit.ToDisplayValue(prt.ReleaseT1, Unit.UnitIndex.TimeIndex));
				rpBld.T2 = BTS.ToUInt32(SystemUnit.ToDisplayValue(prt.ReleaseT2, Unit.UnitIndex.TimeIndex));
				prtBld.ReleaseAirPressureTimeOut = rpBld.Build();
			}
			// Pressure and voltage are sent together as one group, so both must be filled in.
			if (!string.IsNullOrWhiteSpace(prt.PressCheckCnd) && !string.IsNullOrWhiteSpace(prt.PressCheckVoltL))
			{
				TIdleVoltPress.Builder ipBld = TIdleVoltPress.CreateBuilder();
				ipBld.Press = (float)SystemUnit.ToDisplayValue(prt.PressCheckCnd, Unit.UnitIndex.PressIndex);
				ipBld.Volt = (float)SystemUnit.ToDisplayValue(prt.PressCheckVoltL, Unit.UnitIndex.VoltIndex);
				prtBld.IdleVoltPress = ipBld.Build();
			}
			// A ZeroRecord of 0 is treated as unset, so an explicit zero is never sent.
			if (prt.ZeroRecord != 0)
			{
				prtBld.RecordZeroTime = global::google.protobuf.UInt32Value.CreateBuilder().SetValue(prt.ZeroRecord).Build();
			}
			if (!string.IsNullOrWhiteSpace(prt.CommunicateErrTime))
			{
				// The cast to UInt32 drops any fractional part of the converted value; for
				// example, 2.7 becomes 2.
				prtBld.CommAbnormalTimeout = global::google.protobuf.UInt32Value.CreateBuilder().SetValue((UInt32)SystemUnit.ToDisplayValue(prt.CommunicateErrTime, Unit.UnitIndex.TimeIndex)).Build();
			}
			// The fan group is built only when both times are filled in; with only one of them,
			// nothing is sent.
			if (!string.IsNullOrWhiteSpace(prt.FanOpenTime) && !string.IsNullOrWhiteSpace(prt.FanCloseTime))
			{
				TProtoFanCtrl.Builder fcBld = TProtoFanCtrl.CreateBuilder();
				fcBld.OpenTime =(UInt32)SystemUnit.ToDisplayValue(prt.FanOpenTime, Unit.UnitIndex.IntervalIndex);
				fcBld.CloseTime = (UInt32)SystemUnit.ToDisplayValue(prt.FanCloseTime, Unit.UnitIndex.IntervalIndex);
				prtBld.FanCtrl = fcBld.Build();
			}
			// These two fields are always sent, whatever their values. IsRevDataAddTime is mapped
			// to 1 when true and to 0 otherwise.
			prtBld.StepSwitchProtWhenFanAbor = global::google.protobuf.UInt32Value.CreateBuilder().SetValue(prt.PrtWhenPanErr).Build();
			prtBld.StepSwitchCountTimeWhenRecvXwjData = global::google.protobuf.UInt32Value.CreateBuilder().SetValue((UInt32)(prt.IsRevDataAddTime == true ? 1:0)).Build();


			// bSend true gives ProcessType 2 and false gives 1. The reply handler applies settings
			// only when the reply carries ProcessType 1.
			prtBld.ProcessType = global::google.protobuf.UInt32Value.CreateBuilder().SetValue((UInt32)(bSend == true ? 2:1)).Build();
			pkt.Proto = prtBld.Build();
			LogDebug(string.Format("设备发送全局保护", (dev as ChlBase).ToString()));
			SendPlusCmd(pkt);
		}

		private void OnPlusRespSendGlobalPrt(List<byte> data)
		{
			PacketPlusResp pkt = new PacketPlusResp(0, null);
			// The parser must be attached before Decode so the payload is read as TRespGlobalPrt.
			pkt.ParseProto += TRespGlobalPrt.ParseFrom;
			// A negative Decode result means the frame could not be unpacked. It is only logged,
			// the pending command is not advanced, and no event is raised.
			if (pkt.Decode(data.ToArray()) < 0)
			{
				LogErr(string.Format("发送全局保护解包失败"));
				return;
			}
			if (pkt.SubFlagg == PacketPlus.SubFlag.RESPONSE)
			{
				LogDebug(string.Format("发送全局保护回应:{0}", pkt.ResultStr));

			}
			List<CmdToSvr.CmdType> lstType = new List<CmdToSvr.CmdType>(){CmdToSvr.CmdType.getConfig, CmdToSvr.CmdType.specialContinue,CmdToSvr.CmdType.hasXwjConnected,CmdToSvr.CmdType.gatherOffset};
			// SendNextCmd is called before the result is checked, so the command sequence moves on
			// after a failed reply as well as a successful one. The returned command supplies the
			// start channel, step and parent for the events below.
			CmdToSvr cts = SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, lstType, pkt.ResultEx);
			// On failure the parent gets failedSendStep, and GlobPrt stays null.
			if (!ResultSuccess(pkt.ResultEx))
			{
				LogErr(string.Format("{0}-{1}发送全局保护回应:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.ResultStr));
				SendMsgToParent(cts, pkt, NetEvent.type.failedSendStep, pkt.ResultEx, GetStartChl(cts), GetStartStep(cts), GetStartParent(cts), null);
				return;
			}
			// If the device is not found, the reply is dropped and no success event is raised.
			Device dev = LookForDev((DevType.type)pkt.DevType, pkt.DevID);
			if ( dev == null)
			{
				return;
			}
			SysGlobalPrt prt = new SysGlobalPrt();
			TRespGlobalPrt resp = (TRespGlobalPrt)pkt.Proto;
			// Only a reply with ProcessType 1 is copied into the device and reported as
			// SendGlobalPrtSuccess. Any other value ends the handler without an event.
			if (resp.RespGlobalPrt.ProcessType.Value == 1)
			{
				if (resp.RespGlobalPrt.HasFireTempUpper)
				{
					// Each value passes through ToBaseValue and is stored as a string, the same
					// form SendGlobalPrtPlus reads when it sends.
					prt.FireTempH = SystemUnit.ToBaseValue(resp.RespGlobalPrt.FireTempUpper.Value, Unit.UnitIndex.TempIndex).ToString();
				}
				if (resp.RespGlobalPrt.HasFireTempLower)
				{
					prt.FireTempL = SystemUnit.ToBaseValue(resp.RespGlobalPrt.FireTempLower.Value, Unit.UnitIndex.TempIndex).ToString();
				}
				if (resp.RespGlobalPrt.HasFixErrVoltUpper)
				{
					prt.FixErrVoltH = SystemUnit.ToBaseValue(resp.RespGlobalPrt.FixErrVoltUpper.Value, Unit.UnitIndex.VoltIndex).ToString();
				}
				if (resp.RespGlobalPrt.HasFixErrVoltLower)
				{
					prt.FixErrVoltL = SystemUnit.ToBaseValue(resp.RespGlobalPrt.FixErrVoltLower.Value, Unit.UnitIndex.VoltIndex).ToString();
				}
				if (resp.RespGlobalPrt.HasReleaseAirPressureTimeOut)
				{
					prt.ReleaseP1 = SystemUnit.ToBaseValue(resp.RespGlobalPrt.ReleaseAirPressureTimeOut.P1, Unit.UnitIndex.AirIndex).ToString();
					prt.ReleaseP2 = SystemUnit.ToBaseValue(resp.RespGlobalPrt.ReleaseAirPressureTimeOut.P2, Unit.UnitIndex.AirIndex).ToString();
					prt.ReleaseT1 = SystemUnit.ToBaseValue(resp.RespGlobalPrt.ReleaseAirPressureTimeOut.T1, Unit.UnitIndex.TimeIndex).ToString();
					prt.ReleaseT2 = SystemUnit.ToBaseValue(resp.RespGlobalPrt.ReleaseAirPressureTimeOut.T2, Unit.UnitIndex.TimeIndex).ToString();
				}
				if (resp.RespGlobalPrt.HasFixErrAuxVoltUpper)
				{
					prt.FixErrAuxVoltH = SystemUnit.ToBaseValue(resp.RespGlobalPrt.FixErrAuxVoltUpper.Value, Unit.UnitIndex.VoltIndex).ToString();
				}
				if (resp.RespGlobalPrt.HasFixErrAuxVoltLower)
				{
					prt.FixErrAuxVoltL = SystemUnit.ToBaseValue(resp.RespGlobalPrt.FixErrAuxVoltLower.Value, Unit.UnitIndex.VoltIndex).ToString();
				}
				if (resp.RespGlobalPrt.HasIdleVoltPress)
				{
					prt.PressCheckCnd = SystemUnit.ToBaseValue(resp.RespGlobalPrt.IdleVoltPress.Press, Unit.UnitIndex.PressIndex).ToString();
					prt.PressCheckVoltL = SystemUnit.ToBaseValue(resp.RespGlobalPrt.IdleVoltPress.Volt, Unit.UnitIndex.VoltIndex).ToString();
				}
				if (resp.RespGlobalPrt.HasFanCtrl)
				{
					prt.FanOpenTime = SystemUnit.ToBaseValue(resp.RespGlobalPrt.FanCtrl.OpenTime, Unit.UnitIndex.IntervalIndex).ToString();
					prt.FanCloseTime = SystemUnit.ToBaseValue(resp.RespGlobalPrt.FanCtrl.CloseTime, Unit.UnitIndex.IntervalIndex).ToString();
				}
				if (resp.RespGlobalPrt.HasCommAbnormalTimeout)
				{
					prt.CommunicateErrTime = SystemUnit.ToBaseValue(resp.RespGlobalPrt.CommAbnormalTimeout.Value, Unit.UnitIndex.TimeIndex).ToString();
				}
				if (resp.RespGlobalPrt.HasStepSwitchProtWhenFanAbor)
				{
					// The value is parsed as a byte through its text form, so anything above 255
					// makes byte.Parse throw.
					prt.PrtWhenPanErr = byte.Parse(resp.RespGlobalPrt.StepSwitchProtWhenFanAbor.Value.ToString());
				}
				if (resp.RespGlobalPrt.HasRecordZeroTime)
				{
					prt.ZeroRecord = byte.Parse(resp.RespGlobalPrt.RecordZeroTime.Value.ToString());
				}
				if (resp.RespGlobalPrt.HasStepSwitchCountTimeWhenRecvXwjData)
				{
					// Only 1 maps to true; any other value gives false.
					prt.IsRevDataAddTime = byte.Parse(resp.RespGlobalPrt.StepSwitchCountTimeWhenRecvXwjData.Value.ToString()) == 1 ? true : false;
				}
				dev.GlobPrt = prt;
				SendMsgToParent(cts, pkt, NetEvent.type.SendGlobalPrtSuccess, pkt.ResultEx, GetStartChl(cts), GetStartStep(cts), GetStartParent(cts), null);
			}			
		}

		/// <summary>
		/// The header is taken from the first channel, so every channel in the list is sent to that
		/// one device. An empty list sends nothing. Channels are kept only when WorkType.AllowStop
		/// permits it and IsCaling is false. Unlike SendPlusContinue, the packet is sent even if no
		/// channel passed the filter.
		/// </summary>
		private void SendPlusStop(List<Channel> listChl, bool bAllowStopWhenPause)
		{
			if (listChl.Count <= 0)
			{
				return;
			}
			PacketPlus pkt = new PacketPlus((UInt16)PacketPlus.Command.StopChl, TPacketStop.DefaultInstance);
			TPacketStop.Builder stopBld = ((TPacketStop)pkt.Proto).ToBuilder();
			pkt.DevType = (byte)listChl[0].DevType;
			pkt.DevID = listChl[0].DevID;
			string allStopChlId = string.Empty;
			foreach (var item in listChl)
			{
				if (WorkType.AllowStop(item.WorkTypee, item.DevType, bAllowStopWhenPause) && item.IsCaling == false)
				{
					stopBld.ChNoList.Add((UInt32)item.ChlID);
					// The ID list is built for the log line only and ends with a trailing
					// separator.
					allStopChlId += (item.ChlID + "、");

				}
			}
			pkt.Proto = stopBld.Build();
			LogHit(string.Format("设备{0}-{1}发送停止测试，通道:{2}", listChl[0].DevType, listChl[0].DevID, allStopChlId));
			SendPlusCmd(pkt);
		}
		/// <summary>
		/// Only RESPONSE frames are acted on. The last command is looked up without being advanced,
		/// unless it is a CmdMovePlus. In that case the stop is one step of a move: the sequence
		/// moves on to moveTo, and a failed result is reported as failedMove.
		/// </summary>
		private void OnPlusRespStop(List<byte> data)
		{
			PacketPlusResp pkt = new PacketPlusResp(0, null);
			pkt.ParseProto += TRespStop.ParseFrom;
			if (pkt.Decode(data.ToArray()) < 0)
			{
				LogErr(string.Format("发送停止测试解包失败"));
				return;
			}
			if (pkt.SubFlagg == PacketPlus.SubFlag.RESPONSE)
			{
				Common.LogFile.LogHit(string.Format("停止测试回应:{0}", pkt.ResultStr));
				CmdToSvr cts = GetLastCmd((DevType.type)pkt.DevType, pkt.DevID);
				if (cts as CmdMovePlus != null)
				{
					SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, CmdToSvr.CmdType.moveTo, pkt.ResultEx);
					if (!ResultSuccess(pkt.ResultEx))
					{
						SendMsgToParent(null, pkt, NetEvent.type.failedMove, null, null, null, null, null);
					}
				}
			}
		}

		/// <summary>
		/// A channel is resumed only when ForbidResume is false, WorkType.AllowContinue accepts its
		/// work type and IsCaling is false. The header again comes from the first channel.
		/// </summary>
		private void SendPlusContinue(List<Channel> listChl)
		{
			if (listChl.Count <= 0)
			{
				return;
			}

			PacketPlus pkt = new PacketPlus((UInt16)PacketPlus.Command.ConinueChl, TPacketResume.DefaultInstance);
			TPacketResume.Builder montBld = ((TPacketResume)pkt.Proto).ToBuilder();
			pkt.DevType = (byte)listChl[0].DevType;
			pkt.DevID = listChl[0].DevID;
			string allContinueChlId = string.Empty;
			foreach (var item in listChl)
			{
				if (item.ForbidResume == false && WorkType.AllowContinue(item.WorkTypee) && item.IsCaling == false)
				{
					montBld.ChNoList.Add((UInt32)item.ChlID);
					allContinueChlId += (item.ChlID + "、");
				}
			}
			LogHit(string.Format("设备{0}-{1}发送接续测试，通道:{2}", listChl[0].DevType, listChl[0].DevID, allContinueChlId));
			// The log above is written before this check, so an attempt with no eligible channels
			// still appears in the log.
			if (montBld.ChNoList.Count <= 0)
			{
				LogHit("要接续的通道数量为0");
				return;
			}
			pkt.Proto = montBld.Build();
			SendPlusCmd(pkt);
			// The Continue event carries the whole list passed in, including channels the filter
			// dropped.
			SendMsgToParent(null, pkt, NetEvent.type.Continue, listChl, null, null, null, null);
		}

		private void OnPlusRespContinue(List<byte> data)
		{
			PacketPlusResp pkt = new PacketPlusResp(0, null);
			pkt.ParseProto += TRespResume.ParseFrom;
			if (pkt.Decode(data.ToArray()) < 0)
			{
				LogErr(string.Format("发送接续测试解包失败"));
				return;
			}
			List<CmdToSvr.CmdType> lstType = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.specialContinue, CmdToSvr.CmdType.moveTo, CmdToSvr.CmdType.hasXwjConnected, CmdToSvr.CmdType.gatherOffset };
			// The pending command is advanced before the sub-flag is checked, so this runs for
			// every decoded frame. cts may be null when nothing matching is pending.
			CmdToSvr cts = SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, lstType, pkt.ResultEx);
			if (pkt.SubFlagg == PacketPlus.SubFlag.RESPONSE)
			{
				Common.LogFile.LogHit(string.Format("接续测试回应:{0}", pkt.ResultStr));
				if (ResultSuccess(pkt.ResultEx) && cts != null)
				{
					// iAdpCh records the channel that was resumed or moved into. It stays 0 when
					// the command type matches no case, and the virtual auxiliary setup below is
					// then skipped.
					int iAdpCh = 0;
					switch (cts.CurrCmdType)
					{
						case CmdToSvr.CmdType.specialContinue:
						{
							StepStartXmlInfo xml = GetStepStartXmlInfo(cts);
							// For specialContinue, the reset-step event is raised first. The XML
							// info is then rewritten using the external adapter configuration read
							// from MySQL and the map text from the step-start XML.
							SendEventResetStep(GetResetParent(cts), pkt.DevType, pkt.DevID, pkt.UnitID, (int)(cts as CmdResetStep85).ChlID, pkt.ResultEx, GetStartStep(cts), xml);
							iAdpCh = (int)(cts as CmdResetStep85).ChlID;
							if (xml != null)
							{
								string fromtableinfo = Common.MySql.GetZwjExternalAdapterConfigXmlStr(SvrIP, pkt.DevType, (int)pkt.DevID);
								string fromdefaultmaptable = xml.AdapterMapXmlInfo;
								Common.MySql.UpdateXmlInfo(xml, fromtableinfo, fromdefaultmaptable, SvrIP, pkt.DevType, pkt.DevID, pkt.UnitID, iAdpCh);
							}
						}
						break;
						case CmdToSvr.CmdType.moveTo:
						{
							// For moveTo, the event names the destination channel. The XML info is
							// tagged with the destination channel's current test ID, but the table
							// name is looked up from the source channel, MoveFromChl.
							SendMsgToParent(cts, pkt, NetEvent.type.specialContinue, pkt.ResultEx, (UInt64)(cts as CmdMovePlus).MoveToChl.ChlID, 0);
							iAdpCh = (cts as CmdMovePlus).MoveToChl.ChlID;

							CmdMovePlus cmdmoveto = cts as CmdMovePlus;
							StepStartXmlInfo xml = cmdmoveto.XmlInfo;
							if (xml != null)
							{
								UInt32 currTestID = Common.MySql.GetCurrTestID(SvrIP, (byte)cmdmoveto.MoveToChl.DevType, (int)cmdmoveto.MoveToChl.DevID, (int)cmdmoveto.MoveToChl.UnitID, cmdmoveto.MoveToChl.ChlID);
								string db1xmlinfo = xml.AdapterXmlInfo;
								string db1mapxmlinfo = xml.AdapterMapXmlInfo;
								// ListChlTestID is replaced, not appended to. It ends up holding
								// one tuple of device UID, unit, channel and current test ID.
								xml.ListChlTestID = new List<Tuple<UInt32, UInt32, int, UInt32>>();
								xml.ListChlTestID.Add(new Tuple<UInt32, UInt32, int, UInt32>(cmdmoveto.MoveToChl.DevUid, (UInt32)cmdmoveto.MoveToChl.UnitID, cmdmoveto.MoveToChl.ChlID, currTestID));
								string table = Common.MySql.GetXmlInfoTableNameFromSql(SvrIP, (byte)cmdmoveto.MoveFromChl.DevType, cmdmoveto.MoveFromChl.DevID, cmdmoveto.MoveFromChl.UnitID, cmdmoveto.MoveFromChl.ChlID);
								Common.MySql.UpdateXmlInfo(xml, db1xmlinfo, db1mapxmlinfo, SvrIP, (byte)cmdmoveto.MoveToChl.DevType, cmdmoveto.MoveToChl.DevID, cmdmoveto.MoveToChl.UnitID, table);

							}							
						}
						break;
						case CmdToSvr.CmdType.hasXwjConnected:
						{
							// For hasXwjConnected, the device and unit come from the packet header
							// and the channel from the command. The device UID is built with
							// ValueValidate.MakeDevUid.
							SendMsgToParent(cts, pkt, NetEvent.type.specialContinue, pkt.ResultEx, (UInt64)(cts as CmdHisContinue).ChlID, 0);
							iAdpCh = (int)(cts as CmdHisContinue).ChlID;

							CmdHisContinue cmdmoveto = cts as CmdHisContinue;
							StepStartXmlInfo xml = cmdmoveto.XmlInfo;
							if (xml != null)
							{
								UInt32 currTestID = Common.MySql.GetCurrTestID(SvrIP, pkt.DevType, (int)pkt.DevID, (int)pkt.UnitID, (int)cmdmoveto.ChlID);
								string db1xmlinfo = xml.AdapterXmlInfo;
								string db1mapxmlinfo = xml.AdapterMapXmlInfo;
								xml.ListChlTestID = new List<Tuple<UInt32, UInt32, int, UInt32>>();
								xml.ListChlTestID.Add(new Tuple<UInt32, UInt32, int, UInt32>(ValueValidate.MakeDevUid(cmdmoveto.DevType, (int)cmdmoveto.DevID), pkt.UnitID, (int)cmdmoveto.ChlID, currTestID));
								string table = Common.MySql.GetXmlInfoTableNameFromSql(SvrIP, pkt.DevType, pkt.DevID, pkt.UnitID, (int)cmdmoveto.ChlID);
								Common.MySql.UpdateXmlInfo(xml, db1xmlinfo, db1mapxmlinfo, SvrIP, pkt.DevType, pkt.DevID, pkt.UnitID, table);

							}
						}
						break;
						case CmdToSvr.CmdType.gatherOffset:
						{
							// gatherOffset follows the moveTo path, but its event also carries
							// ChlIndex, the start step and the step-start XML.
							SendMsgToParent(cts, pkt, NetEvent.type.specialContinue, pkt.ResultEx, (UInt64)(cts as CmdUpgradeMovePlus).MoveToChl.ChlID, (cts as CmdUpgradeMovePlus).ChlIndex, GetStartStep(cts), GetStepStartXmlInfo(cts));
							iAdpCh = (cts as CmdUpgradeMovePlus).MoveToChl.ChlID;

							CmdUpgradeMovePlus cmdmoveto = cts as CmdUpgradeMovePlus;
							StepStartXmlInfo xml = cmdmoveto.XmlInfo;
							if (xml != null)
							{
								UInt32 currTestID = Common.MySql.GetCurrTestID(SvrIP, (byte)cmdmoveto.MoveToChl.DevType, (int)cmdmoveto.MoveToChl.DevID, (int)cmdmoveto.MoveToChl.UnitID, cmdmoveto.MoveToChl.ChlID);
								string db1xmlinfo = xml.AdapterXmlInfo;
								string db1mapxmlinfo = xml.AdapterMapXmlInfo;
								xml.ListChlTestID = new List<Tuple<UInt32, UInt32, int, UInt32>>();
								xml.ListChlTestID.Add(new Tuple<UInt32, UInt32, int, UInt32>(cmdmoveto.MoveToChl.DevUid, (UInt32)cmdmoveto.MoveToChl.UnitID, cmdmoveto.MoveToChl.ChlID, currTestID));
								string table = Common.MySql.GetXmlInfoTableNameFromSql(SvrIP, (byte)cmdmoveto.MoveFromChl.DevType, cmdmoveto.MoveFromChl.DevID, cmdmoveto.MoveFromChl.UnitID, cmdmoveto.MoveFromChl.ChlID);
								Common.MySql.UpdateXmlInfo(xml, db1xmlinfo, db1mapxmlinfo, SvrIP, (byte)cmdmoveto.MoveToChl.DevType, cmdmoveto.MoveToChl.DevID, cmdmoveto.MoveToChl.UnitID, table);
							}
						}
						break;
					}

					// The move and history events are raised only after the database rows above
					// have been rewritten.
					if (cts.CurrCmdType == CmdToSvr.CmdType.moveTo)
					{
						SendEventMove(cts as CmdMovePlus);
					}
					else if (cts.CurrCmdType == CmdToSvr.CmdType.gatherOffset)
					{
						SendEventMove(cts as CmdUpgradeMovePlus);
					}
					else if (cts.CurrCmdType == CmdToSvr.CmdType.hasXwjConnected)
					{
						SendEventHisConginue(cts as CmdHisContinue);
					}
					// Virtual auxiliary channels are set up only for Plus device types, and only
					// when a channel was found above.
					if (DevType.IsPlus((DevType.type)pkt.DevType) && iAdpCh > 0)
					{
						Channel chl = LookForChl((DevType.type)pkt.DevType, pkt.DevID, pkt.UnitID, iAdpCh);
						if (chl != null)
						{
							InitVirtualAuxChl(chl);
						}
					}
				}
			}
			// The failure branch runs whatever the sub-flag is. Each pending command type gets its
			// own failure event; specialContinue passes null for the step and XML. A failure with
			// no pending command is not reported.
			if (!ResultSuccess(pkt.ResultEx))
			{
				if (cts != null && cts.CurrCmdType == CmdToSvr.CmdType.specialContinue)
				{
					SendEventResetStep(GetResetParent(cts), pkt.DevType, pkt.DevID, pkt.UnitID, (int)(cts as CmdResetStep85).ChlID, pkt.ResultEx, null, null);
				}
				else if (cts != null && cts.CurrCmdType == CmdToSvr.CmdType.moveTo)
				{
					SendMsgToParent(cts, pkt, NetEvent.type.failedMove, null, null, null, null, null);
				}
				else if (cts != null && cts.CurrCmdType == CmdToSvr.CmdType.hasXwjConnected)
				{
					SendMsgToParent(cts, pkt, NetEvent.type.failedHisContinue, null, null, null, null, null);

				}
				else if (cts != null && cts.CurrCmdType == CmdToSvr.CmdType.gatherOffset)
				{
					SendMsgToParent(cts, pkt, NetEvent.type.failedUpgradeMove, pkt.ResultEx, (UInt64)(cts as CmdUpgradeMovePlus).MoveToChl.ChlID, (cts as CmdUpgradeMovePlus).ChlIndex);
				}
			}
		}
		

	}


}
