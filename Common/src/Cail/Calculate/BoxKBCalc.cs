using System.Collections.Generic;

namespace Common.Cail.Calculate
{
    /// <summary>
    /// The K/B values a box keeps for its channels, one table each for charge voltage (CV), charge
    /// current (CC), discharge voltage (DV) and discharge current (DC), by channel (from 1), range and
    /// segment; and the number of segments of each channel's current and voltage ranges.
    /// </summary>
    public static class BoxKBCalc
    {
        public static KBValue GetChlCVKBVal(CailBox box, int nChl, int nRange, int nSeg)
        {
            return Get(box.DicCVKB, nChl, nRange, nSeg);
        }

        public static KBValue GetChlCCKBVal(CailBox box, int nChl, int nRange, int nSeg)
        {
            return Get(box.DicCCKB, nChl, nRange, nSeg);
        }

        public static KBValue GetChlDVKBVal(CailBox box, int nChl, int nRange, int nSeg)
        {
            return Get(box.DicDVKB, nChl, nRange, nSeg);
        }

        public static KBValue GetChlDCKBVal(CailBox box, int nChl, int nRange, int nSeg)
        {
            return Get(box.DicDCKB, nChl, nRange, nSeg);
        }

        public static void SetChlCVKBVal(CailBox box, int nChl, int nRange, int nSeg, KBValue value)
        {
            box.DicCVKB[new CailBox.KBKey(nChl, nRange, nSeg)] = value;
        }

        public static void SetChlCCKBVal(CailBox box, int nChl, int nRange, int nSeg, KBValue value)
        {
            box.DicCCKB[new CailBox.KBKey(nChl, nRange, nSeg)] = value;
        }

        public static void SetChlDVKBVal(CailBox box, int nChl, int nRange, int nSeg, KBValue value)
        {
            box.DicDVKB[new CailBox.KBKey(nChl, nRange, nSeg)] = value;
        }

        public static void SetChlDCKBVal(CailBox box, int nChl, int nRange, int nSeg, KBValue value)
        {
            box.DicDCKB[new CailBox.KBKey(nChl, nRange, nSeg)] = value;
        }

        public static void SetChlCurrSeg(CailBox box, int nChl, int nRange, int nSegCount)
        {
            box.DicChlCurrSeg[new CailBox.KBKey(nChl, nRange, 0)] = nSegCount;
        }

        public static void SetChlVoltSeg(CailBox box, int nChl, int nRange, int nSegCount)
        {
            box.DicChlVoltSeg[new CailBox.KBKey(nChl, nRange, 0)] = nSegCount;
        }

        /// <summary>
        /// The kept value, or a new one (not kept until it is set) when there is none.
        /// </summary>
        private static KBValue Get(Dictionary<CailBox.KBKey, KBValue> dic, int nChl, int nRange, int nSeg)
        {
            KBValue value;
            if (!dic.TryGetValue(new CailBox.KBKey(nChl, nRange, nSeg), out value))
            {
                value = new KBValue();
            }
            return value;
        }
    }
}
