/*
 * Serializes a test's start step and five texts to and from bytes. Encode appends the start step
 * and then the test name, step file name, creator, battery number and battery type to a shared
 * list. Decode reads the same fields back from a given position, in the same order.
 */
using System.Collections.Generic;
using Common;

namespace BTS9
{
    /// <summary>
    /// What a 9-series test starts with, besides its steps: the start step, the names (test and step
    /// file), creator, battery number and battery type. In a packet the start step (4 bytes) and then
    /// each text (EncodeDecodeBase).
    /// </summary>
    public class TestInfoTS
    {
        public uint StartStepID { get; set; }

        public string StepName { get; set; } = string.Empty;

        public string StepFileName { get; set; } = string.Empty;

        public string Creator { get; set; } = string.Empty;

        public string Sn { get; set; } = string.Empty;

        public string BatteryType { get; set; } = string.Empty;

        public void Encode(List<byte> data)
        {
            // Field order here must match Decode's reads one for one, or every later field is read
            // from the wrong offset.
            EncodeDecodeBase.EncodeValue(data, StartStepID, false);
            EncodeDecodeBase.EncodeValue(data, StepName);
            EncodeDecodeBase.EncodeValue(data, StepFileName);
            EncodeDecodeBase.EncodeValue(data, Creator);
            EncodeDecodeBase.EncodeValue(data, Sn);
            EncodeDecodeBase.EncodeValue(data, BatteryType);
        }

        public int Decode(byte[] data, int nPos)
        {
            uint nStartStepID = 0;
            string strStepName = null, strStepFileName = null, strCreator = null, strSn = null, strBatteryType = null;
            int nStart = nPos;
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref nStartStepID, false);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strStepName);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strStepFileName);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strCreator);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strSn);
            nPos += EncodeDecodeBase.DecodeValue(data, nPos, ref strBatteryType);
            // Properties are assigned only after all six reads, so a read that throws leaves the
            // object unchanged.
            StartStepID = nStartStepID;
            StepName = strStepName;
            StepFileName = strStepFileName;
            Creator = strCreator;
            Sn = strSn;
            BatteryType = strBatteryType;
            // Returns the bytes consumed (started at 10, ended at 40, returns 30), so the caller
            // can advance past this block.
            return nPos - nStart;
        }
    }
}
