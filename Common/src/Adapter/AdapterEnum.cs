namespace Common
{
    /// <summary>
    /// Kinds used in the settings of external device converters (外部设备转换器).
    /// </summary>
    public static class AdapterEnum
    {
        /// <summary>
        /// How a converter message is written: Custom (its own bytes, 0) or over registers (the other
        /// numbers).
        /// </summary>
        public enum ProtocolTypes
        {
            Custom = 0,
            CustomType = Custom,
        }

        /// <summary>
        /// How a converter condition compares: not equal (不等于) or greater (大于).
        /// </summary>
        public enum OperatorTypes
        {
            NotEqual = 0,
            BigOrNot = 1,
        }

        /// <summary>
        /// The content of a custom message's data.
        /// </summary>
        public enum DataContentTypes
        {
        }

        /// <summary>
        /// How a custom message's data is typed in.
        /// </summary>
        public enum InputTypes
        {
        }

        /// <summary>
        /// The function of a register message: its function code.
        /// </summary>
        public enum FunTypes
        {
        }

        /// <summary>
        /// The function code of a register message, as text.
        /// </summary>
        public static string Text(FunTypes t)
        {
            return ((int)t).ToString();
        }

        /// <summary>
        /// The function whose code is strFunType (Text's inverse); 0 for text that is no number.
        /// </summary>
        public static FunTypes GetFunTypes(string strFunType, ProtocolTypes protoType)
        {
            int n;
            int.TryParse(strFunType, out n);
            return (FunTypes)n;
        }
    }
}
