using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BtsServer
{
    /// <summary>
    /// Accepts clients on 127.0.0.1 at the port, one Session each, framed and dispatched as given.
    /// </summary>
    public class Listener
    {
        private readonly TcpListener _listener;
        private readonly Framing _framing;
        private readonly Action<Session, byte[]> _dispatch;
        private readonly List<Session> _listSession = new List<Session>();
        private Thread _thread;

        public Listener(int nPort, Framing framing, Action<Session, byte[]> dispatch)
        {
            _listener = new TcpListener(IPAddress.Loopback, nPort);
            _framing = framing;
            _dispatch = dispatch;
        }

        public List<Session> Sessions
        {
            get
            {
                lock (_listSession)
                {
                    return new List<Session>(_listSession);
                }
            }
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(AcceptLoop) { IsBackground = true, Name = _framing.Kind + "accept" };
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
                Session session = new Session(tcp, _framing, _dispatch);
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
                Console.WriteLine("BtsServer: {0}{1} connected", _framing.Kind, session.Peer);
                session.Start();
            }
        }

        public void Stop()
        {
            _listener.Stop();
            foreach (Session session in Sessions)
            {
                session.Close();
            }
            _thread?.Join(1000);
        }
    }
}
