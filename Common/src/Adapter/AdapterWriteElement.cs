namespace Common
{
    /// <summary>
    /// An extra action of a write: the global index of the converter element it acts on.
    /// </summary>
    public class AdapterWriteElement
    {
        public int GloIndex { get; set; }
    }
}
