namespace Common
{
    /// <summary>
    /// A current section (CurrL..CurrH, A) and the loop resistance IR (Ω) allowed in it.
    /// </summary>
    public class CycleIRCurrSectionItem
    {
        public float CurrH { get; set; }

        public float CurrL { get; set; }

        public float IR { get; set; }
    }
}
