using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The data of one converter write: the request, as hex text in which {0}, {1}, ... stand for the
    /// values the function is called with, the response head and tail (hex text) and, for register
    /// writes, the function code.
    /// </summary>
    public class AdapterWriteItem
    {
        public string ReqData { get; set; } = string.Empty;

        public string RespHeadData { get; set; } = string.Empty;

        public string RespTailData { get; set; } = string.Empty;

        public AdapterEnum.FunTypes FunType { get; set; }

        /// <summary>
        /// The request bytes for the values listSetValue (by position); none, logged with strInfo,
        /// when the request names a value that is not given.
        /// </summary>
        public List<byte> GetCalcValue(List<string> listSetValue, string strInfo)
        {
            try
            {
                object[] values = (listSetValue ?? new List<string>()).ToArray();
                return AdapterConvert.HexStrToBytes(string.Format(ReqData, values), default(AdapterEnum.DataContentTypes), default(AdapterEnum.InputTypes));
            }
            catch (FormatException ex)
            {
                LogFile.LogErr(string.Format("{0}: {1}", strInfo, ex.Message));
                return new List<byte>();
            }
        }

        public List<byte> GetRespHeadData()
        {
            return AdapterConvert.HexStrToBytes(RespHeadData, default(AdapterEnum.DataContentTypes), default(AdapterEnum.InputTypes));
        }

        public List<byte> GetRespTailData()
        {
            return AdapterConvert.HexStrToBytes(RespTailData, default(AdapterEnum.DataContentTypes), default(AdapterEnum.InputTypes));
        }

        public AdapterEnum.FunTypes GetZwjFunType()
        {
            return FunType;
        }
    }
}
