namespace Common
{
    /// <summary>
    /// Step types. The names are those the step program, the devices and the exports use; a data
    /// file stores a record's step type as the number of its name here.
    /// </summary>
    public static class StepType
    {
        public enum type
        {
            Rest,
            CC_Chg,
            CC_DChg,
            CV_Chg,
            CV_DChg,
            CCCV_Chg,
            CCCV_DChg,
            CP_Chg,
            CP_DChg,
            CR_Chg,
            CR_DChg,
            PCCCV_Chg,
            Pulse,
            Sim,
            Pause,
            Cycle,
            End,
            Ctrl,
            Follow,
            OCV,
            DcFix,
            CCCV,
            Static,
            Check,
            PowCharge,
            PowDcFix,
            ResCharge,
            ResDcFix,
            FrqDC,
            PCCCV,
            DcVol,
            CCCD,
            Control,
            Cc,
            Cd,
            Ccvc,
            Cv,
            CCDChg,
            CCSlope,
            CycleStart,
            SubStep,
            IdleAndWaitCommand,
            Stand,
            ChargePro,
            Chg,
            ChgConstCurrVolt,
            Disc,
            REST,
            LOOP_REST,
            CC_CHARGE,
            CC_DISCHARGE,
            CC_CV_CHARGE,
            CV_CHARGE,
            // The step protocol's reader names the pulse and slope steps PULSE and SLOPE, its writer
            // Pulse and CCSlope: one step type each. The names after them keep their numbers.
            PULSE = Pulse,
            SLOPE = CCSlope,
            ST_PULSE = 55,
            ST_SIMULATE,
            type_cycle,
            BTS_REC_REST,
            BTS_REC_OPEN,
            BTS_REC_CURR_CHARGE,
            BTS_REC_CURR_DISCHARGE,
            BTS_REC_CCCV_CHARGE,
            BTS_REC_STEP_CCCV_CHARGE,
        }

        /// <summary>
        /// Whether a step of this type charges the battery.
        /// </summary>
        public static bool IsCharge(type t)
        {
            switch (t)
            {
                case type.CC_Chg:
                case type.CV_Chg:
                case type.CCCV_Chg:
                case type.CP_Chg:
                case type.CR_Chg:
                case type.PCCCV_Chg:
                case type.CCCV:
                case type.PowCharge:
                case type.ResCharge:
                case type.PCCCV:
                case type.Cc:
                case type.Ccvc:
                case type.Cv:
                case type.ChargePro:
                case type.Chg:
                case type.ChgConstCurrVolt:
                case type.CC_CHARGE:
                case type.CC_CV_CHARGE:
                case type.CV_CHARGE:
                case type.BTS_REC_CURR_CHARGE:
                case type.BTS_REC_CCCV_CHARGE:
                case type.BTS_REC_STEP_CCCV_CHARGE:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Whether a step of this type discharges the battery.
        /// </summary>
        public static bool IsDisCharge(type t)
        {
            switch (t)
            {
                case type.CC_DChg:
                case type.CV_DChg:
                case type.CCCV_DChg:
                case type.CP_DChg:
                case type.CR_DChg:
                case type.DcFix:
                case type.PowDcFix:
                case type.ResDcFix:
                case type.DcVol:
                case type.CCCD:
                case type.Cd:
                case type.CCDChg:
                case type.Disc:
                case type.CC_DISCHARGE:
                case type.BTS_REC_CURR_DISCHARGE:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The step type's name as the program shows it; the enum name where no text is kept for it.
        /// </summary>
        public static string Text(type t)
        {
            switch (t)
            {
                case type.Rest: return Resource.Resource.Rest;
                case type.CC_Chg: return Resource.Resource.CCChg;
                case type.CC_DChg: return Resource.Resource.CCDChg;
                case type.CV_Chg: return Resource.Resource.CVChg;
                case type.CV_DChg: return Resource.Resource.CVDChg;
                case type.CCCV_Chg: return Resource.Resource.CCCVChg;
                case type.CCCV_DChg: return Resource.Resource.CCCVDChg;
                case type.CP_Chg: return Resource.Resource.CPChg;
                case type.CP_DChg: return Resource.Resource.CPDChg;
                case type.CR_Chg: return Resource.Resource.CRChg;
                case type.CR_DChg: return Resource.Resource.CRDChg;
                case type.PCCCV_Chg: return Resource.Resource.PCCCVChg;
                case type.Pulse: return Resource.Resource.pulse;
                case type.Sim: return Resource.Resource.SIM;
                case type.Pause: return Resource.Resource.pause;
                case type.Cycle: return Resource.Resource.Cycle;
                case type.End: return Resource.Resource.End;
                case type.Ctrl: return Resource.Resource.Ctrl;
                default: return t.ToString();
            }
        }
    }
}
