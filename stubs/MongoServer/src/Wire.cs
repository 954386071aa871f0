/*
 * Serves the MongoDB wire protocol from memory to clients on the loopback address only. Each
 * accepted socket gets a Connection on its own background thread, which answers OP_QUERY and
 * OP_MSG through Commands. Any other op code closes the connection, so OP_COMPRESSED, which mongod
 * decompresses and answers, is not spoken here.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MongoServer
{
    /// <summary>
    /// Accepts clients on 127.0.0.1 at the port, one Connection (and thread) each.
    /// </summary>
    public class Listener
    {
        private readonly TcpListener _listener;
        private readonly Commands _commands;
        private readonly List<TcpClient> _listClient = new List<TcpClient>();
        private Thread _thread;
        private int _nConnectionId;

        public Listener(int nPort, Commands commands)
        {
            _listener = new TcpListener(IPAddress.Loopback, nPort);
            _commands = commands;
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(AcceptLoop) { IsBackground = true, Name = "accept" };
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
                lock (_listClient)
                {
                    _listClient.Add(tcp);
                }
                Connection connection = new Connection(tcp, _commands, Interlocked.Increment(ref _nConnectionId));
                new Thread(() =>
                {
                    connection.Run();
                    lock (_listClient)
                    {
                        _listClient.Remove(tcp);
                    }
                }) { IsBackground = true, Name = "conn" }.Start();
            }
        }

        public void Stop()
        {
            _listener.Stop();
            lock (_listClient)
            {
                foreach (TcpClient tcp in _listClient)
                {
                    tcp.Close();
                }
                _listClient.Clear();
            }
            _thread?.Join(1000);
        }
    }

    /// <summary>
    /// One client connection: reads the wire protocol's messages (a 16-byte header of length,
    /// request id, response-to id and op code, all little-endian int32), runs the command each
    /// carries and writes the reply in the same kind of message.
    /// OP_QUERY (2004, the legacy handshake): flags, "db.$cmd", skip, count, the command document;
    /// answered with OP_REPLY (1): flags, cursor id 0, start 0, one document.
    /// OP_MSG (2013): flag bits, then sections: kind 0 = the command document, kind 1 = size,
    /// identifier and a sequence of documents (the command's array of that name); an optional
    /// CRC-32C trailer (flag bit 0) is skipped. Answered with OP_MSG, one kind-0 section, unless the
    /// request has moreToCome (flag bit 1).
    /// </summary>
    public class Connection
    {
        private const int OP_REPLY = 1;
        private const int OP_QUERY = 2004;
        private const int OP_MSG = 2013;

        private readonly TcpClient _tcp;
        private readonly Commands _commands;
        private readonly int _nConnectionId;
        private int _nRequestId;

        public Connection(TcpClient tcp, Commands commands, int nConnectionId)
        {
            _tcp = tcp;
            _commands = commands;
            _nConnectionId = nConnectionId;
        }

        public void Run()
        {
            try
            {
                using (_tcp)
                using (NetworkStream stream = _tcp.GetStream())
                {
                    while (true)
                    {
                        byte[] header = ReadExact(stream, 16);
                        if (header == null)
                        {
                            return;
                        }
                        int nLength = BitConverter.ToInt32(header, 0);
                        int nRequestId = BitConverter.ToInt32(header, 4);
                        int nOpCode = BitConverter.ToInt32(header, 12);
                        // Any length up to 64 MiB is accepted, which is more than the
                        // 48,000,000-byte maxMessageSizeBytes that mongod announces. A longer
                        // message, or one shorter than its 16-byte header, drops the connection
                        // here without a reply.
                        if (nLength < 16 || nLength > 64 * 1024 * 1024)
                        {
                            return;
                        }
                        byte[] body = ReadExact(stream, nLength - 16);
                        if (body == null)
                        {
                            return;
                        }
                        byte[] reply;
                        if (nOpCode == OP_QUERY)
                        {
                            reply = OnQuery(body, nRequestId);
                        }
                        else if (nOpCode == OP_MSG)
                        {
                            reply = OnMsg(body, nRequestId);
                        }
                        else
                        {
                            Console.Error.WriteLine("MongoServer: op code {0} is not spoken; connection closed", nOpCode);
                            return;
                        }
                        if (reply != null)
                        {
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
            {
            }
        }

        private static byte[] ReadExact(Stream stream, int nCount)
        {
            byte[] buf = new byte[nCount];
            int nRead = 0;
            while (nRead < nCount)
            {
                int n = stream.Read(buf, nRead, nCount - nRead);
                if (n <= 0)
                {
                    return null;
                }
                nRead += n;
            }
            return buf;
        }

        private static string ReadCString(byte[] buf, ref int nPos)
        {
            int nStart = nPos;
            while (buf[nPos] != 0)
            {
                nPos++;
            }
            string str = Encoding.UTF8.GetString(buf, nStart, nPos - nStart);
            nPos++;
            return str;
        }

        private static BsonDocument ReadDocument(byte[] buf, ref int nPos)
        {
            int nSize = BitConverter.ToInt32(buf, nPos);
            BsonDocument doc = BsonSerializer.Deserialize<BsonDocument>(new MemoryStream(buf, nPos, nSize, false));
            nPos += nSize;
            return doc;
        }

        private byte[] OnQuery(byte[] body, int nRequestId)
        {
            int nPos = 4;
            string strNs = ReadCString(body, ref nPos);
            nPos += 8;
            BsonDocument cmd = ReadDocument(body, ref nPos);
            // A command sent this way may be wrapped as {$query: {...}, $readPreference: ...}.
            if (cmd.Contains("$query") && cmd["$query"].IsBsonDocument)
            {
                cmd = cmd["$query"].AsBsonDocument;
            }
            int nDot = strNs.IndexOf('.');
            string strDb = nDot < 0 ? strNs : strNs.Substring(0, nDot);
            BsonDocument result = _commands.Run(strDb, cmd, _nConnectionId);

            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            WriteHeader(w, nRequestId, OP_REPLY);
            w.Write(0);
            w.Write(0L);
            w.Write(0);
            w.Write(1);
            w.Write(result.ToBson());
            return Finish(ms);
        }

        private byte[] OnMsg(byte[] body, int nRequestId)
        {
            uint nFlags = BitConverter.ToUInt32(body, 0);
            // When flag bit 0 is set, the trailing CRC-32C checksum is cut off and never checked,
            // whereas mongod verifies it and rejects a message whose checksum is wrong.
            int nEnd = (nFlags & 1) != 0 ? body.Length - 4 : body.Length;
            int nPos = 4;
            BsonDocument cmd = null;
            List<KeyValuePair<string, BsonArray>> listSeq = new List<KeyValuePair<string, BsonArray>>();
            while (nPos < nEnd)
            {
                byte btKind = body[nPos++];
                if (btKind == 0)
                {
                    cmd = ReadDocument(body, ref nPos);
                }
                else if (btKind == 1)
                {
                    int nSectionEnd = nPos + BitConverter.ToInt32(body, nPos);
                    nPos += 4;
                    string strId = ReadCString(body, ref nPos);
                    BsonArray docs = new BsonArray();
                    while (nPos < nSectionEnd)
                    {
                        docs.Add(ReadDocument(body, ref nPos));
                    }
                    listSeq.Add(new KeyValuePair<string, BsonArray>(strId, docs));
                }
                else
                {
                    throw new IOException("OP_MSG section kind " + btKind);
                }
            }
            if (cmd == null)
            {
                throw new IOException("OP_MSG without a command document");
            }
            foreach (var seq in listSeq)
            {
                cmd[seq.Key] = seq.Value;
            }
            string strDb = cmd.GetValue("$db", "admin").AsString;
            BsonDocument result = _commands.Run(strDb, cmd, _nConnectionId);
            if ((nFlags & 2) != 0)
            {
                return null;
            }

            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            WriteHeader(w, nRequestId, OP_MSG);
            w.Write(0u);
            w.Write((byte)0);
            w.Write(result.ToBson());
            return Finish(ms);
        }

        private void WriteHeader(BinaryWriter w, int nResponseTo, int nOpCode)
        {
            w.Write(0);
            w.Write(Interlocked.Increment(ref _nRequestId));
            w.Write(nResponseTo);
            w.Write(nOpCode);
        }

        private static byte[] Finish(MemoryStream ms)
        {
            byte[] buf = ms.ToArray();
            BitConverter.GetBytes(buf.Length).CopyTo(buf, 0);
            return buf;
        }
    }
}
