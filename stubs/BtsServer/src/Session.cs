using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Network;

namespace BtsServer
{
    /// <summary>
    /// How a protocol's frames are cut from the received bytes: the bytes needed before the length
    /// can be read, the frame length the head gives, the lengths taken, and the name the log uses.
    /// </summary>
    public class Framing
    {
        public int HeadLen { get; set; }
        public Func<List<byte>, int> Length { get; set; }
        public int MinLen { get; set; }
        public int MaxLen { get; set; }
        /// <summary>
        /// "" for the BTSCS server, "9.x " for the 9.x mode.
        /// </summary>
        public string Kind { get; set; }

        /// <summary>
        /// The BTSCS frame: the head's length field is two bytes.
        /// </summary>
        public static readonly Framing Btscs = new Framing
        {
            HeadLen = PacketDefine.LOC_CMD_LEN + 2,
            Length = data => BTSCS.Packet.GetMsgLenFromData(data),
            MinLen = PacketDefine.LEN_CMD_HEAD + PacketDefine.LEN_TAIL,
            MaxLen = ushort.MaxValue,
            Kind = string.Empty,
        };
    }

    /// <summary>
    /// One connected client: a receive thread that cuts the incoming bytes into frames (Framing) and
    /// hands each to the dispatcher, and a send queue written out by a thread of its own.
    /// </summary>
    public class Session
    {
        private readonly TcpClient _tcp;
        private readonly NetworkStream _stream;
        private readonly Framing _framing;
        private readonly Action<Session, byte[]> _dispatch;
        private readonly BlockingCollection<byte[]> _sendQueue = new BlockingCollection<byte[]>();
        private readonly List<byte> _recv = new List<byte>();
        private int _closed;

        public string Peer { get; }

        /// <summary>
        /// Set by the login handler; real-time data goes only to logged-in sessions.
        /// </summary>
        public bool IsLogined { get; set; }

        public event Action<Session> Closed;

        public Session(TcpClient tcp, Framing framing, Action<Session, byte[]> dispatch)
        {
            _tcp = tcp;
            _tcp.NoDelay = true;
            _stream = tcp.GetStream();
            _framing = framing;
            _dispatch = dispatch;
            Peer = tcp.Client.RemoteEndPoint.ToString();
        }

        public void Start()
        {
            new Thread(ReceiveLoop) { IsBackground = true, Name = _framing.Kind + "recv " + Peer }.Start();
            new Thread(SendLoop) { IsBackground = true, Name = _framing.Kind + "send " + Peer }.Start();
        }

        /// <summary>
        /// Queues a packet, encoded in its frame, for sending.
        /// </summary>
        public void Send(BTSCS.Packet packet)
        {
            List<byte> data = new List<byte>();
            packet.Encode(data);
            Send(data.ToArray());
        }

        /// <summary>
        /// Queues a 9-series packet, encoded in its frame, for sending.
        /// </summary>
        public void Send(BTS9.Packet packet)
        {
            List<byte> data = new List<byte>();
            packet.Encode(data);
            Send(data.ToArray());
        }

        public void Send(byte[] frame)
        {
            if (_closed == 0)
            {
                _sendQueue.Add(frame);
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
                    while ((frame = NextFrame()) != null)
                    {
                        _dispatch(this, frame);
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is SocketException)
            {
            }
            Close();
        }

        /// <summary>
        /// The next whole frame cut from the front of the received bytes, or null until one is
        /// there. Bytes before a start flag, and frames whose length, check byte or end flag are
        /// wrong, are dropped a byte at a time until a frame fits.
        /// </summary>
        private byte[] NextFrame()
        {
            while (_recv.Count > 0)
            {
                if (_recv[0] != PacketDefine.FLAG_PACK_START)
                {
                    _recv.RemoveAt(0);
                    continue;
                }
                if (_recv.Count < _framing.HeadLen)
                {
                    return null;
                }
                int nLen = _framing.Length(_recv);
                if (nLen < _framing.MinLen || nLen > _framing.MaxLen)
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
                    Console.Error.WriteLine("BtsServer: {0}{1}: bad frame dropped", _framing.Kind, Peer);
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
            Console.WriteLine("BtsServer: {0}{1} disconnected", _framing.Kind, Peer);
            Closed?.Invoke(this);
        }
    }
}
