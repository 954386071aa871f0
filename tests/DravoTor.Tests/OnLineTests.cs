/*
 * Plays the server on a loopback listener and checks that the connection object reassembles a
 * packet split across two reads. It also checks that each packet is dispatched once: extended
 * commands to OnRespEx and one-byte commands to OnResp. The static OnLineEx.Port points at the
 * listener for the test and is restored afterwards. The Collection attribute keeps tests that
 * share the port from running at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;
using Network;
using Xunit;

namespace DravoTor.Tests
{
    /// <summary>The BTS server connection (OnLineEx): framing and dispatch of what the server sends.</summary>
    [Collection("BTS server port")]
    public class OnLineTests
    {
        private class RecordingOnLine : OnLineEx
        {
            /// <summary>
            /// Filled by the receive side and read by the test thread, so both lock the list.
            /// </summary>
            public readonly List<Tuple<string, int, byte[]>> Calls = new List<Tuple<string, int, byte[]>>();

            public RecordingOnLine(string strIP) : base(strIP, DevType.type.devXwj, null, 0x0201, true)
            {
            }

            protected override void OnResp(byte btCmd, List<byte> listRecBuf)
            {
                Record("OnResp", btCmd, listRecBuf);
            }

            protected override void OnRespEx(ushort sCmd, List<byte> listRecBuf)
            {
                Record("OnRespEx", sCmd, listRecBuf);
            }

            // As Client's handlers do: read the packet at the front, then cut its length.
            private void Record(string strName, int nCmd, List<byte> listRecBuf)
            {
                // Takes exactly the front packet's length, so any packet behind it stays in the
                // buffer for the next dispatch.
                int nLen = BTSCS.Packet.GetMsgLenFromData(listRecBuf);
                lock (Calls)
                {
                    Calls.Add(Tuple.Create(strName, nCmd, listRecBuf.Take(nLen).ToArray()));
                }
                // Removing the handled bytes moves the next packet to the front.
                listRecBuf.RemoveRange(0, nLen);
            }
        }

        // A response in the BTSCS frame: head, the bytes after the command byte, body, check byte, end flag.
        private static byte[] Frame(byte btCmd, byte[] afterCmd, byte[] body)
        {
            List<byte> data = new List<byte> { PacketDefine.FLAG_PACK_START, 0, 0, 0, 0, 0, 0, 8, 3, 1, 0, 0, btCmd };
            data.AddRange(afterCmd);
            data.AddRange(body);
            // The length field counts the whole frame, tail included, and is written low byte
            // first.
            int nLen = data.Count + PacketDefine.LEN_TAIL;
            data[PacketDefine.LOC_CMD_LEN] = (byte)nLen;
            data[PacketDefine.LOC_CMD_LEN + 1] = (byte)(nLen >> 8);
            // The check byte is computed over every byte before it.
            data.Add(EncodeDecodeBase.CheckByte(data, data.Count));
            data.Add(PacketDefine.FLAG_PACK_END);
            return data.ToArray();
        }

        [Fact]
        public void PacketInTwoReads_IsFramedAndDispatchedOnce()
        {
            // Port 0 lets the system pick a free port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int nOldPort = OnLineEx.Port;
            RecordingOnLine client = null;
            try
            {
                // The port must be set before construction, since the client is connected as soon
                // as it is built.
                OnLineEx.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                client = new RecordingOnLine("127.0.0.1");
                Assert.True(client.Connected);

                // The bytes 0x81, 0x00 after the command byte are read low byte first, giving
                // extended command 0x0081.
                byte[] ext = Frame(PacketDefine.RESP_EX, new byte[] { 0, 0x81, 0x00 }, new byte[] { 1, 2, 3, 4, 5 });
                byte[] plain = Frame(PacketDefine.RESP_CONNECT, new byte[] { 0 }, new byte[] { 9 });
                using (TcpClient server = listener.AcceptTcpClient())
                {
                    NetworkStream stream = server.GetStream();
                    // The first read ends inside the head, before the length is whole.
                    stream.Write(ext, 0, 11);
                    stream.Flush();
                    // Gives the receive side time to act on the partial head; nothing may have
                    // been dispatched yet.
                    Thread.Sleep(300);
                    Assert.Empty(client.Calls);
                    // The second brings the rest of it and a whole packet with a one-byte command.
                    byte[] rest = ext.Skip(11).Concat(plain).ToArray();
                    stream.Write(rest, 0, rest.Length);
                    stream.Flush();

                    // Waits up to 5 s for both dispatches, then a little longer so that a
                    // duplicate dispatch would also be seen.
                    DateTime end = DateTime.Now.AddSeconds(5);
                    while (client.Calls.Count < 2 && DateTime.Now < end)
                    {
                        Thread.Sleep(20);
                    }
                    Thread.Sleep(300);
                }

                lock (client.Calls)
                {
                    Assert.Equal(2, client.Calls.Count);
                    Assert.Equal("OnRespEx", client.Calls[0].Item1);
                    Assert.Equal(0x0081, client.Calls[0].Item2);
                    Assert.Equal(ext, client.Calls[0].Item3);
                    Assert.Equal("OnResp", client.Calls[1].Item1);
                    Assert.Equal(PacketDefine.RESP_CONNECT, client.Calls[1].Item2);
                    Assert.Equal(plain, client.Calls[1].Item3);
                }
            }
            finally
            {
                OnLineEx.Port = nOldPort;
                client?.Dispose();
                listener.Stop();
            }
        }
    }
}
