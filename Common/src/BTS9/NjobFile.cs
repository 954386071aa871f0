using System;
using System.Collections.Generic;
using Common;

namespace BTS9
{
    /// <summary>
    /// A 9-series step program as it goes to the server: the test information and the steps, written
    /// out as one block of "middle code" that the start command sends in pieces.
    /// </summary>
    public class NjobFile
    {
        public StepInfoTS StepInfoo { get; set; } = new StepInfoTS();

        public TestInfoTS TestInfoo { get; set; } = new TestInfoTS();

        /// <summary>
        /// Checks the steps before they are written: there is at least one, none is empty, and the
        /// test's start step is one of them. On a fault strError says which and false is returned.
        /// </summary>
        public bool PreSpecialCodeData(ref StepInfoTS info, TestInfoTS testInfo, ref string strError)
        {
            if (info.ListStep.Count == 0)
            {
                strError = "工步为空";
                return false;
            }
            int nEmpty = info.ListStep.FindIndex(step => step == null || step.Length == 0);
            if (nEmpty >= 0)
            {
                strError = string.Format("工步{0}无数据", nEmpty + 1);
                return false;
            }
            if (testInfo.StartStepID < 1 || testInfo.StartStepID > info.ListStep.Count)
            {
                strError = string.Format("起始工步{0}不在工步1-{1}之中", testInfo.StartStepID, info.ListStep.Count);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the middle code into buf: the test information (TestInfoTS), the start step and the
        /// step count (4 bytes each), then per step its length (4 bytes) and bytes. Returns the length
        /// written, or -1 with strError when buf is too small.
        /// </summary>
        public int WriteMidCodeData(ref byte[] buf, ref StepInfoTS info, TestInfoTS testInfo, ref string strError)
        {
            List<byte> data = new List<byte>();
            testInfo.Encode(data);
            EncodeDecodeBase.EncodeValue(data, info.StartStepID, false);
            EncodeDecodeBase.EncodeValue(data, (uint)info.ListStep.Count, false);
            foreach (byte[] step in info.ListStep)
            {
                EncodeDecodeBase.EncodeValue(data, (uint)step.Length, false);
                EncodeDecodeBase.EncodeValue(data, step, 0);
            }
            if (data.Count > buf.Length)
            {
                strError = string.Format("工步数据{0}字节超出缓冲区{1}字节", data.Count, buf.Length);
                return -1;
            }
            data.CopyTo(buf);
            return data.Count;
        }
    }
}
