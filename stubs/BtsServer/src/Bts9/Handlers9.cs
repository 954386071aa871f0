using System;
using System.Collections.Generic;
using System.Linq;
using BTS9;
using Common;
using Network;

namespace BtsServer.Bts9
{
    /// <summary>
    /// The 9.x mode's dispatcher: each packet goes to the handler of its command (PacketBase.Cmds).
    /// A handler reads the request with the command's packet class and answers from the State9 with
    /// the answer's class, to the request's NUID and channels; the answer's command is the request's
    /// plus respTag. A refused request (an unknown lower machine or channel, a channel that runs a
    /// test already, a command the stand-in does not serve) is answered with the result Failed.
    /// </summary>
    public partial class Handlers9
    {
        /// <summary>
        /// The result of a refused request (0 is done).
        /// </summary>
        public const uint Failed = PacketDefine.RESULT_FAILED;

        public delegate void Handler(Session session, byte[] frame);

        private readonly Dictionary<PacketBase.Cmds, Handler> _dicHandler = new Dictionary<PacketBase.Cmds, Handler>();

        public State9 State { get; }

        public Handlers9(State9 state)
        {
            State = state;
            RegisterAnswers9();
            RegisterTests9();
            RegisterTempBox9();
        }

        public void Register(PacketBase.Cmds cmd, Handler handler)
        {
            _dicHandler[cmd] = handler;
        }

        public void Dispatch(Session session, byte[] frame)
        {
            PacketEmpty head = new PacketEmpty(0);
            if (head.Decode(frame) < 0 && frame.Length < 19)
            {
                Console.Error.WriteLine("BtsServer: 9.x {0}: undecodable packet", session.Peer);
                return;
            }
            PacketBase.Cmds cmd = (PacketBase.Cmds)BitConverter.ToUInt32(frame, 5);
            Handler handler;
            if (!_dicHandler.TryGetValue(cmd, out handler))
            {
                Console.Error.WriteLine("BtsServer: 9.x {0}: command {1} not served", session.Peer, cmd);
                session.Send(Answer(new PacketEmpty(cmd + (uint)PacketBase.Cmds.respTag), head, false));
                return;
            }
            try
            {
                lock (State.Lock)
                {
                    handler(session, frame);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("BtsServer: 9.x {0}: command {1}: {2}", session.Peer, cmd, ex);
                session.Send(Answer(new PacketEmpty(cmd + (uint)PacketBase.Cmds.respTag), head, false));
            }
        }

        /// <summary>
        /// Reads the request with its own packet class (a request the class cannot read fails).
        /// </summary>
        private static T Read<T>(byte[] frame, T packet) where T : BTS9.Packet
        {
            if (packet.Decode(frame) < 0)
            {
                throw new ArgumentException(typeof(T).Name + ": undecodable request");
            }
            return packet;
        }

        private static T Read<T>(byte[] frame) where T : BTS9.Packet, new()
        {
            return Read(frame, new T());
        }

        /// <summary>
        /// The answer goes to the request's NUID and channels, with its result.
        /// </summary>
        private static T Answer<T>(T resp, BTS9.Packet request, bool bOk = true) where T : BTS9.Packet
        {
            resp.NUID = request.NUID;
            resp.ListChl = request.ListChl;
            resp.Result = bOk ? 0 : Failed;
            return resp;
        }

        /// <summary>
        /// Pushes each lower machine's real-time data and the chambers' run data to the logged-in
        /// sessions (once a second).
        /// </summary>
        public void PushRtData(IEnumerable<Session> sessions)
        {
            List<BTS9.Packet> listPacket = new List<BTS9.Packet>();
            lock (State.Lock)
            {
                listPacket.AddRange(State.ListDev.Select(State.MakeRtData));
                if (State.ListTempBoxCtrl.Count > 0)
                {
                    listPacket.Add(MakeTempBoxRunData());
                }
            }
            foreach (Session session in sessions.Where(p => p.IsLogined))
            {
                foreach (BTS9.Packet packet in listPacket)
                {
                    session.Send(packet);
                }
            }
        }
    }
}
