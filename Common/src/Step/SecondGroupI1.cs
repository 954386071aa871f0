namespace Common
{
    /// <summary>
    /// A free (idle) current limit.
    /// </summary>
    public class SecondGroupI1
    {
        public string FreeCurr { get; set; } = string.Empty;

        public string Time { get; set; } = string.Empty;
    }
}
