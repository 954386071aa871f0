/*
 * Plays the server on a loopback TcpListener to check Network.Client's per-device command queue.
 * The login goes out on connecting and its answer clears it. A command with no answer is sent,
 * resent once after its time-out, then dropped. The client reads its port from the static
 * OnLineEx.Port when it is made, so the test sets that port first and restores the old value in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BTSCS;
using Common;
using Network;
using Xunit;

namespace DravoTor.Tests
{
    /// <summary>Network.Client's command queue, against a loopback server played by the test.</summary>
    [Collection("BTS server port")]
    public class ClientQueueTests
    {
        /// <summary>
        /// Gives the test GetLastCmd, the command the queue holds for one device, so the test can
        /// read it and back-date it.
        /// </summary>
        private class QueueClient : Client
        {
            /// <summary>
            /// The port comes from OnLineEx.Port, so an instance must be made only after that is
            /// set.
            /// </summary>
            public QueueClient() : base("127.0.0.1", null)
            {
            }

            public CmdToSvr Head(DevType.type devType, ushort sDevID)
            {
                return GetLastCmd(devType, sDevID);
            }
        }

        // The next whole frame the client sent.
        private static byte[] NextFrame(NetworkStream stream, List<byte> buf)
        {
            // A 5 s read time-out makes a frame that never comes throw rather than hang the test.
            stream.ReadTimeout = 5000;
            byte[] chunk = new byte[4096];
            // At least LOC_CMD_LEN + 2 bytes are needed before GetMsgLenFromData is asked for the
            // length; reading then goes on until the whole frame is in.
            while (buf.Count < PacketDefine.LOC_CMD_LEN + 2 || buf.Count < BTSCS.Packet.GetMsgLenFromData(buf))
            {
                int n = stream.Read(chunk, 0, chunk.Length);
                Assert.True(n > 0, "the client closed the connection");
                buf.AddRange(new ArraySegment<byte>(chunk, 0, n));
            }
            int nLen = BTSCS.Packet.GetMsgLenFromData(buf);
            byte[] frame = buf.GetRange(0, nLen).ToArray();
            // Bytes past this frame stay in buf for the next call, since several frames can arrive
            // in one read.
            buf.RemoveRange(0, nLen);
            return frame;
        }

        /// <summary>
        /// Polls every 50 ms for up to 5 s, then asserts the condition one last time.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        [Fact]
        public void Command_AdvancesOnItsReply_IsResentOnceAfterTimeOut_ThenDropped()
        {
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int nOldPort = OnLineEx.Port;
            QueueClient client = null;
            try
            {
                OnLineEx.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                client = new QueueClient();
                using (TcpClient server = listener.AcceptTcpClient())
                {
                    NetworkStream stream = server.GetStream();
                    List<byte> buf = new List<byte>();

                    // On connecting, the client queues its login and sends it.
                    Assert.Equal(PacketDefine.CMD_CONNECT, NextFrame(stream, buf)[PacketDefine.LOC_CMD]);
                    // The login is queued under DevTypeBase 0, so the answer below is addressed
                    // there.
                    Assert.Equal(CmdToSvr.CmdType.login, client.Head(DevType.type.DevTypeBase, 0).CurrCmdType);

                    // The login answer, for the queue the login stands in, takes it off.
                    List<byte> resp = new List<byte>();
                    new PacketConnectResp { DevType = (byte)DevType.type.DevTypeBase, DevID = 0 }.Encode(resp);
                    stream.Write(resp.ToArray(), 0, resp.Count);
                    WaitFor(() => client.CmdCount == 0);

                    // A command that gets no answer: sent, sent again once after its time-out,
                    // then dropped after the second.
                    client.SendGetZwjIP(DevType.type.BTS8000, 3);
                    byte[] sent = NextFrame(stream, buf);
                    CmdToSvr head = client.Head(DevType.type.BTS8000, 3);
                    Assert.NotNull(head);
                    // Back-dating LastSendTime by 601 s makes the command look timed out, and the
                    // same frame is expected again straight away.
                    head.LastSendTime = DateTime.Now.AddSeconds(-601);
                    Assert.Equal(sent, NextFrame(stream, buf));
                    WaitFor(() => head.ResendTimes == 1);
                    // After the resend the same command object stays at the head of the queue,
                    // with ResendTimes at 1.
                    Assert.Same(head, client.Head(DevType.type.BTS8000, 3));

                    // A second time-out takes the command off the queue, which leaves it empty.
                    head.LastSendTime = DateTime.Now.AddSeconds(-601);
                    WaitFor(() => client.CmdCount == 0);
                }
            }
            finally
            {
                if (client != null)
                {
                    client.Dispose();
                }
                OnLineEx.Port = nOldPort;
                listener.Stop();
            }
        }
    }
}
