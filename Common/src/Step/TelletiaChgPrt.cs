/*
 * Holds the protections of one kind of charge or discharge step as plain properties. TelletiaPrt
 * keeps four separate instances, one per kind, so setting a value in one leaves the other three as
 * they were. Every string starts as string.Empty, the byte starts at 0 and the three lists start
 * empty. The rate sections, wave-bias sections and error counts start null and must be checked
 * before use.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The protections of a charge or discharge step (TelletiaPrt.CCChg, CCCVChg, CCDChg, CVChg);
    /// each kind uses its part of them. Values are text in base units.
    /// </summary>
    public class TelletiaChgPrt
    {
        public string chg_time { get; set; } = string.Empty;

        public string prtTelletiaVoltH { get; set; } = string.Empty;

        public string prtTelletiaVoltL { get; set; } = string.Empty;

        /// <summary>
        /// This is kept apart from StepPrtItem.prtVoltL: they are two separate properties, and
        /// setting one does not set the other.
        /// </summary>
        public string prtVoltL { get; set; } = string.Empty;

        /// <summary>
        /// The three rise-rate and three descend-rate sections are numbered slots, each null until
        /// set. They are independent of ListVoltRiseSpeed below.
        /// </summary>
        public TelletiaVoltSectionPrt chgVoltRiseSpeed1 { get; set; }

        public TelletiaVoltSectionPrt chgVoltRiseSpeed2 { get; set; }

        public TelletiaVoltSectionPrt chgVoltRiseSpeed3 { get; set; }

        public TelletiaVoltSectionPrt dchgVoltDescend1 { get; set; }

        public TelletiaVoltSectionPrt dchgVoltDescend2 { get; set; }

        public TelletiaVoltSectionPrt dchgVoltDescend3 { get; set; }

        public string prtCurrAbs { get; set; } = string.Empty;

        /// <summary>
        /// in percent
        /// </summary>
        public string prtCurrPercent { get; set; } = string.Empty;

        public string PrtCurrSafe { get; set; } = string.Empty;

        public string prtErrCountValue { get; set; } = string.Empty;

        public string prtErrRange { get; set; } = string.Empty;

        public TelletiaWaveSectionPrt voltWaveBias1 { get; set; }

        public TelletiaWaveSectionPrt voltWaveBias2 { get; set; }

        public TelletiaWaveSectionPrt voltWaveBias3 { get; set; }

        public TelletiaWaveSectionPrt currWaveBias1 { get; set; }

        public TelletiaWaveSectionPrt currWaveBias2 { get; set; }

        public TelletiaWaveSectionPrt currWaveBias3 { get; set; }

        public ErrorCount VoltDropErrCount { get; set; }

        public ErrorCount VoltRiseErrCount { get; set; }

        public ErrorCount CurrRiseErrCount { get; set; }

        public string prtVoltAbs { get; set; } = string.Empty;

        /// <summary>
        /// in percent
        /// </summary>
        public string prtVoltPercent { get; set; } = string.Empty;

        public string prtCurrRise { get; set; } = string.Empty;

        /// <summary>
        /// in percent
        /// </summary>
        public string prtCurrRisePer { get; set; } = string.Empty;

        public string prtVoltDrop { get; set; } = string.Empty;

        public string prtVoltRise { get; set; } = string.Empty;

        public string VoltChange { get; set; } = string.Empty;

        /// <summary>
        /// This is a byte, not text like the properties around it, so an unset value is 0 rather
        /// than blank.
        /// </summary>
        public byte OpenNeedleBedWhenVoltChange { get; set; }

        public string StartCap { get; set; } = string.Empty;

        public string EndCap { get; set; } = string.Empty;

        public string VoltDip { get; set; } = string.Empty;

        public string CurrJump { get; set; } = string.Empty;

        public string CurrJumpStartCap { get; set; } = string.Empty;

        public string CurrJumpEndCap { get; set; } = string.Empty;

        public string SetVoltTime { get; set; } = string.Empty;

        public string SetVoltVoltL { get; set; } = string.Empty;

        /// <summary>
        /// These lists start empty rather than null, so callers can add to them or loop over them
        /// without a null check, unlike the numbered section slots above.
        /// </summary>
        public List<TelletiaWaveSectionPrt> ListAdjacentVoltDrop { get; set; } = new List<TelletiaWaveSectionPrt>();

        public List<SectionPrt> ListVoltRiseSpeed { get; set; } = new List<SectionPrt>();

        public List<TelletiaCurrSectionPrt> ListCurrRiseSpeed { get; set; } = new List<TelletiaCurrSectionPrt>();

        /// <summary>
        /// P2Press and T4Temp here belong to this charge block only. TelletiaRestPrt has properties
        /// with the same names, and those are stored apart from these.
        /// </summary>
        public string P2Press { get; set; } = string.Empty;

        public string T4Temp { get; set; } = string.Empty;
    }
}
