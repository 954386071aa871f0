using System.Collections.Generic;
using Common;
using MISC;

namespace Network
{
    /// <summary>
    /// The connection a GUID file download (DownloadStepGuidFileManager) opens to the BTS server of
    /// the channel: svrOnline once connected, svrOffline when lost or a connect attempt failed (the
    /// manager gives up after ConnectCount failures in a row). Dispose ends it.
    /// A request's answers come as events: msg4 a simulation file's header (Msg1 the
    /// PacketGetSimInfoResp), msg1 a part of the file (Msg1 the bytes, Msg2 their count), msg2 its
    /// end, msg3 the server's failure to give it.
    /// </summary>
    public class DownloadGuidFileClient : OnLineEx
    {
        public DownloadGuidFileClient(string strIP, object parent, ushort version)
            : base(strIP, DevType.type.devXwj, parent, version, true)
        {
        }

        public void SendGetSimFileInfo(DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, byte btStepID, byte[] guid)
        {
            PacketGetSimFileInfo packet = new PacketGetSimFileInfo();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            packet.UnitID = btUnitID;
            packet.ChlID = (ushort)nChlID;
            packet.TestID = nTestID;
            packet.StepID = btStepID;
            packet.Guid = guid;
            SendCmd(packet);
        }

        public void SendGetZwjFileInfo(byte[] guid)
        {
            PacketGetZwjFileInfo packet = new PacketGetZwjFileInfo();
            packet.Guid = guid;
            SendCmd(packet);
        }

        protected override void OnRespEx(ushort sCmd, List<byte> listRecBuf)
        {
            byte[] data = listRecBuf.GetRange(0, BTSCS.Packet.GetMsgLenFromData(listRecBuf)).ToArray();
            if (sCmd == PacketGetSimInfoResp.CMD_GET_SIM_INFO)
            {
                PacketGetSimInfoResp head = new PacketGetSimInfoResp();
                if (head.Decode(data) > 0)
                {
                    SendMsgToParent(NetEvent.type.msg4, head.DevType, head.DevID, head.UnitID, head);
                }
            }
            else if (sCmd == (ushort)BTSCS.CMD_ID_BTSCS.GUID_FILE_RESPONSE)
            {
                PacketGuidFileResp resp = new PacketGuidFileResp();
                if (resp.Decode(data) > 0)
                {
                    switch (resp.Flag)
                    {
                        case PacketGuidFileResp.FlagType.Data:
                            SendMsgToParent(NetEvent.type.msg1, resp.DevType, resp.DevID, resp.UnitID, resp.Data, (uint)resp.Data.Length);
                            break;
                        case PacketGuidFileResp.FlagType.End:
                            SendMsgToParent(NetEvent.type.msg2, resp.DevType, resp.DevID, resp.UnitID);
                            break;
                        default:
                            SendMsgToParent(NetEvent.type.msg3, resp.DevType, resp.DevID, resp.UnitID);
                            break;
                    }
                }
            }
            else
            {
                base.OnRespEx(sCmd, listRecBuf);
            }
        }

        protected override void OnConnectSuccess()
        {
            base.OnConnectSuccess();
            SendMsgToParent(NetEvent.type.svrOnline, 0, 0, 0, this);
        }

        protected override void OnDisconnet()
        {
            base.OnDisconnet();
            SendMsgToParent(NetEvent.type.svrOffline, 0, 0, 0, this);
        }
    }
}
