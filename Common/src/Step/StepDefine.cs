using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The step program of one channel when the channels of a start run programs of their own.
    /// </summary>
    public class StepDefine
    {
        /// <summary>
        /// The channel, as "DevID-UnitID-ChlID".
        /// </summary>
        public string ChlKey { get; set; } = string.Empty;

        public Step ChlStep { get; set; }

        /// <summary>
        /// The place in listStep of the channel strKey ("DevID-UnitID-ChlID"); -1 when it has none.
        /// </summary>
        public static int CheckIfChlExist(List<StepDefine> listStep, string strKey)
        {
            if (listStep == null)
            {
                return -1;
            }
            return listStep.FindIndex(p => p.ChlKey == strKey);
        }
    }
}
