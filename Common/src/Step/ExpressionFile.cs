using System.Text;

namespace Common
{
    /// <summary>
    /// The code of condition and limit expressions as the device gets it.
    /// </summary>
    public static class ExpressionFile
    {
        /// <summary>
        /// The code of an expression, or null with the reason in strErr. The compiled form the device
        /// runs is in none of the project's files: the expression is checked (not blank, brackets
        /// paired) and goes out as its UTF-8 text.
        /// </summary>
        public static byte[] Complit(string strExpression, ref string strErr)
        {
            if (string.IsNullOrWhiteSpace(strExpression))
            {
                strErr = "表达式为空";
                return null;
            }
            int nDepth = 0;
            foreach (char c in strExpression)
            {
                if (c == '(')
                {
                    nDepth++;
                }
                else if (c == ')' && --nDepth < 0)
                {
                    break;
                }
            }
            if (nDepth != 0)
            {
                strErr = "括号不匹配";
                return null;
            }
            return Encoding.UTF8.GetBytes(strExpression);
        }
    }
}
