namespace Common
{
    /// <summary>
    /// A converter setting done by a condition: the write functions called, whether the condition
    /// then jumps, and the condition list it was set in.
    /// </summary>
    public class AdapterParamSetCondition
    {
        public bool HaveGoto { get; set; }

        public BmsTriggerSendSignal.SrcType EditSrc { get; set; }

        public AdapterCtrlWriteFunParam AdapterCtrlFun { get; set; }
    }
}
