namespace Common.Nda
{
    /// <summary>
    /// A test's data file.
    /// </summary>
    public interface IBTSFile
    {
        /// <summary>
        /// Whether a 9-series device wrote the file.
        /// </summary>
        bool Is9s();
    }
}
