/*
 * Builds commands for lower devices in the Plus packet format and decodes their responses. Each
 * sender creates a PacketPlus around an empty proto, refills that proto through its builder, sets
 * DevType and DevID from the target device or the first channel of a list, and passes the packet
 * to SendCmd or SendPlusCmd; the two move senders instead store a command object with SaveCmd.
 * Each response handler attaches the matching ParseFrom to a PacketPlusResp, logs and drops the
 * packet when Decode returns a negative value, then tests ResultEx with ResultSuccess and may
 * report to the parent through SendMsgToParent. The heartbeat handler also updates server status
 * fields that belong to Client.
 */
using BTSPLUS;
using Common;
using Log;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static Common.MySql;

namespace Network
{
  public partial class Client : OnLineEx, IClient
  {
    /// <summary>
    /// Passes the device, a list holding only GetTestData and ResultEx to SendNextCmd before
    /// testing the result, so that call runs on success and on failure alike. The command it
    /// returns reaches the parent, with failedHisContinue, only on failure.
    /// </summary>
    private void OnPlusRespHisConginue(List<byte> data)
    {
      PacketPlusResp packet = new PacketPlusResp();
      // The parser attached here decides the proto type of the decoded body, and later handlers
      // cast packet.Proto to that same type, so each handler attaches the parser that matches its
      // response.
      packet.ParseProto += TRespESFileInfo.ParseFrom;

      // A negative result from Decode means the bytes could not be unpacked; the error is logged
      // and no command or parent event follows.
      if (packet.Decode(data.ToArray()) < 0)
      {
        LogErr(string.Format("历史数据接续回应解包失败"));
        return;
      }

      List<CmdToSvr.CmdType> cmds = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.GetTestData };
      var cmdToSvr = SendNextCmd((DevType.type)packet.DevType, packet.DevID, cmds, packet.ResultEx);
      if (!ResultSuccess(packet.ResultEx))
      {
        LogErr(string.Format("{0}-{1}历史数据接续回应:{2}", (DevType.type)(packet.DevType), packet.DevID, packet.ResultStr));
        base.SendMsgToParent(cmdToSvr, packet, NetEvent.type.failedHisContinue);
        return;
      }
    }

    /// <summary>
    /// Builds a CmdMovePlus addressed to the destination device and fills it with the source
    /// channel's XML description read from the database, the aux flag, a fresh identifier and
    /// sysConfig. The command is stored with SaveCmd under the destination device type and ID, not
    /// sent here.
    /// </summary>
    private void SendMoveChlPlus(Channel chlMoveFrom, Channel chlMoveTo, bool bMoveAux)
    {
      CmdMovePlus cmd = new CmdMovePlus(this, chlMoveFrom, chlMoveTo, (byte)(chlMoveTo.DevType), chlMoveTo.DevID);


      // 获取XML描述信息
      cmd.XmlInfo = Common.MySql.GetXmlInfoFromSql(
          chlMoveFrom.SvrIP, (byte)(chlMoveFrom.DevType), chlMoveFrom.DevID, chlMoveFrom.UnitID, chlMoveFrom.ChlID, 0, 0);

      cmd.IsMoveAux = bMoveAux;

      // A new GUID on each call gives every move command its own 16-byte identifier.
      Guid guid = Guid.NewGuid();
      cmd.Guid = guid.ToByteArray();

      cmd.sysConfig = sysConfig;
      SaveCmd(chlMoveTo.DevType, chlMoveTo.DevID, cmd);
    }

    /// <summary>
    /// Advances the command queue with the UpgradeMove and MoveToFtp types whatever the result. On
    /// failure the parent hears of it only when the returned command is not null and its current
    /// step is MoveToFtp; failures at any other step are only logged.
    /// </summary>
    private void OnPlusRespMove(List<byte> data)
    {
      PacketPlusResp packet = new PacketPlusResp();
      packet.ParseProto += TRespMove.ParseFrom;

      if (packet.Decode(data.ToArray()) < 0)
      {
        LogErr(string.Format("迁移回应解包失败"));
        return;
      }

      List<CmdToSvr.CmdType> cmds = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.UpgradeMove, CmdToSvr.CmdType.MoveToFtp };
      var cmdToSvr = SendNextCmd((DevType.type)packet.DevType, packet.DevID, cmds, packet.ResultEx);
      if (!ResultSuccess(packet.ResultEx))
      {
        LogErr(string.Format("{0}-{1}迁移回应:{2}", (DevType.type)(packet.DevType), packet.DevID, packet.ResultStr));
        // The casts take the channel ID of MoveToChl and ChlIndex, which SendUpgradeMovePlus
        // stores, so a command whose current type is MoveToFtp must be a CmdUpgradeMovePlus or the
        // cast throws.
        if (cmdToSvr != null && cmdToSvr.CurrCmdType == CmdToSvr.CmdType.MoveToFtp)
        {
          base.SendMsgToParent(cmdToSvr, packet, NetEvent.type.failedUpgradeMove, packet.ResultEx,
            ((CmdUpgradeMovePlus)cmdToSvr).MoveToChl.ChlID, ((CmdUpgradeMovePlus)cmdToSvr).ChlIndex);
        }
        return;
      }
    }

    /// <summary>
    /// Sends a heartbeat through SendPlusCmd, not SendCmd. The counter takes _heartIndex before the
    /// increment: if it is 5, this packet carries 5 and the next one carries 6.
    /// </summary>
    private void SendCmdHeartBeatPlus()
    {
      PacketPlus packet = new PacketPlus(PacketPlus.ProtoCmd.CmdHeart, TPacketClientHeart.CreateBuilder().Build());
      // Built protos cannot be changed, so the builder is seeded from the empty proto, its fields
      // are set, and the rebuilt message is assigned back to packet.Proto before sending.
      TPacketClientHeart.Builder proto = (TPacketClientHeart.CreateBuilder((TPacketClientHeart)packet.Proto));
      proto.Counter = _heartIndex++;
      packet.Proto = proto.Build();
      SendPlusCmd(packet);
    }

    /// <summary>
    /// Copies the server's health flags and disk figures from the heartbeat response into Client
    /// fields, then raises two events for listeners.
    /// </summary>
    private void OnPlusRespHeartBeat(List<byte> data)
    {
      PacketPlusResp packet = new PacketPlusResp();
      packet.ParseProto += TRespClientHeart.ParseFrom;
      if (packet.Decode(data.ToArray()) < 0)
      {
        LogErr(string.Format("心跳回应解包失败"));
        return;
      }

      TRespClientHeart rspt = (TRespClientHeart)packet.Proto;

      // The old value is compared before it is overwritten, so each flag is logged only when it
      // changes: disk status going 0, 1, 1 logs once, at the first 1. The three flags below follow
      // the same rule.
      if (_svrDiskStatus != rspt.DiskStatus)
      { LogHit(string.Format("服务器磁盘空间不足状态:{0}", rspt.DiskStatus)); }
      _svrDiskStatus = rspt.DiskStatus;

      if (_svrMemoryStatus != rspt.MemoryStatus)
      { LogHit(string.Format("服务器内存不足状态:{0}", rspt.MemoryStatus)); }
      _svrMemoryStatus = rspt.MemoryStatus;

      if (_svrThreadStatus != rspt.ThreadStatus)
      { LogHit(string.Format("服务器繁忙状态:{0}", rspt.ThreadStatus)); }
      _svrThreadStatus = rspt.ThreadStatus;

      if (_svrMysqlStatus != rspt.MysqlStatus)
      { LogHit(string.Format("服务器数据库异常状态:{0}", rspt.MysqlStatus)); }
      _svrMysqlStatus = rspt.MysqlStatus;

      // The root paths and the free and total disk values are overwritten on every heartbeat,
      // without a change check.
      _dbRoot = rspt.DbRoot;
      _dbFreeDisk = rspt.DbRootFreeDisk;
      _dbTotalDisk = rspt.DbRootTotalDisk;

      _ndcRoot = rspt.NdcRoot;
      _ndcFreeDisk = rspt.NdcRootFreeDisk;
      _ndcTotalDisk = rspt.NdcRootTotalDisk;

      // ServiceStatus is raised only after every field above is updated, so listeners read this
      // heartbeat's values; ClientHeartBeatResp then carries the decoded proto.
      SendMsgToParent(NetEvent.type.ServiceStatus);
      base.SendMsgToParent(null, packet, NetEvent.type.ClientHeartBeatResp, rspt);
    }

    /// <summary>
    /// The file name is stored as UTF-8 bytes, and the upgrade type and port are cast to uint. The
    /// log line records the type both by name and by number.
    /// </summary>
    public void SendTftpPlus(DevType.type devType, UInt16 sDevID, FtpUpgradeType.UpgradeType tftpUpgradeType,
      string strFileName, int nPort)
    {
      PacketPlus packet = new PacketPlus(PacketPlus.ProtoCmd.CmdTftp, TPacketTftpFile.CreateBuilder().Build());
      TPacketTftpFile.Builder proto = (TPacketTftpFile.CreateBuilder((TPacketTftpFile)packet.Proto));
      packet.DevType = (byte)devType;
      packet.DevID = sDevID;
      proto.FileType = ((uint)tftpUpgradeType);
      proto.FileName = Google.ProtocolBuffers.ByteString.CopyFromUtf8(strFileName);
      proto.TftpPort = (uint)nPort;
      packet.Proto = proto.Build();
      LogHit(string.Format("设备{0}-{1}发送TFTP指令,type:{2}({3}),port:{4},tftpPath:{5}",
        devType, sDevID, tftpUpgradeType, (int)tftpUpgradeType, nPort, strFileName));
      SendCmd(packet);
    }

    /// <summary>
    /// Logs every decoded response at debug level but forwards SetTftp only for the two
    /// CentralBoardNeiLuHePrg file types. ResultEx is not tested, so for those types the parent
    /// gets failed responses as well as successful ones.
    /// </summary>
    private void OnRespSendTftpPlus(List<byte> data)
    {
      PacketPlusResp packet = new PacketPlusResp();
      packet.ParseProto += TRespTftpFile.ParseFrom;
      if (packet.Decode(data.ToArray()) < 0)
      {
        LogErr(string.Format("发送TFTP指令回应解包失败"));
        return;
      }

      TRespTftpFile rspt = (TRespTftpFile)packet.Proto;
      LogDebug(string.Format("发送TFTP指令回应，{0}-{1}，result:{2},type:{3}",
        (DevType.type)packet.DevType, packet.DevID, packet.ResultEx, rspt.FileType));

      if (rspt.FileType == (uint)FtpUpgradeType.UpgradeType.CentralBoardNeiLuHePrg
        || rspt.FileType == (uint)FtpUpgradeType.UpgradeType.CentralBoardNeiLuHePrgForAux)
      {
        SendMsgToParent(null, packet, NetEvent.type.SetTftp);
      }

    }
    /// <summary>
    /// The first channel of listChl is the main channel and supplies the device type and ID, and
    /// the rest form the parallel list; an empty list throws at listChl[0]. Operation is 1 to set
    /// and 2 to release. For channels 3, 4 and 5 the map gets MainCh 3 and ParallelChList [4, 5],
    /// and the log text is "3、4、5".
    /// </summary>
    private void OnSetParalDBPlus(List<Channel> listChl, bool bSet)
    {
      PacketPlus packet = new PacketPlus(PacketPlus.ProtoCmd.CmdParallel, TPacketParallel.CreateBuilder().Build());
      TPacketParallel.Builder proto = (TPacketParallel.CreateBuilder((TPacketParallel)packet.Proto));
      packet.DevType = (byte)listChl[0].DevType;
      packet.DevID = listChl[0].DevID;
      if (bSet)
      {
        proto.Operation = 1;
      }
      else
      {
        proto.Operation = 2;
      }

      TParallelMap.Builder pMap = TParallelMap.CreateBuilder();

      string strChls = string.Empty;
      for (int i = 0; i < listChl.Count; i++)
      {
        Channel chl = listChl[i];
        if (i == 0)
        {
          pMap.MainCh = (uint)chl.ChlID;
        }
        else
        {
          pMap.ParallelChList.Add((uint)chl.ChlID);
        }

        // The separator is added only once the text holds a channel ID, so the text never starts
        // with one.
        if (!string.IsNullOrWhiteSpace(strChls))
        {
          strChls += "、";
        }
        strChls += chl.ChlID.ToString();
      }
      proto.Parallel = pMap.Build();

      packet.Proto = proto.Build();

      if (bSet)
      {
        LogHit(string.Format("设备{0}-{1}通道{2}设置并联",
          listChl[0].DevType, listChl[0].DevID, strChls));
      }
      else
      {
        LogHit(string.Format("设备{0}-{1}通道{2}解除并联",
          listChl[0].DevType, listChl[0].DevID, strChls));
      }
      SendCmd(packet);
    }

    /// <summary>
    ///  应答发送并联
    /// </summary>
    private void OnRespSetParalDbPlus(List<byte> data)
    {
      // On success it looks up the main channel in unit 0 and first drops all of its existing
      // parallel links. It rebuilds them from the response only when Operation is 1, so a release
      // leaves the channel unlinked. When the main channel is not found, no links change and the
      // log shows an empty channel text.
      PacketPlusResp packet = new PacketPlusResp();
      packet.ParseProto += TRespParallel.ParseFrom;

      if (packet.Decode(data.ToArray()) < 0)
      {
        LogErr(string.Format("发送设置并联指令回应解包失败"));
        return;
      }

      TRespParallel rspt = (TRespParallel)packet.Proto;

      if (ResultSuccess(packet.ResultEx))
      {
        string strChl = string.Empty;

        Channel chlMain = LookForChl((DevType.type)packet.DevType,
          packet.DevID, 0, (int)(rspt.Parallel.MainCh));
        if (chlMain != null)
        {
          // Each member's ParallMainChl is cleared before the list is emptied, so no channel still
          // points at the main channel after its link is gone.
          foreach (var item in chlMain.ParallChls)
          {
            item.ParallMainChl = null;
          }
          chlMain.ParallChls.Clear();

          strChl += rspt.Parallel.MainCh.ToString();
          foreach (var chlInfo in rspt.Parallel.ParallelChList)
          {
            strChl += "、" + chlInfo.ToString();
            Channel chlParall = LookForChl((DevType.type)packet.DevType,
              packet.DevID, 0, (int)(chlInfo));
            // A listed channel that cannot be found is left out of the links but still appears in
            // the log text.
            if (chlParall != null && rspt.Operation == 1)  // 设置并联
            {
              chlParall.ParallMainChl = chlMain;
              chlMain.ParallChls.Add(chlParall);
            }
          }
        }
        if (rspt.Operation == 1)  // 设置并联
        {
          LogHit(string.Format("设备{0}-{1}通道{2}设置并联成功",
            packet.DevType, packet.DevID, strChl));
        }
        else
        {
          LogHit(string.Format("设备{0}-{1}通道{2}解除并联成功",
            packet.DevType, packet.DevID, strChl));
        }

        SendMsgToParent(null, packet, NetEvent.type.SetParal);
      }
      else
      {
        LogErr(string.Format("发送设置并联指令回应失败:{0}", packet.ResultStr));
      }

      // 将并联状态上传数据库
      if (rspt.Operation == 1)
      {
        // The database event is sent whether or not the command succeeded; the parent gets
        // ResultEx and the main channel ID, and the unit is always 0.
        SendMsgToParent(null, packet, NetEvent.type.SetParalToDb, packet.ResultEx, 0, (int)(rspt.Parallel.MainCh));
      }
      else
      {
        SendMsgToParent(null, packet, NetEvent.type.DelParalToDb, packet.ResultEx, 0, (int)(rspt.Parallel.MainCh));
      }
    }

    /// <summary>
    /// Every channel in listChl goes into ChNoList, while the device comes from the first channel,
    /// so all channels are expected to share one device. Only the first step or cycle entry is
    /// sent. TimeOut and IsPresetTimeReserve are set only when their flags are true and are left
    /// unset otherwise. Set maps to Operation 1, and any other action maps to 2.
    /// </summary>
    private void SendReservePausePlus(List<Channel> listChl,
      ReservePause reservePause, ReservePause.Action action)
    {
      PacketPlus packet = new PacketPlus(PacketPlus.ProtoCmd.CmdReservePause, TPacketReserveSet.CreateBuilder().Build());
      TPacketReserveSet.Builder proto = (TPacketReserveSet.CreateBuilder((TPacketReserveSet)packet.Proto));
      packet.DevType = (byte)listChl[0].DevType;
      packet.DevID = listChl[0].DevID;

      string strChl = string.Empty;
      foreach (Channel chl in listChl)
      {
        proto.ChNoList.Add((uint)chl.ChlID);
        if (!string.IsNullOrWhiteSpace(strChl))
        {
          strChl += ",";
        }
        strChl += chl.ChlID.ToString();
      }

      if (reservePause.ListReserveStepOrCycle.Count > 0)    // 只支持一个
      {
        ReservePause.ReservePauseStepOrCycle stepOrCycle = reservePause.ListReserveStepOrCycle[0];
        TProtoStepReserve.Builder stepCycle = TProtoStepReserve.CreateBuilder();
        stepCycle.StepNo = stepOrCycle.StepID;
        stepCycle.CycleNo = stepOrCycle.CycleID;
        proto.StepReserve = stepCycle.Build();
      }

      if (reservePause.HaveTimeOut)
      {
        proto.TimeOut = reservePause.TimeOut;
      }

      if (reservePause.PreTime)
      {
        proto.IsPresetTimeReserve = 1;
      }

      if (action == ReservePause.Action.Set)
      {
        proto.Operation = 1;
        LogHit(string.Format("通道{0}设置预约暂停",strChl));
      }
      else
      {
        proto.Operation = 2;
        LogHit(string.Format("通道{0}取消预约暂停", strChl));
      }

      packet.Proto = proto.Build();
      SendCmd(packet);
    }
    /// <summary>
    /// Only a failed result reaches the parent, as failedReservePause; a success is logged at debug
    /// level only.
    /// </summary>
    private void OnRespReservePausePlus(List<byte> data)
    {
      PacketPlusResp packet = new PacketPlusResp();
      packet.ParseProto += TRespReserveSet.ParseFrom;

      if (packet.Decode(data.ToArray()) < 0)
      {
        LogErr(string.Format("发送预约暂停指令回应解包失败"));
        return;
      }

      TRespReserveSet rspt = (TRespReserveSet)packet.Proto;

      LogDebug(string.Format("发送预约暂停指令回应，{0}-{1}，result:{2},Operation:{3}",
        (DevType.type)packet.DevType, packet.DevID, packet.ResultEx, rspt.Operation));

      if (!ResultSuccess(packet.ResultEx))
      {
        SendMsgToParent(null, packet, NetEvent.type.failedReservePause);
        return;
      }

    }

    /// <summary>
    /// Asks for the reserve pause settings of one channel, addressed to that channel's device.
    /// </summary>
    private void SendGetReservePausePlus(Channel chl)
    {
      PacketPlus packet = new PacketPlus(PacketPlus.ProtoCmd.CmdReservePauseGet, TPacketReserveGet.CreateBuilder().Build());
      TPacketReserveGet.Builder proto = (TPacketReserveGet.CreateBuilder((TPacketReserveGet)packet.Proto));
      packet.DevType = (byte)chl.DevType;
      packet.DevID = chl.DevID;
      proto.ChNo = (uint)chl.ChlID;

      packet.Proto = proto.Build();
      LogHit(string.Format("通道{0}获取预约暂停信息", chl.ToString()));
      SendCmd(packet);
    }

    /// <summary>
    /// On success the whole decoded proto goes to the parent as the last argument, with null in the
    /// slot before it; a failure is only logged.
    /// </summary>
    private void OnRespGetReservePausePlus(List<byte> data)
    {
      PacketPlusResp packet = new PacketPlusResp();
      packet.ParseProto += TRespReserveGet.ParseFrom;

      if (packet.Decode(data.ToArray()) < 0)
      {
        LogErr(string.Format("获取预约暂停指令回应解包失败"));
        return;
      }

      TRespReserveGet rspt = (TRespReserveGet)packet.Proto;

      LogDebug(string.Format("获取预约暂停指令回应，{0}-{1}，result:{2}",
        (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));

      if (ResultSuccess(packet.ResultEx))
      {
        SendMsgToParent(null, packet, NetEvent.type.getReservePausePlus, packet.ResultEx, null, packet.Proto);
        return;
      }
      else
      {
        LogErr(string.Format("获取预约暂停指令回应失败，{0}-{1}，result:{2}",
          (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
      }
    }

    /// <summary>
    /// The packet is addressed to the current device ID, and the new ID goes in the proto body.
    /// </summary>
    private void SendSetDevIDPlus(DevType.type devType, UInt16 sDevID, UInt16 sNewDevID)
    {
      PacketPlus packet = new PacketPlus(PacketPlus.ProtoCmd.CmdSetDevID, TPacketSetDevID.CreateBuilder().Build());
      TPacketSetDevID.Builder proto = (TPacketSetDevID.CreateBuilder((TPacketSetDevID)packet.Proto));
      packet.DevType = (byte)devType;
      packet.DevID = sDevID;
      proto.NewDevID = sNewDevID;

      packet.Proto = proto.Build();
      SendCmd(packet);
    }

    /// <summary>
    /// Only logs the outcome; no parent event is raised either way.
    /// </summary>
    private void OnRespSetDevIDPlus(List<byte> data)
    {
      PacketPlusResp packet = new PacketPlusResp();
      packet.ParseProto += TRespSetDevID.ParseFrom;

      if (packet.Decode(data.ToArray()) < 0)
      {
        LogErr(string.Format("修改中位机设备号回应解包失败"));
        return;
      }

      TRespSetDevID rspt = (TRespSetDevID)packet.Proto;

      if (!ResultSuccess(packet.ResultEx))
      {
        LogErr(string.Format("修改中位机设备号回应失败，{0}-{1}，result:{2}",
        (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
        return;
      }
      else
      {
        LogHit(string.Format("修改中位机设备号回应，{0}-{1}",
        (DevType.type)packet.DevType, packet.DevID));
        return;
      }
    }

    /// <summary>
    /// The restart request has no fields beyond the packet's device type and ID.
    /// </summary>
    private void SendRestartZwjPlus(DevType.type devType, UInt16 sDevID)
    {
      PacketPlus packet = new PacketPlus(PacketPlus.ProtoCmd.CmdRestart, TPacketRestart.CreateBuilder().Build());
      TPacketRestart.Builder proto = (TPacketRestart.CreateBuilder((TPacketRestart)packet.Proto));
      packet.DevType = (byte)devType;
      packet.DevID = sDevID;

      packet.Proto = proto.Build();
      SendCmd(packet);
    }

    /// <summary>
    /// Only logs the outcome; no parent event is raised either way.
    /// </summary>
    private void OnRespRestartZwjPlus(List<byte> data)
    {
      PacketPlusResp packet = new PacketPlusResp();
      packet.ParseProto += TRespRestart.ParseFrom;

      if (packet.Decode(data.ToArray()) < 0)
      {
        LogErr(string.Format("重启中位机回应解包失败"));
        return;
      }

      TRespRestart rspt = (TRespRestart)packet.Proto;

      if (!ResultSuccess(packet.ResultEx))
      {
        LogErr(string.Format("重启中位机回应失败，{0}-{1}，result:{2}",
        (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
        return;
      }
      else
      {
        LogHit(string.Format("重启中位机回应，{0}-{1}",
        (DevType.type)packet.DevType, packet.DevID));
        return;
      }
    }

    /// <summary>
    /// Adds one entry per channel with State 1 for on and 0 for off; the device comes from the
    /// first channel.
    /// </summary>
    private void SendLightPlus(List<Channel> listChl, bool bLight)
    {
      PacketPlus packet = new PacketPlus(PacketPlus.ProtoCmd.CmdLighten, TPacketLighten.CreateBuilder().Build());
      TPacketLighten.Builder proto = (TPacketLighten.CreateBuilder((TPacketLighten)packet.Proto));
      packet.DevType = (byte)listChl[0].DevType;
      packet.DevID = listChl[0].DevID;

      foreach(Channel chl in listChl)
      {
        TProtoLightenOne.Builder lighten = TProtoLightenOne.CreateBuilder();
        lighten.ChNo = (uint)chl.ChlID;
        if (bLight)
        {
          lighten.State = 1;
        }
        else
        {
          lighten.State = 0;
        }
        proto.LightList.Add(lighten.Build());
      }

      

      packet.Proto = proto.Build();
      SendCmd(packet);
    }

    /// <summary>
    /// Only logs the outcome; no parent event is raised either way.
    /// </summary>
    private void OnRespLightPlus(List<byte> data)
    {
      PacketPlusResp packet = new PacketPlusResp();
      packet.ParseProto += TRespLighten.ParseFrom;

      if (packet.Decode(data.ToArray()) < 0)
      {
        LogErr(string.Format("点灯回应解包失败"));
        return;
      }

      TRespLighten rspt = (TRespLighten)packet.Proto;

      if (!ResultSuccess(packet.ResultEx))
      {
        LogErr(string.Format("点灯回应失败，{0}-{1}，result:{2}",
        (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
        return;
      }
      else
      {
        LogHit(string.Format("点灯回应，{0}-{1}",
        (DevType.type)packet.DevType, packet.DevID));
        return;
      }
    }

    /// <summary>
    /// Like SendMoveChlPlus, but the caller supplies the step, the XML info, which defaults to
    /// null, and the channel index, which OnPlusRespMove reads on a MoveToFtp failure. SetCmds runs
    /// after those fields are assigned and before SaveCmd stores the command under the destination
    /// device.
    /// </summary>
    public void SendUpgradeMovePlus(Channel chlMoveFrom, Channel chlMoveTo, Common.Step step, int nChlIndex,
      Common.StepStartXmlInfo xmlInfo = null)
    {
      CmdUpgradeMovePlus cmd = new CmdUpgradeMovePlus(this, chlMoveFrom, chlMoveTo, (byte)(chlMoveTo.DevType), chlMoveTo.DevID);

      Guid guid = Guid.NewGuid();
      cmd.Guid = guid.ToByteArray();

      cmd.Step = step;
      cmd.XmlInfo = xmlInfo;
      cmd.ChlIndex = nChlIndex;

      cmd.sysConfig = sysConfig;
      cmd.SetCmds();
      SaveCmd(chlMoveTo.DevType, chlMoveTo.DevID, cmd);
    }
  }
}
