/*
 * Carries one row of per-cycle charge and discharge totals for a channel and cell barcode, as
 * plain settable properties with no logic.
 */
using System;

namespace TestCase
{
    public class CycleLayer
    {

        public string chl_id { get; set; }                              //通道号            
        public string barcode { get; set; }                             //电芯条码
        /// <summary>
        /// This is unsigned 32-bit, unlike the int cycle_id in RecordLayer and the UInt64 one in
        /// StepLayer, so copying between them needs explicit casts.
        /// </summary>
        public UInt32 cycle_id { get; set; }                            //循环号或容量/能量序列号 
        public double charge_capacity { get; set; }                     //充电容量
        public double discharge_capacity { get; set; }                  //放电容量
        public double charge_energy { get; set; }                       //充电能量
        public double discharge_energy { get; set; }                    //放电能量
        public double Net_cap_dchg { get; set; }                        //放电净容量(mAh)
        public double Net_eng_dchg { get; set; }                        //放电净能量(mWh)
        public string batch_no { get; set; }                            //批次号
        public string Remark { get; set; }                              //备注
        /// <summary>
        /// This is an int flag, while StepLayer keeps the same field as a string.
        /// </summary>
        public int DataUploadTag { get; set; }                          //是否上传
    }
}
