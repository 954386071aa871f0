//步骤与具体值对应起来
namespace Proto
{
    public partial class ProtoStep
    {
       
        //TimeProtect
        static private void ToProtoDelayPrt(Common.StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            //StepDelayTime
            if(!string.IsNullOrWhiteSpace(prt.delayStep))
            {
                //唯一延迟时间
                build.StepDelayTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(prt.delayStep, Common.Unit.UnitIndex.second)).Build();

            }
            //ContinueDelayTime
            if(!string.IsNullOrWhiteSpace(prt.delayContinue))
            {
                //继续延迟
                build.ResumeDelayTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(prt.delayContinue, Common.Unit.UnitIndex.second)).Build();

            }
            //LContinueDelayTime
            if(!string.IsNullOrWhiteSpace(prt.prtVoltLContinueDelayTime))
            {
                // Unlike the two delays above, this resume delay goes into a float wrapper, so a
                // fractional converted value survives: 2.5 stays 2.5 here, where the uint casts
                // above would give 2.
                build.VLowerResumeDelayTime = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(prt.prtVoltLContinueDelayTime, Common.Unit.UnitIndex.second)).Build();

            }
        }
        //辅助通道 //AuxPrt
        static private void ToProtoAuxPrt(Common.StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Safe is read without a null check, so stepItem.Atl and its Safe part must exist
            // before this overload is called. Atl.Whole is dereferenced the same way further down.
            var safe = stepItem.Atl.Safe;
            //TempChangeTime
            if(!string.IsNullOrWhiteSpace(safe.TempChangeTime))
            {
                //设置了辅助通道温升保护
                BTSPLUS.TProtoMultTemp.Builder multTemp = BTSPLUS.TProtoMultTemp.CreateBuilder();
                // The temperature-change time goes through the seconds conversion and stays a
                // float. The channel count beside it is cast straight to uint with no unit
                // conversion.
                multTemp.MultTemp = (float)Common.SystemUnit.ToDisplayValue(safe.TempChangeTime, Common.Unit.UnitIndex.second);
                multTemp.MultChNum = (uint)safe.TempChangeChlCount;

                // The operation flag is set to true whenever the time string is present. The
                // nested message is built and attached only after all three fields are filled.
                multTemp.HasMultTempOper = true;
                // Assigning the built message replaces any earlier MultTemp on this builder.
                build.MultTemp = multTemp.Build();
            }


            // This block does not depend on the one above. The sudden temperature rise limit comes
            // from Atl.Whole, not Atl.Safe, and is converted with the Celsius unit index.
            if (!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.auxTempRise))
            {
                //设置了辅助通道异常温升保护
                build.AuxTempRiseSud = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.Whole.auxTempRise, Common.Unit.UnitIndex.degreeCelsius)).Build();
            }

            // The interval-voltage block is keyed only on V8 existing and its Interval being
            // non-blank. FreeVoltDiff, RunVoltDiff and Time have no blank checks of their own and
            // are passed to the conversion as they stand whenever Interval is set.
            if (safe.V8 != null && !string.IsNullOrWhiteSpace(safe.V8.Interval))
            {
                //TProtoIntervalVolDeviate //间隔电压保护
                BTSPLUS.TProtoIntervalVolDeviate.Builder v8 = BTSPLUS.TProtoIntervalVolDeviate.CreateBuilder();
                // Interval and Time are converted in seconds and cast to uint, which drops any
                // fraction (3.9 becomes 3). The two voltage differences stay float in millivolts.
                v8.IntervalTime = (uint)Common.SystemUnit.ToDisplayValue(safe.V8.Interval, Common.Unit.UnitIndex.second);
                v8.IdleVol = (float)Common.SystemUnit.ToDisplayValue(safe.V8.FreeVoltDiff, Common.Unit.UnitIndex.millivolt);
                v8.BusyVol = (float)Common.SystemUnit.ToDisplayValue(safe.V8.RunVoltDiff, Common.Unit.UnitIndex.millivolt);
                // LiveTime is wrapped in a UInt32Value, whereas IntervalTime on the same message
                // is a plain uint field.
                v8.LiveTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(safe.V8.Time, Common.Unit.UnitIndex.second)).Build();
                              
                // Only the fully built message is assigned, so a partially filled v8 builder never
                // reaches the step protection.
                build.IntervalVolDeviate = v8.Build();
            }

        }
        //辅助通道 //AuxPrt
        static private void ToProtoAuxPrt(Common.StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // This overload reads StepPrtItem rather than StepItem. Each limit is set only when
            // its own string is non-blank, so any subset of the aux limits may be present while
            // the rest stay unset on the builder.
            if(!string.IsNullOrWhiteSpace(prt.auxPrtTempH))
            {
                //辅助通道保护温度上限
                build.AuxTempUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(prt.auxPrtTempH, Common.Unit.UnitIndex.degreeCelsius)).Build();

            }
            if(!string.IsNullOrWhiteSpace(prt.auxPrtTempL))
            {
                //辅助通道保护温度下限
                build.AuxTempLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(prt.auxPrtTempL, Common.Unit.UnitIndex.degreeCelsius)).Build();

            }
            // Auxiliary voltage limits are converted with the millivolt unit index, unlike the
            // Celsius temperature limits above.
            if(!string.IsNullOrWhiteSpace(prt.auxPrtVoltH))
            {
                //辅助通道电压上限
                build.AuxVolUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(prt.auxPrtVoltH, Common.Unit.UnitIndex.millivolt)).Build();

            }
            if(!string.IsNullOrWhiteSpace(prt.auxPrtVoltL))
            {
                //辅助通道电压下限
                build.AuxVolLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(prt.auxPrtVoltL, Common.Unit.UnitIndex.millivolt)).Build();

            }

            // The main/aux delay is the only time value in this overload and is cut to whole
            // seconds by the uint cast.
            if(!string.IsNullOrWhiteSpace(prt.delayMainAux))
            {
                //主辅通道延迟时间
                build.MainAuxDelayTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(prt.delayMainAux, Common.Unit.UnitIndex.second)).Build();

            }

            // The aux max-min voltage difference is also converted in millivolts and stored in a
            // float wrapper.
            if(!string.IsNullOrWhiteSpace(prt.auxPrtDiffVolt))
            {
                //辅助通道电压压差
                build.AuxMaxMinVol = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(prt.auxPrtDiffVolt, Common.Unit.UnitIndex.millivolt)).Build();

            }
        }
        /// <summary>
        /// Fills the repeated upper and lower lead temperature lists by appending. The lists are
        /// never cleared here, so calling this twice on one builder adds each point again.
        /// </summary>
        static private void ToProtoLeadTempPrt(Common.StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            var lead = stepItem.Atl.Lead;
            // Blank points are skipped rather than stored as placeholders, so list positions
            // shift. With H1 blank and H2 and H3 set, the upper list has two entries and H2 sits
            // at index 0.
            if(!string.IsNullOrWhiteSpace(lead.prtLeadTempH1))
            {
                //电感温度上限保护点1
                build.LeadTempUpperList.Add((float)Common.SystemUnit.ToDisplayValue(lead.prtLeadTempH1, Common.Unit.UnitIndex.degreeCelsius));
            }
            // Points are appended in the order 1, 2, 3, which keeps their relative order in the
            // list.
            if(!string.IsNullOrWhiteSpace(lead.prtLeadTempH2))
            {
                //电感温度上限保护点2
                build.LeadTempUpperList.Add((float)Common.SystemUnit.ToDisplayValue(lead.prtLeadTempH2, Common.Unit.UnitIndex.degreeCelsius));

            }
            if(!string.IsNullOrWhiteSpace(lead.prtLeadTempH3))
            {
                //电感温度上限保护点3
                build.LeadTempUpperList.Add((float)Common.SystemUnit.ToDisplayValue(lead.prtLeadTempH3, Common.Unit.UnitIndex.degreeCelsius));

            }
            // The lower list is built the same way, independently of the upper one. The two lists
            // can therefore differ in length, e.g. three upper points and one lower point.
            if(!string.IsNullOrWhiteSpace(lead.prtLeadTempL1))
            {
                //电感温度下限保护点1
                build.LeadTempLowerList.Add((float)Common.SystemUnit.ToDisplayValue(lead.prtLeadTempL1, Common.Unit.UnitIndex.degreeCelsius));

            }
            if(!string.IsNullOrWhiteSpace(lead.prtLeadTempL2))
            {
                //电感温度下限保护点2
                build.LeadTempLowerList.Add((float)Common.SystemUnit.ToDisplayValue(lead.prtLeadTempL2, Common.Unit.UnitIndex.degreeCelsius));

            }
            if(!string.IsNullOrWhiteSpace(lead.prtLeadTempL3))
            {
                //电感温度下限保护点3
                build.LeadTempLowerList.Add((float)Common.SystemUnit.ToDisplayValue(lead.prtLeadTempL3, Common.Unit.UnitIndex.degreeCelsius));

            }
        }

        //AirPress
        //真空度保护
        static private void ToProtoAirPressPrt(Common.StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Every pressure-related field here comes from Atl.Whole. Each is written only when
            // its own string is non-blank.
            var whole = stepItem.Atl.Whole;
            //真空度上限保护值
            if (!string.IsNullOrWhiteSpace(whole.prtPressureH))
            {
                // Pressure limits are converted with the pascal unit index and kept as float.
                build.AuxPressUpper = google.protobuf.FloatValue.CreateBuilder().SetValue
                    ((float)Common.SystemUnit.ToDisplayValue(whole.prtPressureH, Common.Unit.UnitIndex.pascal)).Build();
            }

            //真空度下限保护值
            if(!string.IsNullOrWhiteSpace(whole.prtPressureL))
            {
                build.AuxPressLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(whole.prtPressureL, Common.Unit.UnitIndex.pascal)).Build();

            }
            //真空度漏率
            if(!string.IsNullOrWhiteSpace(whole.pressureLeakageRate))
            {
                // The leak rate skips unit conversion. The text is parsed with float.Parse, which
                // follows the current culture and throws a FormatException on non-numeric input,
                // then divided by 10000, so "25" gives 0.0025.
                build.VacuumLeakRate = google.protobuf.FloatValue.CreateBuilder().SetValue(float.Parse(whole.pressureLeakageRate)/10000).Build();
            }
            //真空漏率测量时间
            if(!string.IsNullOrWhiteSpace(whole.pressureLeakageRateTime))
            {
                // Measuring time for the leak rate, cut to whole seconds by the uint cast.
                build.VacuumLeakRateTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(whole.pressureLeakageRateTime, Common.Unit.UnitIndex.second)).Build();
            }
            //设定真空值
            if(!string.IsNullOrWhiteSpace(whole.vacuumValue))
            {
                // The target vacuum value uses the same pascal conversion as the limits above.
                build.VacuumValue = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(whole.vacuumValue, Common.Unit.UnitIndex.pascal)).Build();
            }
            //设定真空度保持时间
            if(!string.IsNullOrWhiteSpace(whole.vacuumTime))
            {
                // This assigns the same VacuumLeakRateTime field as the leak-rate measuring time
                // above. When both strings are set, the value from vacuumTime is the one left on
                // the builder, so the order of these two blocks decides the result.
                build.VacuumLeakRateTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(whole.vacuumTime, Common.Unit.UnitIndex.second)).Build();

            }
            //泄放时间
             if(!string.IsNullOrWhiteSpace(whole.releaseTime))
            {
                // Release time, converted in seconds and truncated to a whole number.
                build.ReleaseTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(whole.releaseTime, Common.Unit.UnitIndex.second)).Build();

            }
             // beginHoldAfterATime feeds HoldAirDelayTime, again truncated to whole seconds.
             if (!string.IsNullOrWhiteSpace(whole.beginHoldAfterATime))
             {
                 build.HoldAirDelayTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(whole.beginHoldAfterATime, Common.Unit.UnitIndex.second)).Build();

             }
            //压力稳定时间
             if(!string.IsNullOrWhiteSpace(whole.PressStayTime))
            {
                // Steady time, delay and hold time all follow the same seconds-to-uint pattern,
                // and each is optional on its own.
                build.SteadyPressTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(whole.PressStayTime, Common.Unit.UnitIndex.second)).Build();

            }

            //压力延时时间
             if(!string.IsNullOrWhiteSpace(whole.delayPressure))
            {
                // The pressure delay is read from delayPressure and written to AirPressDelayTime.
                build.AirPressDelayTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(whole.delayPressure, Common.Unit.UnitIndex.second)).Build();

            }

            //压力持续时间
            if(!string.IsNullOrWhiteSpace(whole.pressureContimueTime))
            {
                // The continuing time is read from pressureContimueTime, name as spelled, and
                // written to AirPressHoldTime.
                build.AirPressHoldTime = google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(whole.pressureContimueTime, Common.Unit.UnitIndex.second)).Build();

            }
            

        }

        //PrtBeforeStart//PrtVoltUpperBeginStep
        static private void ToProtoPrtBefStart(Common.StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            //静态保护保护上限启动前判断
            if(!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.prtVoltUpperBeginStep))
            {
                // Only the presence of text is checked: any non-blank value, whatever it says,
                // sets the flag to true. A blank value leaves the field unset rather than false.
                build.HasVolUpperBefStart = google.protobuf.BoolValue.CreateBuilder().SetValue(true).Build();

            }
            //静态保护保护下限启动前判断
            if(!string.IsNullOrWhiteSpace(stepItem.Atl.Whole.prtVoltLowerBeginStep))
            {
                // The lower-limit flag follows the same rule, independent of the upper one.
                build.HasVolLowerBefStart = google.protobuf.BoolValue.CreateBuilder().SetValue(true).Build();
            }

            //步起始电流下限保护延迟
            if (!string.IsNullOrWhiteSpace(stepItem.Prt.StepStartCurrLowerDelay))
            {
                // This delay is read from stepItem.Prt rather than Atl. It is stored in a signed
                // Int32Value, so the cast is to int instead of uint.
                build.StepStartCurrLowerDelay = google.protobuf.Int32Value.CreateBuilder().SetValue((int)Common.SystemUnit.ToDisplayValue(stepItem.Prt.StepStartCurrLowerDelay, Common.Unit.UnitIndex.second)).Build();
            }
        }

        /// <summary>
        /// Intermediate limits: main and aux voltages in millivolts and aux temperatures in degrees
        /// Celsius. Each is set only if its string is non-blank.
        /// </summary>
        static private void ToProtoSecondPrt(Common.StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            // Atl.Safe is dereferenced directly, so it must not be null here.
            var safe = stepItem.Atl.Safe;
            if(!string.IsNullOrWhiteSpace(safe.prtVoltUpperFree))
            {
                //中间电压上限保护
                build.SecondVoltUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(safe.prtVoltUpperFree, Common.Unit.UnitIndex.millivolt)).Build();

            }
            if(!string.IsNullOrWhiteSpace(safe.prtVoltLowerFree))
            {
                //中间电压下限保护
                build.SecondVoltLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(safe.prtVoltLowerFree, Common.Unit.UnitIndex.millivolt)).Build();
            }
            // The aux intermediate voltages use the same millivolt conversion as the main ones
            // above.
            if(!string.IsNullOrWhiteSpace(safe.auxPrtVoltUpperFree))
            {
                //辅助通道中间电压上限保护
                build.AuxSecondVoltUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(safe.auxPrtVoltUpperFree, Common.Unit.UnitIndex.millivolt)).Build();
            }
            if(!string.IsNullOrWhiteSpace(safe.auxPrtVoltLowerFree))
            {
                //辅助通道中间电压下限保护
                build.AuxSecondVoltLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(safe.auxPrtVoltLowerFree, Common.Unit.UnitIndex.millivolt)).Build();
            }
            // The aux intermediate temperatures switch to the Celsius unit index.
            if(!string.IsNullOrWhiteSpace(safe.auxPrtTempUpperFree))
            {
                //辅助通道中间温度上限保护
                build.AuxSecondTempUpper = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(safe.auxPrtTempUpperFree, Common.Unit.UnitIndex.degreeCelsius)).Build();
            }
            if(!string.IsNullOrWhiteSpace(safe.auxPrtTempLowerFree))
            {
                //辅助通道中间温度下限保护
                build.AuxSecondTempLower = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(safe.auxPrtTempLowerFree, Common.Unit.UnitIndex.degreeCelsius)).Build();
            }

            // Voltage drop protection needs both its value and its time. If either string is
            // blank, the whole message is left unset, never half filled.
            if(!string.IsNullOrWhiteSpace(safe.prtVoltDropValue) && !string.IsNullOrWhiteSpace(safe.PrtVoltDropTime))
            {
                build.PrtVoltDrop = BTSPLUS.TProtoPrtVoltDrop.CreateBuilder()
                    .SetValue((float)Common.SystemUnit.ToDisplayValue(safe.prtVoltDropValue, Common.Unit.UnitIndex.millivolt))
                    .SetTime((float)Common.SystemUnit.ToDisplayValue(safe.PrtVoltDropTime, Common.Unit.UnitIndex.second))
                    .Build();
            }

            // Presence is decided by the object being non-null, not by a string. TempHF is
            // converted in degrees Celsius, while ErrorCount and SmokeCount are cast directly to
            // uint.
            if(safe.SecondPrtAuxTempH != null)
            {
                //SecondPrtAuxTempH
                Common.SecondPrtAuxTempUpper second = safe.SecondPrtAuxTempH;
                //float //SecondTempUpper
                //TempHF
                //float //SecondTempUpperCnt
                //ErrorCount
                //float //SecondTempUpperSmokeCnt
                //SmokeCount
                build.SecTempUnion = BTSPLUS.TProtoSecTempUnion.CreateBuilder().
                    SetSecondTempUpper((float)Common.SystemUnit.ToDisplayValue(second.TempHF, Common.Unit.UnitIndex.degreeCelsius)).
                    SetSecondTempUpperCnt((uint)second.ErrorCount).
                    SetSecondTempUpperSmokeCnt((uint)second.SmokeCount).Build();
            }


        }
        /// <summary>
        /// Sudden-change limits for idle and rest states: voltages in millivolts, temperatures in
        /// degrees Celsius and the detection time in seconds.
        /// </summary>
        static private void ToProtoFreeVoltPrt(Common.StepItem stepItem, BTSPLUS.TProtoStepProtect.Builder build)
        {
            //IdleVolRiseSud
            var safe = stepItem.Atl.Safe;
            // The idle values come from Atl.Safe, while the rest-state values below come from
            // Atl.Rest, so both parts must exist.
            if(!string.IsNullOrWhiteSpace(safe.FreeVoltRise))
            {
                //空闲突变电压上升 
                build.IdleVolRiseSud = google.protobuf.FloatValue.CreateBuilder()
                    .SetValue((float)Common.SystemUnit.ToDisplayValue(safe.FreeVoltRise, Common.Unit.UnitIndex.millivolt)).Build(); 

            }
            if(!string.IsNullOrWhiteSpace(safe.FreeVoltDrop))
            {
                //空闲突变电压下降
                build.IdleVolDesendSud = google.protobuf.FloatValue.CreateBuilder()
                    .SetValue((float)Common.SystemUnit.ToDisplayValue(safe.FreeVoltDrop, Common.Unit.UnitIndex.millivolt)).Build();

            }

             // Rest rise, rest drop and detection time are checked separately. The time may be set
             // without either voltage, and vice versa.
             if(!string.IsNullOrWhiteSpace(stepItem.Atl.Rest.RestVoltRise))
            {
                //静置突变电压上升 
                build.RestVolRiseSud = google.protobuf.FloatValue.CreateBuilder().
                    SetValue((float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.Rest.RestVoltRise, Common.Unit.UnitIndex.millivolt)).Build();


            }
            if(!string.IsNullOrWhiteSpace(stepItem.Atl.Rest.RestVoltDrop))
            {
                //静置突变电压下降 
                build.RestVolDesendSud = google.protobuf.FloatValue.CreateBuilder().
                    SetValue((float)Common.SystemUnit.ToDisplayValue(stepItem.Atl.Rest.RestVoltDrop, Common.Unit.UnitIndex.millivolt)).Build();


            }
            // The detection time is cast to uint, so any fractional second is lost.
            if(!string.IsNullOrWhiteSpace(stepItem.Atl.Rest.RestVoltRiseDropTime))
            {
                //静置突变电压检测时间
                build.RestVolSudTime = google.protobuf.UInt32Value.CreateBuilder().
                    SetValue((uint)Common.SystemUnit.ToDisplayValue(stepItem.Atl.Rest.RestVoltRiseDropTime, Common.Unit.UnitIndex.second)).Build();


            }
           
            // The idle temperature limits are converted with the degree Celsius unit.
            if(!string.IsNullOrWhiteSpace(safe.FreeTempRise))
            {
                //辅助空闲突变温度上升
                build.AuxIdleTempRiseSud = google.protobuf.FloatValue.CreateBuilder().
                    SetValue((float)Common.SystemUnit.ToDisplayValue(safe.FreeTempRise, Common.Unit.UnitIndex.degreeCelsius)).Build();


            }
            // The idle temperature drop is independent of the rise above, so either may be set
            // alone.
            if(!string.IsNullOrWhiteSpace(safe.FreeTempDrop))
            {
                //辅助空闲突变温度下降
                build.AuxIdleTempDesendSud = google.protobuf.FloatValue.CreateBuilder().
                    SetValue((float)Common.SystemUnit.ToDisplayValue(safe.FreeTempDrop, Common.Unit.UnitIndex.degreeCelsius)).Build();

            }

            // Only FreeCurr is checked for blank text. Whenever FreeCurr is present, I1.Time is
            // converted as it stands; the current itself uses the ampere unit.
            if (safe.I1 != null && !string.IsNullOrWhiteSpace(safe.I1.FreeCurr))
            {
                // LiveTime is a nested UInt32Value, built and set before the outer FreeCurr
                // message is finished.
                build.FreeCurr = BTSPLUS.TProtoFreeCurr.CreateBuilder().SetFreeCurr((float)Common.SystemUnit.ToDisplayValue(safe.I1.FreeCurr, Common.Unit.UnitIndex.ampere))//FreeCurr
                    .SetLiveTime(google.protobuf.UInt32Value.CreateBuilder().SetValue((uint)Common.SystemUnit.ToDisplayValue(safe.I1.Time, Common.Unit.UnitIndex.second)).Build())

                    .Build();          

            }


        }
        /// <summary>
        /// Third-party upper and lower voltages come from prtEndVoltH and prtEndVoltL. Each is
        /// converted in millivolts independently of the other.
        /// </summary>
        static private void ToProtoOtherVolt(Common.StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            if(!string.IsNullOrWhiteSpace(prt.prtEndVoltH))
            {
                //第三方大电压上限
                build.ThridPartyVolUpper = google.protobuf.FloatValue.CreateBuilder().
                    SetValue((float)Common.SystemUnit.ToDisplayValue(prt.prtEndVoltH, Common.Unit.UnitIndex.millivolt)).Build();

            }
            if(!string.IsNullOrWhiteSpace(prt.prtEndVoltL))
            {
                //第三方大电压下限
                build.ThridPartyVolLower = google.protobuf.FloatValue.CreateBuilder().
                    SetValue((float)Common.SystemUnit.ToDisplayValue(prt.prtEndVoltL, Common.Unit.UnitIndex.millivolt)).Build();

            }
        }

        /// <summary>
        /// Builds the loop resistance message only when CycleIR is non-blank. Otherwise its
        /// optional sub-fields and current sections are ignored, even if they are filled.
        /// </summary>
        static private void ToProtoLoopResi(Common.StepPrtItem prt, BTSPLUS.TProtoStepProtect.Builder build)
        {
            if(!string.IsNullOrWhiteSpace(prt.CycleIR))
            {
                //TProtoLoopResi
                BTSPLUS.TProtoLoopResi.Builder resi = BTSPLUS.TProtoLoopResi.CreateBuilder();
                // Here each string is first parsed with double.Parse before the milliohm
                // conversion. double.Parse uses the current culture and throws a FormatException
                // for non-numeric text.
                resi.LoopResi = (float)Common.SystemUnit.ToDisplayValue(double.Parse(prt.CycleIR), Common.Unit.UnitIndex.milliohm);
                //LoopResiDetalVol
                if(!string.IsNullOrWhiteSpace(prt.CycleIRDiffVolt))
                {
                    // The delta voltage is optional and converted in millivolts after parsing.
                    resi.LoopResiDetalVol = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(double.Parse(prt.CycleIRDiffVolt),Common.Unit.UnitIndex.millivolt)).Build();
                }
                //LoopResiDiffVol
                if(!string.IsNullOrWhiteSpace(prt.CycleIRMainAuxDiffVolt))
                {
                    // The main/aux difference voltage is handled the same way as the delta voltage
                    // above.
                    resi.LoopResiDiffVol = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(double.Parse(prt.CycleIRMainAuxDiffVolt),Common.Unit.UnitIndex.millivolt)).Build();
                }
                //LoopResiDiffCur
                if(!string.IsNullOrWhiteSpace(prt.CycleIrDiffCurr))
                {
                    // The difference current is parsed and then converted with the ampere unit.
                    resi.LoopResiDiffCur = google.protobuf.FloatValue.CreateBuilder().SetValue((float)Common.SystemUnit.ToDisplayValue(double.Parse(prt.CycleIrDiffCurr),Common.Unit.UnitIndex.ampere)).Build();
                }
                //LoopResiDelay
                if(!string.IsNullOrWhiteSpace(prt.CycleIRDelay))
                {
                    // The delay is converted in seconds and turned into a uint through
                    // Common.BTS.ToUInt32 rather than a plain cast.
                    resi.LoopResiDelay = google.protobuf.UInt32Value.CreateBuilder().SetValue(Common.BTS.ToUInt32(Common.SystemUnit.ToDisplayValue(prt.CycleIRDelay, Common.Unit.UnitIndex.second))).Build();
                }
                //CurrSections*,LoopResiCurrSection, //LoopResiList
                if (prt.CycleIrCurrSectionn != null && prt.CycleIrCurrSectionn.ListSections.Count > 0)
                {
                    // Each section becomes one repeated entry. CurrH, CurrL and IR are not
                    // blank-checked individually.
                    foreach (var item in prt.CycleIrCurrSectionn.ListSections)
                    {
                        BTSPLUS.TProtoLoopResiCurrSection.Builder loopIr = BTSPLUS.TProtoLoopResiCurrSection.CreateBuilder();
                        // Current bounds use the ampere unit and the section resistance uses
                        // milliohms. Each is passed through Common.BTS.ToFloat.
                        loopIr.CurrUpper = Common.BTS.ToFloat(Common.SystemUnit.ToDisplayValue(item.CurrH, Common.Unit.UnitIndex.ampere));
                        loopIr.CurrLower = Common.BTS.ToFloat(Common.SystemUnit.ToDisplayValue(item.CurrL, Common.Unit.UnitIndex.ampere));
                        loopIr.IR = Common.BTS.ToFloat(Common.SystemUnit.ToDisplayValue(item.IR, Common.Unit.UnitIndex.milliohm));

                        // Appending keeps the sections in the same order as ListSections.
                        resi.CurrSectionsList.Add(loopIr.Build());
                    }
                }
                        
                        

                // The finished message is attached last, after all optional parts and sections are
                // filled.
                build.LoopResi = resi.Build();
            }
        
        }
    }
}
