namespace Common
{
    /// <summary>
    /// The converter data a test records (Step_Start_Xml.adapter_df).
    /// </summary>
    public class AdapterRtDf
    {
    }
}
