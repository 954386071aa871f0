using System.Collections.Generic;

namespace BTS9
{
    /// <summary>
    /// A 9-series test's steps as the njob file holds them: each step's bytes, in step order (step
    /// number i + 1), and the step the test starts at.
    /// </summary>
    public class StepInfoTS
    {
        public uint StartStepID { get; set; }

        public List<byte[]> ListStep { get; set; } = new List<byte[]>();
    }
}
