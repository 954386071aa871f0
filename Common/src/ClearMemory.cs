using System;

namespace Common
{
    public static class ClearMemory
    {
        /// <summary>
        /// Gives back the memory a large export left behind.
        /// </summary>
        public static void Clear()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
