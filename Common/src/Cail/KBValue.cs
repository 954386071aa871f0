namespace Common
{
    /// <summary>
    /// One segment's calibration of a channel, for its AD side (sampling) and its DA side (output):
    /// K and B as integers and as floats, the segment's high and low point, and the K and B the box
    /// reported keeping (_Save).
    /// </summary>
    public class KBValue
    {
        public int lAD_K { get; set; }
        public int lAD_B { get; set; }
        public float fAD_K { get; set; }
        public float fAD_B { get; set; }
        public int lADHighPoint { get; set; }
        public int lADLowPoint { get; set; }
        public int lAD_K_Save { get; set; }
        public int lAD_B_Save { get; set; }

        public int lDA_K { get; set; }
        public int lDA_B { get; set; }
        public float fDA_K { get; set; }
        public float fDA_B { get; set; }
        public int lDAHighPoint { get; set; }
        public int lDALowPoint { get; set; }
        public int lDA_K_Save { get; set; }
        public int lDA_B_Save { get; set; }
    }
}
