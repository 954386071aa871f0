/*
 * Carries one sampled record of a step as plain settable properties: voltage, current, capacity,
 * energy and power at a point in time.
 */
using System;

namespace TestCase
{
    public class RecordLayer
    {
        public string chl_id { get; set; }                              //通道号
        public string barcode { get; set; }                             //电芯条码
        public int cycle_id { get; set; }                               //循环号
        public int step_num { get; set; }                               //工步号
        public int step_id { get; set; }                                //工步ID
        public long record_id { get; set; }                             //记录编号
        public string step_type { get; set; }                           //工步类型
        /// <summary>
        /// record_time is a raw long kept beside the DateTime abs_time. Nothing in this type keeps
        /// the two consistent.
        /// </summary>
        public long record_time { get; set; }                           //记录时间
        /// <summary>
        /// These readings are float, with about seven significant digits, while the step and cycle
        /// totals in the other types use double. A value given with more digits is rounded when
        /// stored here.
        /// </summary>
        public float voltage { get; set; }                              //电压
        public float current { get; set; }                              //电流
        public float capacity { get; set; }                             //容量
        public float energy { get; set; }                               //能量
        public float power { get; set; }                                //功率
        public DateTime abs_time { get; set; }                          //绝对时间
        public string temperature { get; set; }                         //辅助温度
        public string batch_no { get; set; }                            //批次号
        public string Remark { get; set; }                              //备注
        /// <summary>
        /// As a non-nullable DateTime, it reads DateTime.MinValue until it is set.
        /// </summary>
        public DateTime UploadTime { get; set; }                        //上传时间
        public int DataUploadTag { get; set; }                          //是否上传
    }
}
