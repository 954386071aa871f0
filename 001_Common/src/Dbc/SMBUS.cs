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

        public int GetAllCount()
        {
            return ListCmd.Count;
        }
    }
}
