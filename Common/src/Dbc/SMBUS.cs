using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The SMBus commands a channel's converter sends to the battery, from the definition file at Path.
    /// </summary>
    public partial class SMBUS
    {
        public string Path { get; set; } = string.Empty;

        /// <summary>
        /// The commands: MsgID is the SMBus command code, ListActivateData its data.
        /// </summary>
        public List<ActivateMsgItem> ListCmd { get; set; } = new List<ActivateMsgItem>();

        /// <summary>
        /// Whether the definition has a command of that code.
        /// </summary>
        public bool Exists(uint nMsgID)
        {
            return ListCmd.Exists(p => p.MsgID == nMsgID);
        }

        public int GetAllCount()
        {
            return ListCmd.Count;
        }
    }
}
