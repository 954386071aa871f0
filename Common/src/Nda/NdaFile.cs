using System;
using System.Collections.Generic;

namespace Common.Nda
{
    /// <summary>
    /// Files of a test the server keeps apart from its data.
    /// </summary>
    public class NdaFile
    {
        /// <summary>
        /// A file a step program names by GUID: a condition file (Cmd, records of
        /// ConditionStep.CndLength bytes), an expression file, or a simulation file with its
        /// parameters.
        /// </summary>
        public class GuidFile
        {
            public enum Type
            {
                Cmd = 0,
                Expression = 1,
                Sim = 2,
            }

            public GuidFile(Guid guid, Type t)
            {
                GUID = guid;
                T = t;
            }

            public Guid GUID { get; set; }

            public Type T { get; set; }

            /// <summary>
            /// The step the file belongs to.
            /// </summary>
            public int StepID { get; set; }

            /// <summary>
            /// The file's bytes (Cmd and Expression); null until they are read.
            /// </summary>
            public List<byte> Data { get; set; }

            /// <summary>
            /// Where a simulation file is kept on this machine, and its parameters.
            /// </summary>
            public string SimFilePath { get; set; } = string.Empty;

            public SimStepParam SimParam { get; set; } = new SimStepParam();
        }
    }
}
