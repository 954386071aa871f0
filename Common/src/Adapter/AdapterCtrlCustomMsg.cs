using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A custom byte message: request, response length, response head and tail (as text in
    /// DataContentType and InputType), and the extra actions.
    /// </summary>
    public class AdapterCtrlCustomMsg
    {
        public string Name { get; set; } = string.Empty;

        public string ReqData { get; set; } = string.Empty;

        public string RespLen { get; set; } = string.Empty;

        public string RespHeadData { get; set; } = string.Empty;

        public string RespTailData { get; set; } = string.Empty;

        public AdapterEnum.DataContentTypes DataContentType { get; set; }

        public AdapterEnum.InputTypes InputType { get; set; }

        public List<AdapterWriteElement> ListExtraAction { get; set; } = new List<AdapterWriteElement>();
    }
}
