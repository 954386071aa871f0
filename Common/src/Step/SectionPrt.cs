using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A capacity section (start and end capacity) with its voltage rise limit, as text by kind.
    /// </summary>
    public class SectionPrt
    {
        /// <summary>
        /// The values of a section.
        /// </summary>
        public enum Type
        {
            StartCap,
            EndCap,
            VoltRis,
        }

        public Dictionary<Type, string> DicSectionPrt { get; set; } = new Dictionary<Type, string>();
    }
}
