namespace Common
{
    /// <summary>
    /// An absolute end time of a step: hour, minute, second, and DTime.
    /// </summary>
    public class CutoffAbsTimeParam
    {
        public byte Hour { get; set; }

        public byte Min { get; set; }

        public byte Sec { get; set; }

        public ushort DTime { get; set; }
    }
}
