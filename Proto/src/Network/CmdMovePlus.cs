using BTSPLUS;
using Common;
using Network.App;

namespace Network
{
    /// <summary>
    /// Moves a channel's test onto another channel of a Plus device (the command is queued under
    /// the destination's device): the destination channel's stop (CmdType moveTo), the move
    /// (CMD_MOVE, UpgradeMove), the device information polled again (MovePlus; the reply replaces
    /// MoveToChl with the rebuilt channel), then the destination channel's resume (moveTo).
    /// </summary>
    public class CmdMovePlus : CmdStepPlus
    {
        public Channel MoveFromChl { get; set; }

        public Channel MoveToChl { get; set; }

        /// <summary>
        /// Moves the auxiliary channels with it.
        /// </summary>
        public bool IsMoveAux { get; set; }

        public CmdMovePlus(OnLineInterface netWork, Channel chlMoveFrom, Channel chlMoveTo, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            MoveFromChl = chlMoveFrom;
            MoveToChl = chlMoveTo;
        }

        /// <summary>
        /// Builds the stages (from the members set after construction) and sends the first.
        /// </summary>
        public override void SendCmd()
        {
            _stages.Clear();
            AddStopStage(CmdType.moveTo, MoveToChl.ChlID);
            AddStage(CmdType.UpgradeMove, CMD.CMD_MOVE, MovePacket(MoveFromChl, MoveToChl, IsMoveAux));
            AddStage(CmdType.MovePlus, (ushort)NDCPlusApp.CommandConstPlus.CMD_POLL_DEVICE_INFO, TPacketGetDeviceInfo.DefaultInstance);
            AddContinueStage(CmdType.moveTo, MoveToChl.ChlID);
            base.SendCmd();
        }
    }

    /// <summary>
    /// Moves a step unit of a channel (kept by the ZWJ after a power-off upgrade) onto the
    /// destination channel of a Plus device with a new step program: the program and its DBC
    /// (CMD_SEND_STEP, CMD_SET_DBC_STEP, CmdType CmdUpgradeMovePlus), the move (CMD_MOVE,
    /// MoveToFtp), then the destination channel's resume (gatherOffset).
    /// </summary>
    public class CmdUpgradeMovePlus : CmdStepPlus
    {
        public Channel MoveFromChl { get; set; }

        public Channel MoveToChl { get; set; }

        /// <summary>
        /// The step unit's index, reported back with the result.
        /// </summary>
        public int ChlIndex { get; set; }

        public CmdUpgradeMovePlus(OnLineInterface netWork, Channel chlMoveFrom, Channel chlMoveTo, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            MoveFromChl = chlMoveFrom;
            MoveToChl = chlMoveTo;
        }

        /// <summary>
        /// Builds the stages, after Guid and Step are set.
        /// </summary>
        public void SetCmds()
        {
            _stages.Clear();
            AddStepStages(CmdType.CmdUpgradeMovePlus);
            AddStage(CmdType.MoveToFtp, CMD.CMD_MOVE, MovePacket(MoveFromChl, MoveToChl, false));
            AddContinueStage(CmdType.gatherOffset, MoveToChl.ChlID);
        }
    }
}
