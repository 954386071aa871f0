using MongoDB.Bson.IO;
using MongoDB.Bson;
using System.ComponentModel;

namespace DravoTor.ApiTypes
{
    /// <summary>
    /// 报表系列程序-Api调用指令类型
    /// </summary>
    [Description("报表Api调用类型")]
    public enum ReportApiCallType
    {
        [Description("未知")]
        Unknow = 0,
        [Description("查询软件运行状态")]
        QueryRunState = 1,
        [Description("启动数据导出")]
        StartDataExport = 1000,
        [Description("停止数据导出")]
        StopDataExport = 1001,
        [Description("导入配置文件")]
        ImportConfig = 1002,
        [Description("导出配置文件")]
        ExportConfig = 1003,
    }

    /// <summary>
    /// API调用请求包
    /// </summary>
    [Description("API调用请求包")]
    public class ReportApiCallRequest<TArgType>
    {
        /// <summary>
        /// 调用类型
        /// </summary>
        [Description("调用类型")]
        public int CallType { get; set; }
        /// <summary>
        /// 调用参数
        /// </summary>
        [Description("调用参数")]
        public TArgType CallArg { get; set; }
    }

    /// <summary>
    /// Api调用响应包
    /// </summary>
    [Description("Api调用响应包")]
    public class ReportApiCallResponse<TResultData>
    {
        /// <summary>
        /// 请求包中调用类型
        /// </summary>
        [Description("请求包中的调用类型")]
        public int CallType { get; set; }
        /// <summary>
        /// 接口响应结果
        /// 成功为0, 失败为1
        /// </summary>
        [Description("接口响应结果(成功为0, 失败为1)")]
        public int ResponeResultCode { get; set; }
        /// <summary>
        /// 接口响应错误信息
        /// 成功时为空, 失败时为失败原因
        /// </summary>
        [Description("接口响应结果(成功时为空, 失败时为失败原因)")]
        public string ResponeMessage { get; set; } = string.Empty;

        /// <summary>
        /// 执行指令结果代码
        /// 成功为0, 失败为大于0
        /// </summary>
        [Description("执行指令结果代码")]
        public int ExecResultCode { get; set; } = -1;
        /// <summary>
        /// 执行指令结果描述
        /// 成功时为空或者结果描述, 失败时为失败原因
        /// </summary>
        [Description("执行指令结果描述")]
        public string ExecResultMessage { get; set; } = string.Empty;
        /// <summary>
        /// 执行指令结果数据
        /// 成功返回正确结果数据，失败结果数据为空
        /// </summary>
        [Description("执行指令结果数据")]
        public TResultData ExecResultData { get; set; }
    }

    /// <summary>
    /// Api调用响应包(无数据返回类型)
    /// </summary>
    [Description("Api调用响应包(无数据返回类型)")]
    public class ReportApiCallResponse : ReportApiCallResponse<object>
    {

    }
}
