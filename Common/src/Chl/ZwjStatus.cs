using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The state of a middle machine's computer: CPU load, memory and disks (bytes).
    /// </summary>
    public class ZwjStatus
    {
        public CpuInfo CpuInfoo { get; private set; } = new CpuInfo();

        public MemoryInfo MemoryInfoo { get; private set; } = new MemoryInfo();

        public List<DiskInfo> ListDiskInfo { get; set; } = new List<DiskInfo>();

        public class CpuInfo
        {
            /// <summary>
            /// Load, %.
            /// </summary>
            public float Rate { get; set; }
        }

        public class MemoryInfo
        {
            public ulong Total { get; set; }

            public ulong Used { get; set; }
        }

        public class DiskInfo
        {
            public ulong Total { get; set; }

            public ulong Used { get; set; }
        }
    }
}
