// The TDS 7.4 side of the stand-in: what SqlClient sends (pre-login, LOGIN7, SQL batch, RPC
// sp_executesql, bulk load, attention) and the token stream it reads back (LOGINACK, ENVCHANGE,
// COLMETADATA, ROW, DONE/DONEINPROC/DONEPROC, RETURNSTATUS, ERROR). Encryption is not supported: the
// pre-login answer says so and the login comes in plain.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    internal sealed class Listener
    {
        private readonly TcpListener _listener;
        private readonly Engine _engine;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private volatile bool _bStopped;

        public Listener(int nPort, Engine engine)
        {
            _listener = new TcpListener(IPAddress.Loopback, nPort);
            _engine = engine;
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "accept" }.Start();
        }

        /// <summary>Stops listening and closes every connection, so pooled client connections fail.</summary>
        public void Stop()
        {
            _bStopped = true;
            _listener.Stop();
            lock (_clients)
            {
                foreach (TcpClient c in _clients)
                {
                    c.Close();
                }
                _clients.Clear();
            }
        }

        private void Accept()
        {
            while (!_bStopped)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (_clients)
                {
                    _clients.Add(client);
                }
                new Thread(() =>
                {
                    try
                    {
                        new TdsConnection(client.GetStream(), _engine).Run();
                    }
                    catch (Exception ex)
                    {
                        if (!(ex is IOException || ex is SocketException || ex is ObjectDisposedException))
                        {
                            Console.Error.WriteLine("SqlServer: connection: " + ex);
                        }
                    }
                    finally
                    {
                        client.Close();
                        lock (_clients)
                        {
                            _clients.Remove(client);
                        }
                    }
                }) { IsBackground = true, Name = "tds" }.Start();
            }
        }
    }

    /// <summary>TYPE_INFO of a column or parameter, as far as the stand-in reads and writes it.</summary>
    internal sealed class TypeInfo
    {
        public byte Type;
        public int Length;
        public byte Precision;
        public byte Scale;
        public bool Plp;

        public static TypeInfo Read(TdsReader r)
        {
            TypeInfo t = new TypeInfo { Type = r.Byte() };
            switch (t.Type)
            {
                case 0x30: t.Length = 1; break;   // tinyint
                case 0x32: t.Length = 1; break;   // bit
                case 0x34: t.Length = 2; break;   // smallint
                case 0x38: t.Length = 4; break;   // int
                case 0x7F: t.Length = 8; break;   // bigint
                case 0x3E: t.Length = 8; break;   // float
                case 0x3B: t.Length = 4; break;   // real
                case 0x3D: t.Length = 8; break;   // datetime
                case 0x26:                        // INTN
                case 0x68:                        // BITN
                case 0x6D:                        // FLTN
                case 0x6F:                        // DATETIMN
                    t.Length = r.Byte();
                    break;
                case 0x6A:                        // DECIMALN
                case 0x6C:                        // NUMERICN
                    t.Length = r.Byte();
                    t.Precision = r.Byte();
                    t.Scale = r.Byte();
                    break;
                case 0xA7:                        // BIGVARCHAR
                case 0xAF:                        // BIGCHAR
                case 0xE7:                        // NVARCHAR
                case 0xEF:                        // NCHAR
                    t.Length = r.UInt16();
                    r.Bytes(5);
                    t.Plp = t.Length == 0xFFFF;
                    break;
                case 0xA5:                        // BIGVARBINARY
                case 0xAD:                        // BIGBINARY
                    t.Length = r.UInt16();
                    t.Plp = t.Length == 0xFFFF;
                    break;
                default:
                    // SQL Server parameters and bulk columns can also arrive as money,
                    // uniqueidentifier, date, time, datetime2, datetimeoffset, xml and other
                    // types; in this stub every such type stops the request with error 8009.
                    throw new SqlError(8009, 16, string.Format("The stand-in does not read TDS type 0x{0:X2}.", t.Type));
            }
            return t;
        }

        public SqlType ToSqlType()
        {
            switch (Type)
            {
                case 0xA7:
                case 0xAF: return new SqlType { Name = "varchar", Length = Plp ? 8000 : Length };
                case 0xE7:
                case 0xEF: return new SqlType { Name = "nvarchar", Length = Plp ? 4000 : Length / 2 };
                case 0x6A:
                case 0x6C: return new SqlType { Name = "decimal", Precision = Precision, Scale = Scale };
                case 0x6D:
                case 0x3E:
                case 0x3B: return SqlType.Float;
                case 0x6F:
                case 0x3D: return SqlType.DateTime;
                case 0xA5:
                case 0xAD: return new SqlType { Name = "varbinary", Length = Length };
                default: return Length == 8 ? SqlType.BigInt : SqlType.Int;
            }
        }

        /// <summary>A value of this type: the stored forms string, int, long, double, decimal, DateTime, byte[].</summary>
        public object ReadValue(TdsReader r)
        {
            byte[] b;
            switch (Type)
            {
                case 0x30:
                case 0x32:
                case 0x34:
                case 0x38:
                case 0x7F:
                case 0x3E:
                case 0x3B:
                case 0x3D:
                    b = r.Bytes(Length);
                    break;
                case 0x26:
                case 0x68:
                case 0x6D:
                case 0x6F:
                case 0x6A:
                case 0x6C:
                    {
                        int n = r.Byte();
                        if (n == 0)
                        {
                            return null;
                        }
                        b = r.Bytes(n);
                        break;
                    }
                default:
                    if (Plp)
                    {
                        ulong total = r.UInt64();
                        if (total == ulong.MaxValue)
                        {
                            return null;
                        }
                        MemoryStream ms = new MemoryStream();
                        for (int n = (int)r.UInt32(); n > 0; n = (int)r.UInt32())
                        {
                            ms.Write(r.Bytes(n), 0, n);
                        }
                        b = ms.ToArray();
                    }
                    else
                    {
                        int n = r.UInt16();
                        if (n == 0xFFFF)
                        {
                            return null;
                        }
                        b = r.Bytes(n);
                    }
                    break;
            }
            switch (Type)
            {
                case 0xA7:
                case 0xAF: return Tds.CodePage.GetString(b);
                case 0xE7:
                case 0xEF: return Encoding.Unicode.GetString(b);
                case 0xA5:
                case 0xAD: return b;
                case 0x6A:
                case 0x6C:
                    {
                        if (b.Length > 13 && b.Skip(13).Any(x => x != 0))
                        {
                            throw new SqlError(8115, 16, "Arithmetic overflow error converting expression to data type numeric.");
                        }
                        byte[] m = new byte[12];
                        Array.Copy(b, 1, m, 0, Math.Min(12, b.Length - 1));
                        return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), b[0] == 0, Scale);
                    }
                case 0x6D:
                case 0x3E:
                case 0x3B: return b.Length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case 0x6F:
                case 0x3D:
                    if (b.Length == 4)
                    {
                        return Tds.BaseDate.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                    }
                    return Tds.BaseDate.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                default:
                    switch (b.Length)
                    {
                        case 1: return (int)b[0];
                        case 2: return (int)BitConverter.ToInt16(b, 0);
                        case 4: return BitConverter.ToInt32(b, 0);
                        default: return BitConverter.ToInt64(b, 0);
                    }
            }
        }
    }

    internal sealed class TdsReader
    {
        private readonly byte[] _data;
        private int _pos;

        public TdsReader(byte[] data, int nPos = 0)
        {
            _data = data;
            _pos = nPos;
        }

        public bool AtEnd { get { return _pos >= _data.Length; } }

        public byte[] Bytes(int n)
        {
            if (_pos + n > _data.Length)
            {
                throw new SqlError(4813, 16, "The TDS message ended too early.");
            }
            byte[] b = new byte[n];
            Array.Copy(_data, _pos, b, 0, n);
            _pos += n;
            return b;
        }

        public byte Byte() { return Bytes(1)[0]; }
        public ushort UInt16() { return BitConverter.ToUInt16(Bytes(2), 0); }
        public uint UInt32() { return BitConverter.ToUInt32(Bytes(4), 0); }
        public ulong UInt64() { return BitConverter.ToUInt64(Bytes(8), 0); }
        public string BVarChar() { return Encoding.Unicode.GetString(Bytes(Byte() * 2)); }
    }

    internal static class Tds
    {
        public static readonly DateTime BaseDate = new DateTime(1900, 1, 1);
        public static readonly Encoding CodePage = Encoding.GetEncoding(1252);
        public const string ServerName = "SqlServer stand-in";
    }

    /// <summary>Builds a response's token stream.</summary>
    internal sealed class TokenWriter
    {
        private readonly MemoryStream _ms = new MemoryStream();

        public byte[] ToArray() { return _ms.ToArray(); }

        public void Byte(int b) { _ms.WriteByte((byte)b); }
        public void Bytes(byte[] b) { _ms.Write(b, 0, b.Length); }
        public void UInt16(int n) { Bytes(BitConverter.GetBytes((ushort)n)); }
        public void Int32(int n) { Bytes(BitConverter.GetBytes(n)); }
        public void Int64(long n) { Bytes(BitConverter.GetBytes(n)); }

        public void BVarChar(string s)
        {
            Byte(s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        public void USVarChar(string s)
        {
            UInt16(s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        /// <summary>A token with a 2-byte length before its body.</summary>
        public void Token(int nToken, Action<TokenWriter> body)
        {
            TokenWriter w = new TokenWriter();
            body(w);
            byte[] b = w.ToArray();
            Byte(nToken);
            UInt16(b.Length);
            Bytes(b);
        }

        public void EnvChange(int nType, string strNew, string strOld)
        {
            Token(0xE3, w =>
            {
                w.Byte(nType);
                w.BVarChar(strNew);
                w.BVarChar(strOld);
            });
        }

        public void Done(int nToken, int nStatus, int nCurCmd, long nCount)
        {
            Byte(nToken);
            UInt16(nStatus);
            UInt16(nCurCmd);
            Int64(nCount);
        }

        public void Error(SqlError e)
        {
            Token(0xAA, w =>
            {
                w.Int32(e.Number);
                // State and line number are always 1 and the procedure name is empty. SQL Server
                // reports the error's actual state and the line in the batch or procedure.
                w.Byte(1);
                w.Byte(e.Class);
                w.USVarChar(e.Message);
                w.BVarChar(Tds.ServerName);
                w.BVarChar(string.Empty);
                w.Int32(1);
            });
        }

        public void ColMetaData(ResultSet rs)
        {
            Byte(0x81);
            UInt16(rs.Names.Count);
            for (int i = 0; i < rs.Names.Count; i++)
            {
                SqlType t = rs.Types[i];
                Int32(0);
                // Every column is sent with user type 0 and flagged nullable, whatever its table
                // definition says. Decimal values always take the 17-byte form here, where SQL
                // Server sizes the value by its precision.
                UInt16(0x0001 | 0x0008);   // nullable, updatability unknown
                switch (t.Name)
                {
                    case "varchar":
                        Byte(0xA7);
                        UInt16(t.Length);
                        Bytes(Engine.Collation);
                        break;
                    case "nvarchar":
                        Byte(0xE7);
                        UInt16(t.Length * 2);
                        Bytes(Engine.Collation);
                        break;
                    case "varbinary":
                        Byte(0xA5);
                        UInt16(t.Length);
                        break;
                    case "decimal":
                        Byte(0x6A);
                        Byte(17);
                        Byte(t.Precision);
                        Byte(t.Scale);
                        break;
                    case "float":
                        Byte(0x6D);
                        Byte(8);
                        break;
                    case "datetime":
                        Byte(0x6F);
                        Byte(8);
                        break;
                    default:
                        Byte(0x26);
                        Byte(t.Name == "bigint" ? 8 : 4);
                        break;
                }
                BVarChar(rs.Names[i]);
            }
        }

        public void Row(ResultSet rs, object[] row)
        {
            Byte(0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                object v = row[i];
                SqlType t = rs.Types[i];
                if (t.Name == "varchar" || t.Name == "nvarchar" || t.Name == "varbinary")
                {
                    if (v == null)
                    {
                        UInt16(0xFFFF);
                        continue;
                    }
                    byte[] b = t.Name == "varbinary" ? (byte[])v : t.Name == "varchar" ? Tds.CodePage.GetBytes(Values.ToText(v)) : Encoding.Unicode.GetBytes(Values.ToText(v));
                    UInt16(b.Length);
                    Bytes(b);
                    continue;
                }
                if (v == null)
                {
                    Byte(0);
                    continue;
                }
                switch (t.Name)
                {
                    case "decimal":
                        {
                            decimal d = Math.Round(Values.ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
                            decimal m = Math.Abs(d);
                            for (int s = 0; s < t.Scale; s++)
                            {
                                m *= 10m;
                            }
                            int[] bits = decimal.GetBits(decimal.Truncate(m));
                            Byte(17);
                            Byte(d < 0 ? 0 : 1);
                            Int32(bits[0]);
                            Int32(bits[1]);
                            Int32(bits[2]);
                            Int32(0);
                            break;
                        }
                    case "float":
                        Byte(8);
                        Bytes(BitConverter.GetBytes(Values.ToDouble(v)));
                        break;
                    case "datetime":
                        {
                            DateTime dt = Values.ToDateTime(v);
                            int nDays = (int)(dt.Date - Tds.BaseDate).TotalDays;
                            long nTicks = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                            if (nTicks >= 25920000)
                            {
                                nDays++;
                                nTicks = 0;
                            }
                            Byte(8);
                            Int32(nDays);
                            Int32((int)nTicks);
                            break;
                        }
                    case "bigint":
                        Byte(8);
                        Int64(Convert.ToInt64(v));
                        break;
                    default:
                        Byte(4);
                        Int32(Convert.ToInt32(v));
                        break;
                }
            }
        }
    }

    /// <summary>One client connection: reads its messages and answers each.</summary>
    internal sealed class TdsConnection
    {
        private const byte TypeBatch = 0x01;
        private const byte TypeRpc = 0x03;
        private const byte TypeReply = 0x04;
        private const byte TypeAttention = 0x06;
        private const byte TypeBulk = 0x07;
        private const byte TypeLogin = 0x10;
        private const byte TypePreLogin = 0x12;

        private readonly Stream _stream;
        private readonly Engine _engine;
        private readonly Session _session = new Session();
        private int _nPacketSize = 4096;
        private bool _bLoggedIn;

        public TdsConnection(Stream stream, Engine engine)
        {
            _stream = stream;
            _engine = engine;
        }

        public void Run()
        {
            while (true)
            {
                byte nType, nStatus;
                byte[] msg = ReadMessage(out nType, out nStatus);
                if (msg == null)
                {
                    return;
                }
                if ((nStatus & 0x18) != 0)
                {
                    _session.Reset();
                }
                if (nType == TypePreLogin && !_bLoggedIn)
                {
                    Send(PreLoginReply());
                }
                else if (nType == TypeLogin && !_bLoggedIn)
                {
                    if (!Login(msg))
                    {
                        return;
                    }
                }
                else if (!_bLoggedIn)
                {
                    return;
                }
                else if (nType == TypeBatch)
                {
                    string strText = Encoding.Unicode.GetString(msg, SkipHeaders(msg), msg.Length - SkipHeaders(msg));
                    Send(Results(_engine.Execute(_session, strText, null), false));
                }
                else if (nType == TypeRpc)
                {
                    Send(Rpc(msg));
                }
                else if (nType == TypeBulk)
                {
                    Send(Bulk(msg));
                }
                else if (nType == TypeAttention)
                {
                    // Each request is fully answered before the next message is read, so an
                    // attention here cancels nothing. It only gets the DONE with the attention bit
                    // set.
                    TokenWriter w = new TokenWriter();
                    w.Done(0xFD, 0x0020, 0, 0);
                    Send(w.ToArray());
                }
                else
                {
                    return;
                }
            }
        }

        #region framing
        private byte[] ReadMessage(out byte nType, out byte nStatus)
        {
            nType = 0;
            nStatus = 0;
            MemoryStream ms = new MemoryStream();
            bool bFirst = true;
            while (true)
            {
                byte[] head = ReadExact(8);
                if (head == null)
                {
                    return null;
                }
                if (bFirst)
                {
                    nType = head[0];
                    nStatus = head[1];
                    bFirst = false;
                }
                int nLen = (head[2] << 8) | head[3];
                if (nLen < 8)
                {
                    return null;
                }
                byte[] body = ReadExact(nLen - 8);
                if (body == null)
                {
                    return null;
                }
                ms.Write(body, 0, body.Length);
                if ((head[1] & 0x01) != 0)
                {
                    return ms.ToArray();
                }
            }
        }

        private byte[] ReadExact(int n)
        {
            byte[] b = new byte[n];
            int nRead = 0;
            while (nRead < n)
            {
                int k = _stream.Read(b, nRead, n - nRead);
                if (k <= 0)
                {
                    return null;
                }
                nRead += k;
            }
            return b;
        }

        private void Send(byte[] payload)
        {
            int nMax = _nPacketSize - 8;
            int nOffset = 0;
            byte nId = 1;
            do
            {
                int n = Math.Min(nMax, payload.Length - nOffset);
                bool bLast = nOffset + n >= payload.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = TypeReply;
                packet[1] = (byte)(bLast ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                // The SPID bytes 4 and 5 and the window byte 7 stay 0 here. SQL Server puts the
                // session id in bytes 4 and 5.
                packet[6] = nId++;
                Array.Copy(payload, nOffset, packet, 8, n);
                _stream.Write(packet, 0, packet.Length);
                nOffset += n;
            }
            while (nOffset < payload.Length);
            _stream.Flush();
        }

        /// <summary>The offset past ALL_HEADERS (transaction descriptor etc.), which SqlClient always sends.</summary>
        private static int SkipHeaders(byte[] msg)
        {
            if (msg.Length < 4)
            {
                return 0;
            }
            int n = BitConverter.ToInt32(msg, 0);
            return n >= 4 && n <= msg.Length ? n : 0;
        }
        #endregion

        #region login
        private static byte[] PreLoginReply()
        {
            // VERSION 13.0.4001, ENCRYPTION NOT_SUP, INSTOPT ok, THREADID empty, MARS off.
            byte[][] options =
            {
                new byte[] { 13, 0, 0x0F, 0xA1, 0, 0 },
                new byte[] { 2 },
                new byte[] { 0 },
                new byte[0],
                new byte[] { 0 },
            };
            TokenWriter w = new TokenWriter();
            int nOffset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Byte(i);
                w.Byte(nOffset >> 8);
                w.Byte(nOffset);
                w.Byte(0);
                w.Byte(options[i].Length);
                nOffset += options[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] o in options)
            {
                w.Bytes(o);
            }
            return w.ToArray();
        }

        private bool Login(byte[] msg)
        {
            Func<int, string> field = nOffset =>
            {
                int ib = BitConverter.ToUInt16(msg, nOffset), cch = BitConverter.ToUInt16(msg, nOffset + 2);
                return cch == 0 || ib + cch * 2 > msg.Length ? string.Empty : Encoding.Unicode.GetString(msg, ib, cch * 2);
            };
            // Only the database name is checked. The LOGIN7 user name and password are never
            // verified, so any login to an existing database succeeds, unlike on SQL Server.
            int nPacket = BitConverter.ToInt32(msg, 8);
            string strDb = field(68);
            if (strDb.Length == 0)
            {
                strDb = "master";
            }
            TokenWriter w = new TokenWriter();
            if (!_engine.DatabaseExists(strDb))
            {
                w.Error(new SqlError(4060, 11, "Cannot open database \"" + strDb + "\" requested by the login. The login failed."));
                w.Error(new SqlError(18456, 14, "Login failed for user '" + field(40) + "'."));
                w.Done(0xFD, 0x0002, 0, 0);
                Send(w.ToArray());
                return false;
            }
            if (nPacket >= 512 && nPacket <= 32767)
            {
                _nPacketSize = nPacket;
            }
            _session.LoginDatabase = strDb;
            _session.Reset();
            w.EnvChange(1, strDb, "master");
            w.Token(0xE3, t =>
            {
                t.Byte(7);
                t.Byte(Engine.Collation.Length);
                t.Bytes(Engine.Collation);
                t.Byte(0);
            });
            w.EnvChange(2, "us_english", string.Empty);
            w.Token(0xAD, t =>
            {
                t.Byte(1);
                t.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                t.BVarChar(Tds.ServerName);
                t.Bytes(new byte[] { 13, 0, 0x0F, 0xA1 });
            });
            w.EnvChange(4, _nPacketSize.ToString(), "4096");
            w.Done(0xFD, 0, 0, 0);
            Send(w.ToArray());
            _bLoggedIn = true;
            return true;
        }
        #endregion

        #region requests
        /// <summary>
        /// The token stream of a batch's or procedure's outputs: result sets and counts, each ending
        /// in DONE (DONEINPROC in a procedure, then RETURNSTATUS and DONEPROC); an error ends it.
        /// </summary>
        private static byte[] Results(List<Output> outs, bool bProc)
        {
            TokenWriter w = new TokenWriter();
            int nDone = bProc ? 0xFF : 0xFD;
            bool bError = false;
            for (int i = 0; i < outs.Count; i++)
            {
                Output o = outs[i];
                bool bLast = i == outs.Count - 1 && !bProc;
                if (o.Error != null)
                {
                    w.Error(o.Error);
                    bError = true;
                    if (!bProc)
                    {
                        w.Done(0xFD, 0x0002, 0, 0);
                    }
                    continue;
                }
                if (o.Result != null)
                {
                    w.ColMetaData(o.Result);
                    foreach (object[] row in o.Result.Rows)
                    {
                        w.Row(o.Result, row);
                    }
                }
                w.Done(nDone, (bLast ? 0 : 0x0001) | (o.Count >= 0 ? 0x0010 : 0), o.Result != null ? 0xC1 : 0, Math.Max(0, o.Count));
            }
            if (bProc)
            {
                w.Byte(0x79);
                w.Int32(bError ? -6 : 0);
                w.Done(0xFE, bError ? 0x0002 : 0, 0xE0, 0);
            }
            else if (outs.Count == 0)
            {
                w.Done(0xFD, 0, 0, 0);
            }
            return w.ToArray();
        }

        /// <summary>An RPC: sp_executesql (SqlClient's parameterised command) with its statement and parameters.</summary>
        private byte[] Rpc(byte[] msg)
        {
            List<Output> outs;
            try
            {
                TdsReader r = new TdsReader(msg, SkipHeaders(msg));
                int nNameLen = r.UInt16();
                string strProc = nNameLen == 0xFFFF ? (r.UInt16() == 10 ? "sp_executesql" : "?") : Encoding.Unicode.GetString(r.Bytes(nNameLen * 2));
                r.UInt16();
                // SQL Server runs any procedure given by name or id, but this stub answers every
                // procedure other than sp_executesql with error 2812.
                if (!string.Equals(strProc, "sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    throw new SqlError(2812, 16, "Could not find stored procedure '" + strProc + "'.");
                }
                string strStmt = null;
                Dictionary<string, Tuple<SqlType, object>> parameters = new Dictionary<string, Tuple<SqlType, object>>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; !r.AtEnd; i++)
                {
                    string strName = r.BVarChar();
                    // The status flags are skipped, so output parameters are never sent back in
                    // RETURNVALUE tokens as SQL Server would send them. The @params declaration
                    // (index 1) is ignored too, and each type comes from the parameter's TYPE_INFO
                    // instead.
                    r.Byte();
                    TypeInfo ti = TypeInfo.Read(r);
                    object v = ti.ReadValue(r);
                    if (i == 0)
                    {
                        strStmt = v as string;
                    }
                    else if (i > 1)
                    {
                        parameters[strName] = Tuple.Create(ti.ToSqlType(), v);
                    }
                }
                if (strStmt == null)
                {
                    throw new SqlError(214, 16, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
                }
                outs = _engine.Execute(_session, strStmt, parameters);
            }
            catch (SqlError e)
            {
                outs = new List<Output> { new Output { Error = e } };
            }
            return Results(outs, true);
        }

        /// <summary>Bulk load: COLMETADATA, the ROWs and DONE, for the table of the INSERT BULK before it.</summary>
        private byte[] Bulk(byte[] msg)
        {
            TokenWriter w = new TokenWriter();
            try
            {
                TdsReader r = new TdsReader(msg);
                List<string> lstNames = new List<string>();
                List<TypeInfo> lstTypes = new List<TypeInfo>();
                List<object[]> lstRows = new List<object[]>();
                while (!r.AtEnd)
                {
                    byte nToken = r.Byte();
                    if (nToken == 0x81)
                    {
                        int nCount = r.UInt16();
                        for (int i = 0; i < nCount; i++)
                        {
                            r.UInt32();
                            r.UInt16();
                            lstTypes.Add(TypeInfo.Read(r));
                            lstNames.Add(r.BVarChar());
                        }
                    }
                    else if (nToken == 0xD1)
                    {
                        lstRows.Add(lstTypes.Select(t => t.ReadValue(r)).ToArray());
                    }
                    else if (nToken == 0xFD)
                    {
                        // SqlClient ends the rows with a DONE whose count has only 4 bytes.
                        break;
                    }
                    else
                    {
                        throw new SqlError(4815, 16, string.Format("Received an invalid column length from the bcp client (token 0x{0:X2}).", nToken));
                    }
                }
                long n = _engine.BulkInsert(_session, lstNames, lstRows);
                w.Done(0xFD, 0x0010, 0, n);
            }
            catch (SqlError e)
            {
                _session.PendingBulk = null;
                w.Error(e);
                w.Done(0xFD, 0x0002, 0, 0);
            }
            return w.ToArray();
        }
        #endregion
    }
}
