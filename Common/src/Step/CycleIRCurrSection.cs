using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The current sections of a loop resistance protection.
    /// </summary>
    public class CycleIRCurrSection
    {
        public List<CycleIRCurrSectionItem> ListSections { get; set; } = new List<CycleIRCurrSectionItem>();
    }
}
