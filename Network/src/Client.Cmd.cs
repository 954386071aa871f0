/*
 * Handles server replies to the set-DBC/SMBUS, step global protection and remark commands. Each
 * handler decodes the bytes into a PacketProtoResp with a message parser attached, logs and stops
 * if decoding fails, logs the device and result, then passes the device and a list of command
 * types to SendNextCmd so queued work for that device can continue. Only the set-DBC reply checks
 * what SendNextCmd returns.
 */
using Common;
using Log;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        private void OnRespSetDBC(List<byte> data)
        {
            // The parser must be attached before Decode so the body is read as this reply type; a
            // negative Decode result means the packet was not usable and nothing further is sent.
            BTSCS.PacketProtoResp resp = new BTSCS.PacketProtoResp(0, null);
            resp.ParseProto += BTSCS.ProtocSetDBCResp.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送DBC或SMBUS信息回应解包失败");
                return;
            }

            LogDebug($"发送DBC信息回应，{(DevType.type)resp.DevType}-{resp.DevID}-{resp.UnitID},result:{resp.Result}");

            // 发送dbc 或者smbus， 有可能是bms升级移动电流到辅路
            var chlTypes = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.GetMap, CmdToSvr.CmdType.GetParal, CmdToSvr.CmdType.SetDBC, CmdToSvr.CmdType.UpgradeMove };
            // The returned command is kept because a failed reply may belong to a BMS upgrade move
            // and must be reported below; it can be null.
            var next = SendNextCmd((DevType.type)resp.DevType, resp.DevID, chlTypes, resp.Result);
            // 上一个命令是升级BMS迁移，并且发送dbc失败，发送失败移动消息
            if (!ResultSuccess((int)resp.Result) && next is not null && next.CurrCmdType == CmdToSvr.CmdType.UpgradeMove)
            {
                var cmdupgrade = (CmdUpgradeMove83)next;
                // The parent gets the device's failure code together with the target channel ID
                // and channel index from the move command.
                SendMsgToParent(next, resp, NetEvent.type.failedUpgradeMove, resp.Result, (ulong)cmdupgrade.MoveToChl.ChlID, cmdupgrade.ChlIndex, null, null);
            }
        }

        private void OnRespSetStepGlobal(List<byte> data)
        {
            BTSCS.PacketProtoResp resp = new BTSCS.PacketProtoResp(0, null);
            resp.ParseProto += BTSCS.ProtocSetStepGlobalResp.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送工步全局保护信息回应解包失败");
                return;
            }

            LogDebug($"发送工步全局保护信息回应，{(DevType.type)resp.DevType}-{resp.DevID}-{resp.UnitID},result:{resp.Result}");

            // 发送工步全局保护信息
            var chlTypes = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.GetMap, CmdToSvr.CmdType.GetParal, CmdToSvr.CmdType.SetDBC, CmdToSvr.CmdType.UpgradeMove };
            // The returned command is ignored here, so a failed result is only forwarded into
            // SendNextCmd.
            SendNextCmd((DevType.type)resp.DevType, resp.DevID, chlTypes, resp.Result);
        }

        private void OnRespSetRemark(List<byte> data)
        {
            BTSCS.PacketProtoResp resp = new BTSCS.PacketProtoResp(0, null);
            resp.ParseProto += BTSCS.ProtocSetStepGlobalResp.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr($"发送备注信息回应解包失败");
                return;
            }

            LogDebug($"发送备注信息回应，{(DevType.type)resp.DevType}-{resp.DevID}-{resp.UnitID},result:{resp.Result}");

            // 发送备注信息
            var chlTypes = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.GetMap, CmdToSvr.CmdType.GetParal };
            // This list is shorter than the others and leaves out SetDBC and UpgradeMove.
            SendNextCmd((DevType.type)resp.DevType, resp.DevID, chlTypes, resp.Result);
        }
        /// <summary>
        /// Holds a device type, a device ID and a boolean result.
        /// </summary>
        private class CaliResult
        {
            public byte DevType { get; set; }
            public ushort DevID { get; set; }
            public bool cailResult { get; set; }
            public CaliResult() { }
        }
    }
}
