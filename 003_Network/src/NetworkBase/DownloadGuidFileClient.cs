using Common;

namespace Network
{
    /// <summary>
    /// The connection a GUID file download (DownloadStepGuidFileManager) opens to the BTS server of
    /// the channel: svrOnline once connected, svrOffline when lost or a connect attempt failed (the
    /// manager gives up after ConnectCount failures in a row). Dispose ends it.
    /// </summary>
    public class DownloadGuidFileClient : OnLineEx
    {
        public DownloadGuidFileClient(string strIP, object parent, ushort version)
            : base(strIP, DevType.type.devXwj, parent, version, true)
        {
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
