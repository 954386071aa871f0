using static Common.Cail.CailEnum;

namespace Common.Cail
{
    /// <summary>
    /// What travels with one calibration request: its session and packet types, what it asked for
    /// (step type, range, segment), and what the reply brought back (values in V, A and ℃, the box,
    /// the result code, a tool's lamps and power).
    /// </summary>
    public class CailMessage
    {
        public uint SessionID { get; set; }
        public CaliPacketZWJType zwjPackType { get; set; }
        public CaliXWJPacketType xwjPackType { get; set; }
        public StepADType stepADType { get; set; }
        public int nRangeIndex { get; set; }
        public int nSegIndex { get; set; }

        public CailBox box { get; set; }
        public byte Result { get; set; }
        public double VolValue { get; set; }
        public double CurrValue { get; set; }
        public double TempValue { get; set; }
        public byte GreenStatus { get; set; }
        public byte RedStatus { get; set; }
        public byte pwrStatus { get; set; }
    }
}
