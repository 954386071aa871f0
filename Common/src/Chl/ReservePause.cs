using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A reserved pause (预约暂停) of channels: at the listed steps of the listed cycles, with a
    /// time-out (s) when HaveTimeOut, or at a preset time when PreTime.
    /// </summary>
    public class ReservePause
    {
        /// <summary>
        /// What the command does with the reserved pause: set it or cancel it.
        /// </summary>
        public enum Action
        {
            Set = 0,
            Cancel = 1,
        }

        /// <summary>
        /// A step of a cycle to pause at.
        /// </summary>
        public class ReservePauseStepOrCycle
        {
            public uint StepID { get; set; }

            public uint CycleID { get; set; }

            public string StepIDStr
            {
                get { return StepID.ToString(); }
            }

            public string CycleIDStr
            {
                get { return CycleID.ToString(); }
            }
        }

        public List<ReservePauseStepOrCycle> ListReserveStepOrCycle { get; set; } = new List<ReservePauseStepOrCycle>();

        public bool HaveTimeOut { get; set; }

        public uint TimeOut { get; set; }

        public bool PreTime { get; set; }

        /// <summary>
        /// The reserved pause as the 82 protocol carries it (ReserveStopBuf), little-endian: the
        /// count of steps (1 byte), each step's cycle and step (4 bytes each), HaveTimeOut (1
        /// byte), TimeOut (4 bytes), PreTime (1 byte).
        /// </summary>
        public void Encode(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, (byte)ListReserveStepOrCycle.Count);
            foreach (var item in ListReserveStepOrCycle)
            {
                EncodeDecodeBase.EncodeValue(data, item.CycleID, false);
                EncodeDecodeBase.EncodeValue(data, item.StepID, false);
            }
            EncodeDecodeBase.EncodeValue(data, (byte)(HaveTimeOut ? 1 : 0));
            EncodeDecodeBase.EncodeValue(data, TimeOut, false);
            EncodeDecodeBase.EncodeValue(data, (byte)(PreTime ? 1 : 0));
        }

        /// <summary>
        /// Reads what Encode wrote; the bytes read, or -1 when data is too short.
        /// </summary>
        public int Decode(byte[] data)
        {
            if (data.Length < 1 || data.Length < 1 + data[0] * 8 + 6)
            {
                return -1;
            }
            int nPos = 0;
            byte btCount = 0;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btCount);
            ListReserveStepOrCycle.Clear();
            for (int i = 0; i < btCount; i++)
            {
                uint nCycle = 0;
                uint nStep = 0;
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nCycle, false);
                nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStep, false);
                ListReserveStepOrCycle.Add(new ReservePauseStepOrCycle { CycleID = nCycle, StepID = nStep });
            }
            byte btFlag = 0;
            uint nTimeOut = 0;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btFlag);
            HaveTimeOut = btFlag != 0;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nTimeOut, false);
            TimeOut = nTimeOut;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref btFlag);
            PreTime = btFlag != 0;
            return nPos;
        }
    }
}
