namespace Common
{
    /// <summary>
    /// N2 group conditions (expressions of the second safety group).
    /// </summary>
    public class ExpressionN2Group
    {
        /// <summary>
        /// What an N2 group condition does to the group: enter it or leave it.
        /// </summary>
        public enum GotoType
        {
            进入,
            退出,
        }
    }
}
