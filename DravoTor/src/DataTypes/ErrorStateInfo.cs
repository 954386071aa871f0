/*
 * Carries the result of a start, stop, import or export request: callers pass a fresh instance,
 * the operation sets ErrorState when something fails, and ToString turns the code into localized
 * text from the resource strings. A new instance means success, because ErrorState starts at None.
 */
using System.ComponentModel;
using System.Text;

namespace DravoTor.ApiTypes
{
    public class ErrorStateInfo
    {
        /// <summary>
        /// One instance is created once and shared, so a value written to its settable properties
        /// is seen by every caller that reads it.
        /// </summary>
        public static ErrorStateInfo DumpObject { get; } = new ErrorStateInfo();

        /// <summary>
        /// The Description attributes are not read by ToString, which takes its text from the
        /// resources instead.
        /// </summary>
        [Description("错误码")]
        public enum ErrorCode
        {
            [Description("正常")]
            None = 0,
            /// <summary>
            /// Unknow has no case of its own in ToString and falls through to the default text.
            /// </summary>
            [Description("未知错误")]
            Unknow,
            [Description("服务器内部异常")]
            InnerExcept,
            [Description("配置导入路径不存在")]
            ConfigImportPathNotExist,
            [Description("配置导入异常")]
            ConfigImportExcept,
            [Description("配置导出路径非法")]
            ConfigExportPathInvalid,
            [Description("配置导出异常")]
            ConfigExportExcept,
            [Description("启动导出异常")]
            StartExportExcept,
            [Description("启动导出线程时配置更新失败")]
            StartExportSaveConfFail,
            [Description("当前状态不允许启动")]
            StateNotAllowStart,
            [Description("当前状态不允许停止")]
            StateNotAllowStop,
            [Description("关闭导出异常")]
            StopExportExcept
        }

        /// <summary>
        /// Starts at None (0); StartExport compares it with None after saving the config to detect
        /// a failed save.
        /// </summary>
        public ErrorCode ErrorState { get; set; }

        /// <summary>
        /// Not part of the ToString output.
        /// </summary>
        public string Description { get; set; }

        public override string ToString()
        {
            StringBuilder strRst = new StringBuilder();
            
            // Only ErrorState is read here, so two instances with the same code but different
            // Descriptions give the same text.
            switch (ErrorState)
            {
                case ErrorCode.None:
                    strRst.Append(Common.Resource.Resource.Normal);
                    break;
                case ErrorCode.InnerExcept:
                    strRst.Append(Common.Resource.Resource.InnerExcept);
                    break;
                case ErrorCode.ConfigImportPathNotExist:
                    strRst.Append(Common.Resource.Resource.importPathNotExist);
                    break;
                case ErrorCode.ConfigImportExcept:
                    strRst.Append(Common.Resource.Resource.importExcept);
                    break;
                case ErrorCode.ConfigExportPathInvalid:
                    strRst.Append(Common.Resource.Resource.exportPathInvalid);
                    break;
                case ErrorCode.ConfigExportExcept:
                    strRst.Append(Common.Resource.Resource.exportExcept);
                    break;
                case ErrorCode.StartExportExcept:
                    strRst.Append(Common.Resource.Resource.StartExportExcept);
                    break;
                case ErrorCode.StartExportSaveConfFail:
                    strRst.Append(Common.Resource.Resource.StartExportSaveConfFai);
                    break;
                case ErrorCode.StopExportExcept:
                    strRst.Append(Common.Resource.Resource.StopExportExcept);
                    break;
                case ErrorCode.StateNotAllowStart:
                    strRst.Append(Common.Resource.Resource.StateNotAllowStart);
                    break;
                case ErrorCode.StateNotAllowStop:
                    strRst.Append(Common.Resource.Resource.StateNotAllowStop);
                    break;
                // Reached for Unknow and for any integer cast to ErrorCode that matches no named
                // member.
                default:
                    strRst.Append(Common.Resource.Resource.unknowErr);
                    break;
            }
            return strRst.ToString();
        }
    }
}
