using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Common;
using Common.Log;

namespace Network
{
    public delegate void OnLineMsgHandler(NetEvent e);

    /// <summary>
    /// A TCP connection to a server at the address the caller gives and the port its subclass gives.
    /// Start makes the first connect attempt at once; after that a receive thread keeps the
    /// connection: it reconnects every ReconnectSeconds while the server is away (ConnectCount counts
    /// the failed attempts in a row), appends what arrives to the receive buffer and hands the buffer
    /// to ProcessRecBuf, which cuts whole packets out of it. A timer delivers the events queued in
    /// _listMsgToParent to OnLineMsg (on the parent's thread when the parent is a control) and calls
    /// OnTimer once a second. Packet handling and OnTimer run one at a time (_lockProcess), so the
    /// subclasses' command queues are touched by one thread at a time.
    /// </summary>
    public abstract class OnLine : IDisposable
    {
        /// <summary>
        /// Seconds between two connect attempts while the server is away.
        /// </summary>
        public const int ReconnectSeconds = 3;
        /// <summary>
        /// Milliseconds a connect attempt may take.
        /// </summary>
        public const int ConnectTimeOut = 3000;
        /// <summary>
        /// Seconds between two heartbeats.
        /// </summary>
        public const int HeartBeatSeconds = 5;
        private const int TimerPeriod = 100;

        /// <summary>
        /// The settings file of the connections: [Server] Port (BTS server) and Port9 (9.x server).
        /// </summary>
        public static string IniPath => Path.Combine(BTS.ConfigDir(), "Network.ini");

        private readonly string _strIP;
        private readonly int _nPort;
        private readonly object _parent;
        private TcpClient _tcp;
        private readonly object _lockSend = new object();
        protected readonly object _lockProcess = new object();
        private readonly List<byte> _listRecBuf = new List<byte>();
        protected List<NetEvent> _listMsgToParent = new List<NetEvent>();
        protected object _lockMsgToParent = new object();
        private volatile bool _bRunning;
        private volatile bool _bDisposed;
        private int _connectCount;
        private DateTime _lastConnectTime = DateTime.MinValue;
        private DateTime _lastOnTimer = DateTime.MinValue;
        private DateTime _lastHeartBeat = DateTime.MinValue;
        private Thread _threadRecv;
        private Timer _timer;
        private int _inTimer;

        /// <summary>
        /// Raised for each event the connection sends to its parent.
        /// </summary>
        public event OnLineMsgHandler OnLineMsg;

        protected OnLine(string strIP, int nPort, object parent)
        {
            _strIP = strIP;
            _nPort = nPort;
            _parent = parent;
        }

        public string SvrIP
        {
            get { return _strIP; }
        }

        public int SvrPort
        {
            get { return _nPort; }
        }

        public object Parent
        {
            get { return _parent; }
        }

        public bool Connected
        {
            get { return _tcp != null; }
        }

        /// <summary>
        /// Connect attempts that failed in a row; 0 once one succeeds.
        /// </summary>
        public int ConnectCount
        {
            get { return _connectCount; }
        }

        /// <summary>
        /// Makes the first connect attempt, then starts the receive thread and the timer.
        /// </summary>
        protected void Start()
        {
            if (_bRunning || _bDisposed)
            {
                return;
            }
            _bRunning = true;
            Connect();
            _threadRecv = new Thread(RunRecv);
            _threadRecv.IsBackground = true;
            _threadRecv.Name = "OnLine " + _strIP + ":" + _nPort;
            _threadRecv.Start();
            _timer = new Timer(OnTimerTick, null, TimerPeriod, TimerPeriod);
        }

        private bool Connect()
        {
            _lastConnectTime = DateTime.Now;
            TcpClient tcp = new TcpClient();
            try
            {
                IAsyncResult ar = tcp.BeginConnect(_strIP, _nPort, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(ConnectTimeOut))
                {
                    throw new TimeoutException(string.Format("{0} ms", ConnectTimeOut));
                }
                tcp.EndConnect(ar);
                tcp.NoDelay = true;
            }
            catch (Exception ex)
            {
                tcp.Close();
                _connectCount++;
                LogErr(string.Format("连接服务器{0}:{1}失败({2}次):{3}", _strIP, _nPort, _connectCount, ex.Message));
                lock (_lockProcess)
                {
                    OnDisconnet();
                }
                return false;
            }
            if (!_bRunning)
            {
                tcp.Close();
                return false;
            }
            _connectCount = 0;
            lock (_lockProcess)
            {
                _listRecBuf.Clear();
                _tcp = tcp;
                _lastHeartBeat = DateTime.Now;
                OnConnectSuccess();
            }
            return true;
        }

        private void RunRecv()
        {
            byte[] buf = new byte[PacketDefine.LEN_BUF];
            while (_bRunning)
            {
                TcpClient tcp = _tcp;
                if (tcp == null)
                {
                    if ((DateTime.Now - _lastConnectTime).TotalSeconds >= ReconnectSeconds)
                    {
                        Connect();
                    }
                    else
                    {
                        Thread.Sleep(TimerPeriod);
                    }
                    continue;
                }

                int nLen;
                try
                {
                    nLen = tcp.GetStream().Read(buf, 0, buf.Length);
                }
                catch (Exception ex)
                {
                    if (_bRunning && tcp == _tcp)
                    {
                        LogErr(string.Format("接收数据异常:{0}", ex.Message));
                    }
                    nLen = 0;
                }
                if (nLen <= 0)
                {
                    CloseConnection(tcp);
                    continue;
                }

                lock (_lockProcess)
                {
                    if (tcp != _tcp)
                    {
                        continue;
                    }
                    for (int i = 0; i < nLen; i++)
                    {
                        _listRecBuf.Add(buf[i]);
                    }
                    try
                    {
                        ProcessRecBuf(_listRecBuf);
                    }
                    catch (Exception ex)
                    {
                        LogErr(string.Format("处理接收数据异常:{0}", ex.ToString()));
                        _listRecBuf.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Cuts the whole packets at the front of listRecBuf and hands each to its handler; a packet
        /// not yet whole stays for the next read.
        /// </summary>
        protected abstract void ProcessRecBuf(List<byte> listRecBuf);

        /// <summary>
        /// Calls handle for the packet of nLen bytes at the front of listRecBuf; when the handler did
        /// not cut it (it threw, or it does not know the packet), it is cut here.
        /// </summary>
        protected void HandlePacket(List<byte> listRecBuf, int nLen, Action handle)
        {
            int nCount = listRecBuf.Count;
            try
            {
                handle();
            }
            catch (Exception ex)
            {
                LogErr(string.Format("处理数据包异常:{0}", ex.ToString()));
            }
            if (listRecBuf.Count == nCount && nLen <= listRecBuf.Count)
            {
                listRecBuf.RemoveRange(0, nLen);
            }
        }

        private void CloseConnection(TcpClient tcp)
        {
            if (tcp == null || Interlocked.CompareExchange(ref _tcp, null, tcp) != tcp)
            {
                return;
            }
            try
            {
                tcp.Close();
            }
            catch (Exception ex)
            {
                LogDebug(ex.ToString());
            }
            lock (_lockProcess)
            {
                OnDisconnet();
            }
        }

        /// <summary>
        /// Drops the connection; the receive thread connects again after ReconnectSeconds.
        /// </summary>
        public void Disconnect()
        {
            CloseConnection(_tcp);
        }

        /// <summary>
        /// Sends the bytes of one packet; false when not connected or the write failed (then the
        /// connection is dropped).
        /// </summary>
        protected bool SendData(byte[] data)
        {
            TcpClient tcp = _tcp;
            if (tcp == null)
            {
                return false;
            }
            try
            {
                lock (_lockSend)
                {
                    tcp.GetStream().Write(data, 0, data.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogErr(string.Format("发送数据异常:{0}", ex.Message));
                CloseConnection(tcp);
                return false;
            }
        }

        private void OnTimerTick(object state)
        {
            if (Interlocked.Exchange(ref _inTimer, 1) == 1)
            {
                return;
            }
            try
            {
                DeliverMsgToParent();
                if (_bRunning && (DateTime.Now - _lastOnTimer).TotalSeconds >= 1)
                {
                    _lastOnTimer = DateTime.Now;
                    lock (_lockProcess)
                    {
                        OnTimer();
                    }
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("定时器异常:{0}", ex.ToString()));
            }
            finally
            {
                Interlocked.Exchange(ref _inTimer, 0);
            }
        }

        /// <summary>
        /// Once a second: the timed-out commands (ResendCmd), then a heartbeat every
        /// HeartBeatSeconds while connected.
        /// </summary>
        protected virtual void OnTimer()
        {
            ResendCmd();
            if (Connected && (DateTime.Now - _lastHeartBeat).TotalSeconds >= HeartBeatSeconds)
            {
                _lastHeartBeat = DateTime.Now;
                SendCmdHeartBeat();
            }
        }

        /// <summary>
        /// Resends or drops the commands that got no answer in time; the base keeps no commands.
        /// </summary>
        protected virtual void ResendCmd()
        {
        }

        /// <summary>
        /// Tells the server the client is alive; the base has no heartbeat packet.
        /// </summary>
        protected virtual void SendCmdHeartBeat()
        {
        }

        /// <summary>
        /// The connection is made; a subclass logs in here.
        /// </summary>
        protected virtual void OnConnectSuccess()
        {
            LogHit(string.Format("连接服务器{0}:{1}成功", _strIP, _nPort));
        }

        /// <summary>
        /// The connection was lost or a connect attempt failed: what was received of it is dropped.
        /// </summary>
        protected virtual void OnDisconnet()
        {
            _listRecBuf.Clear();
        }

        #region 消息
        /// <summary>
        /// Queues an event for the parent; the timer delivers it.
        /// </summary>
        protected void PostMsgToParent(NetEvent e)
        {
            lock (_lockMsgToParent)
            {
                _listMsgToParent.Add(e);
            }
        }

        /// <summary>
        /// Queues an event of a device (or of the server, with 0s) for the parent.
        /// </summary>
        protected void SendMsgToParent(NetEvent.type msgType, byte btDevType = 0, ushort sDevID = 0, byte btUnitID = 0,
            object msg1 = null, object msg2 = null, object msg3 = null, object msg4 = null, object msg5 = null)
        {
            PostMsgToParent(MakeEvent(msgType, btDevType, sDevID, btUnitID, msg1, msg2, msg3, msg4, msg5));
        }

        /// <summary>
        /// Gives the event to the parent at once, on this thread, ahead of the queued ones.
        /// </summary>
        protected void SendMsgToParent_Fastest(NetEvent.type msgType, byte btDevType = 0, ushort sDevID = 0, byte btUnitID = 0,
            object msg1 = null, object msg2 = null, object msg3 = null, object msg4 = null, object msg5 = null)
        {
            RaiseOnLineMsg(MakeEvent(msgType, btDevType, sDevID, btUnitID, msg1, msg2, msg3, msg4, msg5));
        }

        protected NetEvent MakeEvent(NetEvent.type msgType, byte btDevType, ushort sDevID, byte btUnitID,
            object msg1, object msg2, object msg3, object msg4, object msg5)
        {
            NetEvent e = new NetEvent();
            e.MsgType = msgType;
            e.Client = this;
            e.SvrIP = SvrIP;
            e.DevType = btDevType;
            e.DevID = sDevID;
            e.UnitID = btUnitID;
            e.Msg1 = msg1;
            e.Msg2 = msg2;
            e.Msg3 = msg3;
            e.Msg4 = msg4;
            e.Msg5 = msg5;
            return e;
        }

        private void DeliverMsgToParent()
        {
            List<NetEvent> listMsg;
            lock (_lockMsgToParent)
            {
                if (_listMsgToParent.Count == 0)
                {
                    return;
                }
                listMsg = new List<NetEvent>(_listMsgToParent);
                _listMsgToParent.Clear();
            }
            foreach (NetEvent e in listMsg)
            {
                if (_bDisposed)
                {
                    return;
                }
                RaiseOnLineMsg(e);
            }
        }

        private void RaiseOnLineMsg(NetEvent e)
        {
            OnLineMsgHandler handler = OnLineMsg;
            if (handler == null)
            {
                return;
            }
            try
            {
                ISynchronizeInvoke invoke = _parent as ISynchronizeInvoke;
                if (invoke != null && invoke.InvokeRequired)
                {
                    invoke.BeginInvoke(handler, new object[] { e });
                }
                else
                {
                    handler(e);
                }
            }
            catch (ObjectDisposedException ex)
            {
                LogDebug(ex.ToString());
            }
            catch (Exception ex)
            {
                LogErr(string.Format("发送消息{0}异常:{1}", e.MsgType, ex.ToString()));
            }
        }
        #endregion

        #region 日志
        protected void LogDebug(string strText)
        {
            LogFile.LogDebug(LogText(strText));
        }

        protected void LogErr(string strText)
        {
            LogFile.LogErr(LogText(strText));
        }

        protected void LogHit(string strText)
        {
            LogFile.LogHit(LogText(strText));
        }

        protected void LogNetWork(Leaver leaver, string strText)
        {
            LogFile.GetInstance().WriteLine(leaver, LogText(strText));
        }

        private string LogText(string strText)
        {
            return string.Format("[{0}:{1}] {2}", _strIP, _nPort, strText);
        }
        #endregion

        /// <summary>
        /// Drops the connection for good: no reconnect, no more events.
        /// </summary>
        public void Dispose()
        {
            if (_bDisposed)
            {
                return;
            }
            _bDisposed = true;
            _bRunning = false;
            Timer timer = _timer;
            _timer = null;
            if (timer != null)
            {
                timer.Dispose();
            }
            CloseConnection(_tcp);
        }
    }
}
