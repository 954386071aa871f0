/*
 * Describes one configured step of a channel's run as plain settable properties with no logic: its
 * type, setpoints, cut-off values, limits and recording conditions.
 */
using System;

namespace TestCase
{
    public class StepSet
    {
        public string chl_id { get; set; }                //通道号
        public string barcode { get; set; }               //电芯条码
        public int step_id { get; set; }                  //工步ID
        public string step_type { get; set; }             //工步类型
        /// <summary>
        /// Unlike in StepLayer, the step time here is text, as are StartTime and EndTime, while
        /// uploadTime is a DateTime.
        /// </summary>
        public string step_time { get; set; }             //工步时间
        public double setting_voltage { get; set; }       //设定电压
        public double setting_rate { get; set; }          //设定倍率
        public double setting_current { get; set; }       //设定电流
        /// <summary>
        /// The cut-off rate is a string while the cut-off current is a double, so only the current
        /// can be compared numerically without parsing.
        /// </summary>
        public string cut_of_rate { get; set; }           //截止倍率
        public double cut_of_current { get; set; }        //截止电流
        public double energy { get; set; }                //能量
        public double DV { get; set; }                    //压差
        public double power { get; set; }                 //功率
        public double IR { get; set; }                    //内阻
        public double capacity { get; set; }              //容量
        public string recording_conditions { get; set; }  //记录控制条件
        public string aux_record_conditions { get; set; } //辅助通道记录条件
        public double MaxVi { get; set; }                 //最大电压值
        public double MinVi { get; set; }                 //最小电压值
        public double MaxTi { get; set; }                 //最大温度值
        public double MinTi { get; set; }                 //最小温度值
        public string record1 { get; set; }               //工步记录值预留字段1
        public string record2 { get; set; }               //工步记录值预留字段2 
        public string StartTime { get; set; }             //开始时间
        public string EndTime { get; set; }               //结束时间
        public string Remark { get; set; }                //备注
        /// <summary>
        /// startstep and cyclecount are unsigned, 32-bit and 64-bit, so neither can go below zero.
        /// </summary>
        public UInt32 startstep { get; set; }             //开始时间对应的的工步号
        public UInt64 cyclecount { get; set; }            //开始时间对应的循环次数
        /// <summary>
        /// As a non-nullable DateTime, it reads DateTime.MinValue when never assigned.
        /// </summary>
        public DateTime uploadTime { get; set; }          //上传时间
    }
}
