using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One call of a write function: the function, the values it is called with (by position) and, when
    /// known, the bytes each of its writes sends (by position).
    /// </summary>
    public class AdapterCtrlFunItem
    {
        public WriteFunItems WriteFun { get; set; }

        public List<string> ListSetValue { get; set; }

        public List<List<byte>> ListResultData { get; set; }
    }
}
