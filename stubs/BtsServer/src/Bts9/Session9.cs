using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Network;

namespace BtsServer.Bts9
{
    /// <summary>
    /// One client of the 9.x mode: a receive thread that cuts the incoming bytes into 9-series
    /// packets (the frame of BTS9.Packet, its length from BTS9.Packet.GetPacketLenFromData) and hands
    /// each to the dispatcher, and a send queue written out by a thread of its own.
    /// </summary>
    public class Session9
    {
        /// <summary>
        /// The shortest packet: start flag, length, command, NUID, result, channel count, tail.
        /// </summary>
        private const int MinPacket = 19 + PacketDefine.LEN_TAIL;

        /// <summary>
        /// The longest packet taken: step pieces are 60,000 bytes and the channels besides.
        /// </summary>
        private const int MaxPacket = 1024 * 1024;

        private readonly TcpClient _tcp;
        private readonly NetworkStream _stream;
        private readonly Handlers9 _handlers;
        private readonly BlockingCollection<byte[]> _sendQueue = new BlockingCollection<byte[]>();
        private readonly List<byte> _recv = new List<byte>();
        private int _closed;

        public string Peer { get; }

        /// <summary>
        /// Set by the login handler; real-time data goes only to logged-in sessions.
        /// </summary>
        public bool IsLogined { get; set; }

        public event Action<Session9> Closed;

        public Session9(TcpClient tcp, Handlers9 handlers)
        {
            _tcp = tcp;
            _tcp.NoDelay = true;
            _stream = tcp.GetStream();
            _handlers = handlers;
            Peer = tcp.Client.RemoteEndPoint.ToString();
        }

        public void Start()
        {
            new Thread(ReceiveLoop) { IsBackground = true, Name = "recv9 " + Peer }.Start();
            new Thread(SendLoop) { IsBackground = true, Name = "send9 " + Peer }.Start();
        }

        public void Send(BTS9.Packet packet)
        {
            List<byte> data = new List<byte>();
            packet.Encode(data);
            if (_closed == 0)
            {
                _sendQueue.Add(data.ToArray());
            }
        }

        private void SendLoop()
        {
            try
            {
                foreach (byte[] frame in _sendQueue.GetConsumingEnumerable())
                {
                    _stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
            }
            Close();
        }

        private void ReceiveLoop()
        {
            byte[] buf = new byte[PacketDefine.LEN_BUF];
            try
            {
                int nRead;
                while ((nRead = _stream.Read(buf, 0, buf.Length)) > 0)
                {
                    for (int i = 0; i < nRead; i++)
                    {
                        _recv.Add(buf[i]);
                    }
                    byte[] frame;
                    while ((frame = NextPacket()) != null)
                    {
                        _handlers.Dispatch(this, frame);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is SocketException)
            {
            }
            Close();
        }

        /// <summary>
        /// The next whole packet cut from the front of the received bytes, or null until one is
        /// there. Bytes before a start flag, and packets whose length, check byte or end flag are
        /// wrong, are dropped a byte at a time until one fits.
        /// </summary>
        private byte[] NextPacket()
        {
            while (_recv.Count > 0)
            {
                if (_recv[0] != PacketDefine.FLAG_PACK_START)
                {
                    _recv.RemoveAt(0);
                    continue;
                }
                if (_recv.Count < 5)
                {
                    return null;
                }
                int nLen = BTS9.Packet.GetPacketLenFromData(_recv);
                if (nLen < MinPacket || nLen > MaxPacket)
                {
                    _recv.RemoveAt(0);
                    continue;
                }
                if (_recv.Count < nLen)
                {
                    return null;
                }
                if (_recv[nLen - 1] != PacketDefine.FLAG_PACK_END
                    || _recv[nLen - 2] != Common.EncodeDecodeBase.CheckByte(_recv, nLen - 2))
                {
                    Console.Error.WriteLine("BtsServer: {0}: bad 9-series packet dropped", Peer);
                    _recv.RemoveAt(0);
                    continue;
                }
                byte[] frame = _recv.GetRange(0, nLen).ToArray();
                _recv.RemoveRange(0, nLen);
                return frame;
            }
            return null;
        }

        public void Close()
        {
            if (Interlocked.Exchange(ref _closed, 1) != 0)
            {
                return;
            }
            _sendQueue.CompleteAdding();
            try
            {
                _tcp.Close();
            }
            catch (Exception)
            {
            }
            Console.WriteLine("BtsServer: 9.x {0} disconnected", Peer);
            Closed?.Invoke(this);
        }
    }

    /// <summary>
    /// Accepts the 9.x mode's clients on 127.0.0.1 at its port, one Session9 each.
    /// </summary>
    public class Listener9
    {
        private readonly TcpListener _listener;
        private readonly Handlers9 _handlers;
        private readonly List<Session9> _listSession = new List<Session9>();
        private Thread _thread;

        public Listener9(int nPort, Handlers9 handlers)
        {
            _listener = new TcpListener(IPAddress.Loopback, nPort);
            _handlers = handlers;
        }

        public List<Session9> Sessions
        {
            get
            {
                lock (_listSession)
                {
                    return new List<Session9>(_listSession);
                }
            }
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(AcceptLoop) { IsBackground = true, Name = "accept9" };
            _thread.Start();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient tcp;
                try
                {
                    tcp = _listener.AcceptTcpClient();
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }
                Session9 session = new Session9(tcp, _handlers);
                session.Closed += s =>
                {
                    lock (_listSession)
                    {
                        _listSession.Remove(s);
                    }
                };
                lock (_listSession)
                {
                    _listSession.Add(session);
                }
                Console.WriteLine("BtsServer: 9.x {0} connected", session.Peer);
                session.Start();
            }
        }

        public void Stop()
        {
            _listener.Stop();
            foreach (Session9 session in Sessions)
            {
                session.Close();
            }
            _thread?.Join(1000);
        }
    }
}
