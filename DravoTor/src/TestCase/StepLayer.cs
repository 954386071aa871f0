/*
 * Carries one step's summary row for a channel and cell barcode as plain settable properties:
 * start and end voltage, charge and discharge totals, and times.
 */
using System;

namespace TestCase
{
    public class StepLayer
    {

        public string chl_id { get; set; }                              //通道号
        public string barcode { get; set; }                             //电芯条码
        /// <summary>
        /// A UInt64 cannot hold a negative cycle number. Assigning it to the int cycle_id of
        /// RecordLayer needs an explicit cast, which can truncate.
        /// </summary>
        public UInt64 cycle_id { get; set; }                            //循环号
        public int step_num { get; set; }                               //工步号
        public int step_id { get; set; }                                //工步ID
        public string step_type { get; set; }                           //工步类型
        /// <summary>
        /// step_time is a long while chg_time and dchg_time are double, so the three times are not
        /// stored in the same numeric form.
        /// </summary>
        public long step_time { get; set; }                             //工步时间
        public double chg_energy { get; set; }                          //充电能量
        public double dc_energy { get; set; }                           //放电能量
        public double chg_capacity { get; set; }                        //充电容量
        public double dchag_capacity { get; set; }                      //放电容量        
        public double Net_cap_dchg { get; set; }                        //放电净容量(mAh)
        public double Net_eng_dchg { get; set; }                        //放电净能量(mWh)
        public double chg_time { get; set; }                            //充电时间
        public double dchg_time { get; set; }                           //放电时间
        public double start_voltage { get; set; }                       //起始电压
        public double end_voltage { get; set; }                         //结束电压
        public string end_temp { get; set; }                            //结束温度
        public string batch_no { get; set; }                            //批次号
        public string Remark { get; set; }                              //备注
        public DateTime UploadTime { get; set; }                        //上传时间
        /// <summary>
        /// This flag is a string here, whereas CycleLayer and RecordLayer use an int for the same
        /// flag.
        /// </summary>
        public string DataUploadTag { get; set; }                          //是否上传
    }
}
