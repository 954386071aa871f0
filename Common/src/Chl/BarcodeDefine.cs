namespace Common
{
    /// <summary>
    /// The barcode of the battery on a channel, as a start sends it and the temporary barcode file
    /// keeps it: the channel, the barcode, the start remark, the BDMS barcode and the battery mass.
    /// </summary>
    public class BarcodeDefine
    {
        public byte DevType { get; set; }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        public string Barcode { get; set; } = string.Empty;

        public string Remark { get; set; } = string.Empty;

        public string BdmsBarcode { get; set; } = string.Empty;

        public string BatteryMass { get; set; } = string.Empty;
    }
}
