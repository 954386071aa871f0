namespace Common
{
    /// <summary>
    /// A lower machine (中位机) of a 9-series device that channels belong to: its device type and the
    /// NUIDs packets address it and its unit by.
    /// </summary>
    public class ZwjItem
    {
        public byte DevType { get; set; }

        public uint Nuid { get; set; }

        public uint UnitNuid { get; set; }

        public bool IsOnline { get; set; }

        public string ZwjName { get; set; } = string.Empty;

        public string ZwjSn { get; set; } = string.Empty;

        public string ZwjIP { get; set; } = string.Empty;

        public string FirewareVer { get; set; } = string.Empty;

        public string HardwareVer { get; set; } = string.Empty;
    }
}
