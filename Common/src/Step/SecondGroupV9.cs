namespace Common
{
    /// <summary>
    /// An added voltage (追加电压) limit.
    /// </summary>
    public class SecondGroupV9
    {
        public string AddVolt { get; set; } = string.Empty;

        public string Time { get; set; } = string.Empty;
    }
}
