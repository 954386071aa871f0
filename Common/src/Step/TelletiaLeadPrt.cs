/*
 * Holds three upper and three lower lead temperature points as text. Each starts as string.Empty,
 * so none is set until it is filled.
 */
namespace Common
{
    /// <summary>
    /// Lead (电感) temperature protection points, upper and lower.
    /// </summary>
    public class TelletiaLeadPrt
    {
        public string prtLeadTempH1 { get; set; } = string.Empty;

        public string prtLeadTempH2 { get; set; } = string.Empty;

        public string prtLeadTempH3 { get; set; } = string.Empty;

        public string prtLeadTempL1 { get; set; } = string.Empty;

        public string prtLeadTempL2 { get; set; } = string.Empty;

        public string prtLeadTempL3 { get; set; } = string.Empty;
    }
}
