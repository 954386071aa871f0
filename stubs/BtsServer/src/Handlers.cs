using System;
using System.Collections.Generic;
using Network;

namespace BtsServer
{
    /// <summary>
    /// The dispatcher: each request frame goes to the handler of its command, keyed by the command
    /// byte and, for an extended (CMD_EX) or Plus (CMD_PLUS_EX) command, its 2-byte code. A handler
    /// reads the request with the command's packet class and answers from the ServerState. A command
    /// without a handler is answered with RESULT_FAILED.
    /// </summary>
    public partial class Handlers
    {
        public delegate void Handler(Session session, RequestFrame request, byte[] frame);

        private readonly Dictionary<uint, Handler> _dicHandler = new Dictionary<uint, Handler>();

        public ServerState State { get; }

        public Handlers(ServerState state)
        {
            State = state;
            Register(PacketDefine.CMD_EX, (ushort)BTSCS.CMD_ID_BTSCS.SEND_HEARTBEAT_REQUEST, OnHeartBeat);
            RegisterAnswers();
            RegisterGuidFiles();
            RegisterTestControl();
            RegisterDevService();
            RegisterBms();
            RegisterPlc();
            RegisterCali();
            RegisterUpgradePlus();
            RegisterAdapter();
            RegisterPlcPlus();
            RegisterDevServicePlus();
            RegisterTestControl2();
            RegisterTestControl3();
            RegisterTestControl4();
            RegisterTestControl5();
            RegisterTestControl6();
            RegisterDevice83();
        }

        private static uint Key(byte btCmd, ushort sCmdEx)
        {
            return ((uint)btCmd << 16) | sCmdEx;
        }

        public void Register(byte btCmd, ushort sCmdEx, Handler handler)
        {
            _dicHandler[Key(btCmd, sCmdEx)] = handler;
        }

        /// <summary>
        /// A plain command (no extended code).
        /// </summary>
        public void Register(byte btCmd, Handler handler)
        {
            Register(btCmd, 0, handler);
        }

        public void Dispatch(Session session, byte[] frame)
        {
            RequestFrame request = new RequestFrame();
            if (request.Decode(frame) < 0)
            {
                Console.Error.WriteLine("BtsServer: {0}: undecodable frame", session.Peer);
                return;
            }
            if (request.Cmd == PacketDefine.CMD_PLUS_EX)
            {
                frame = JoinPlusParts(session, frame);
                if (frame == null || request.Decode(frame) < 0)
                {
                    return;
                }
            }
            bool bEx = request.Cmd == PacketDefine.CMD_EX || request.Cmd == PacketDefine.CMD_PLUS_EX;
            Handler handler;
            if (!_dicHandler.TryGetValue(Key(request.Cmd, bEx ? request.CmdEx : (ushort)0), out handler))
            {
                handler = OnUnknown;
            }
            try
            {
                handler(session, request, frame);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("BtsServer: {0}: command {1:X2}/{2}: {3}", session.Peer, request.Cmd, request.CmdEx, ex);
                Answer(session, request, RespCmdEx(request), PacketDefine.RESULT_FAILED);
            }
        }

        /// <summary>
        /// The response's command byte: RESP_EX and RESP_PLUS_EX for extended and Plus commands,
        /// the command with its top bit set for a plain one (CMD_CONNECT 0x00, RESP_CONNECT 0x80).
        /// </summary>
        public static byte RespCmd(byte btCmd)
        {
            if (btCmd == PacketDefine.CMD_EX)
            {
                return PacketDefine.RESP_EX;
            }
            if (btCmd == PacketDefine.CMD_PLUS_EX)
            {
                return PacketDefine.RESP_PLUS_EX;
            }
            return (byte)(btCmd | 0x80);
        }

        /// <summary>
        /// The code a failure answer carries: the request's own (the response codes of the
        /// extended commands are Proto's to name).
        /// </summary>
        private static ushort RespCmdEx(RequestFrame request)
        {
            return request.CmdEx;
        }

        /// <summary>
        /// A head-only answer to the request's device.
        /// </summary>
        public static void Answer(Session session, RequestFrame request, ushort sRespCmdEx, byte btResult)
        {
            session.Send(new ResultResp
            {
                DevType = request.DevType,
                DevID = request.DevID,
                UnitID = request.UnitID,
                Cmd = RespCmd(request.Cmd),
                CmdEx = sRespCmdEx,
                Result = btResult,
            });
        }

        private void OnHeartBeat(Session session, RequestFrame request, byte[] frame)
        {
            session.Send(To(new BTSCS.PacketHeartBeatResp(), Read<BTSCS.PacketHeartBeat>(frame)));
        }

        /// <summary>
        /// Pushes every device's real-time data to the logged-in sessions (once a second).
        /// </summary>
        public void PushRtData(IEnumerable<Session> sessions)
        {
            List<BTSCS.Packet> listPacket = new List<BTSCS.Packet>();
            lock (State.Lock)
            {
                foreach (DevState dev in State.ListDev)
                {
                    listPacket.AddRange(RtData.Make(dev));
                }
            }
            foreach (Session session in sessions)
            {
                if (session.IsLogined)
                {
                    foreach (BTSCS.Packet packet in listPacket)
                    {
                        session.Send(packet);
                    }
                }
            }
        }

        private void OnUnknown(Session session, RequestFrame request, byte[] frame)
        {
            Console.Error.WriteLine("BtsServer: {0}: command {1:X2}/{2} not served", session.Peer, request.Cmd, request.CmdEx);
            Answer(session, request, RespCmdEx(request), PacketDefine.RESULT_FAILED);
        }
    }
}
