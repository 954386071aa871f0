namespace Common
{
    /// <summary>
    /// What a 9-series server keeps of a test for moving it to another channel: the channel's image
    /// (a packet, its 4-byte length first), the step program and the test's start information.
    /// </summary>
    public class StepImageTestInfo
    {
        public byte[] ChlImageBuf { get; set; }

        public Step9 Step { get; set; }

        /// <summary>
        /// The start information of the test as the server keeps it (the start packet's body).
        /// </summary>
        public byte[] TestInfo { get; set; }
    }
}
