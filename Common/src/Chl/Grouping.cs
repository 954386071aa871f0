namespace Common
{
    /// <summary>
    /// The grouping of a test's custom variables (CusVarGroup of a channel); a new test starts
    /// with an empty one.
    /// </summary>
    public class Grouping
    {
    }
}
