using System.Collections.Generic;
using System.Text;

namespace Common
{
    /// <summary>
    /// The expression file of a condition as the server keeps it: the expression's text in UTF-8
    /// (ExpressionFile.Complit), NUL padded.
    /// </summary>
    public static class ExpressionStepFile
    {
        /// <summary>
        /// Sets the condition's expression from the file; the expression is its own name.
        /// </summary>
        public static void Decode(ConditionStep cnd, List<byte> data)
        {
            string strExpression = Encoding.UTF8.GetString(StrChg.TrimByte(data.ToArray()));
            cnd.Expression = strExpression;
            cnd.ExpressionName = strExpression;
        }
    }
}
