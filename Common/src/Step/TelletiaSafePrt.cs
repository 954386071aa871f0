/*
 * Holds the safety protections of one step as data for other code to fill and read; the class
 * itself has no methods. The limits are text, the second-group conditions are typed properties,
 * the N2 group conditions are a list that starts empty, and the PPM conditions are public fields.
 * The PPM fields form four resistance groups of five plus one pressure group of five, laid out the
 * same way in each group.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The safety conditions of a step: the intermediate (free) limits, the second group (V1..V10,
    /// T1..T4, P1, P2, S1, I1, the N2 group conditions) and the third group (PPM: the FT and FP
    /// conditions of the four resistance groups L, R, U, D and of the pressure).
    /// </summary>
    public class TelletiaSafePrt
    {
        /// <summary>
        /// This limit and the other text values in the class start as empty strings, not null, so a
        /// value never assigned reads as empty text.
        /// </summary>
        public string prtVoltUpperFree { get; set; } = string.Empty;

        public string prtVoltLowerFree { get; set; } = string.Empty;

        public string auxPrtVoltUpperFree { get; set; } = string.Empty;

        public string auxPrtVoltLowerFree { get; set; } = string.Empty;

        public string auxPrtTempUpperFree { get; set; } = string.Empty;

        public string auxPrtTempLowerFree { get; set; } = string.Empty;

        public string prtVoltDropValue { get; set; } = string.Empty;

        public string PrtVoltDropTime { get; set; } = string.Empty;

        /// <summary>
        /// This property and the second-group properties from I1 to S1 have no initializer, so each
        /// holds its type's default value until a caller assigns one.
        /// </summary>
        public SecondPrtAuxTempUpper SecondPrtAuxTempH { get; set; }

        public string TempChangeTime { get; set; } = string.Empty;

        /// <summary>
        /// The count is a byte, so it runs from 0 to 255, while TempChangeTime, the time it goes
        /// with, is kept as text.
        /// </summary>
        public byte TempChangeChlCount { get; set; }

        public string FreeTempRise { get; set; } = string.Empty;

        public string FreeTempDrop { get; set; } = string.Empty;

        public string FreeVoltRise { get; set; } = string.Empty;

        public string FreeVoltDrop { get; set; } = string.Empty;

        public string fireTempH { get; set; } = string.Empty;

        public string fireTempL { get; set; } = string.Empty;

        public string fireTempH2 { get; set; } = string.Empty;

        public string fireTempL2 { get; set; } = string.Empty;

        public string prtCCDCDVInterval { get; set; } = string.Empty;

        public string prtCCDCDVValue { get; set; } = string.Empty;

        public SecondGroupI1 I1 { get; set; }

        public SecondGroupV1 V1 { get; set; }

        public SecondGroupV2 V2 { get; set; }

        /// <summary>
        /// V3_1, V3_2 and V3_3 are three separate conditions of the same type, SecondGroupV3,
        /// unlike the other V entries, which each have their own type.
        /// </summary>
        public SecondGroupV3 V3_1 { get; set; }

        public SecondGroupV3 V3_2 { get; set; }

        public SecondGroupV3 V3_3 { get; set; }

        public SecondGroupV4 V4 { get; set; }

        public SecondGroupV5 V5 { get; set; }

        public SecondGroupV6 V6 { get; set; }

        public SecondGroupV7 V7 { get; set; }

        public SecondGroupV8 V8 { get; set; }

        public SecondGroupV9 V9 { get; set; }

        public SecondGroupV10 V10 { get; set; }

        public SecondGroupT1 T1 { get; set; }

        public SecondGroupT2 T2 { get; set; }

        public SecondGroupT3 T3 { get; set; }

        public SecondGroupT4 T4 { get; set; }

        public SecondGroupP1 P1 { get; set; }

        public SecondGroupP2 P2 { get; set; }

        public SecondGroupS1 S1 { get; set; }

        /// <summary>
        /// The N2 group conditions (their JumpLine is ConditionStep.jumpType.IsN2AmGoto or N2AmTheEnd).
        /// </summary>
        public List<ConditionStep> ListN2Group { get; set; } = new List<ConditionStep>();

        // The PPM conditions are fields: the decoder replaces them through ref parameters.
        public SecondGroupFT1 FTL1;
        /// <summary>
        /// In each resistance group, entries 1 and 2 use SecondGroupFT1, entry 3 uses
        /// SecondGroupFT3, and entries 4 and 5 use SecondGroupFT4. The L, R, U and D groups all
        /// repeat this layout.
        /// </summary>
        public SecondGroupFT1 FTL2;
        public SecondGroupFT3 FTL3;
        public SecondGroupFT4 FTL4;
        public SecondGroupFT4 FTL5;
        public SecondGroupFT1 FTR1;
        public SecondGroupFT1 FTR2;
        public SecondGroupFT3 FTR3;
        public SecondGroupFT4 FTR4;
        public SecondGroupFT4 FTR5;
        public SecondGroupFT1 FTU1;
        public SecondGroupFT1 FTU2;
        public SecondGroupFT3 FTU3;
        public SecondGroupFT4 FTU4;
        public SecondGroupFT4 FTU5;
        public SecondGroupFT1 FTD1;
        public SecondGroupFT1 FTD2;
        public SecondGroupFT3 FTD3;
        public SecondGroupFT4 FTD4;
        public SecondGroupFT4 FTD5;
        /// <summary>
        /// The pressure group follows the same pattern with the FP types: FP1 and FP2 share
        /// SecondGroupFP1, FP3 uses SecondGroupFP3, and FP4 and FP5 share SecondGroupFP4.
        /// </summary>
        public SecondGroupFP1 FP1;
        public SecondGroupFP1 FP2;
        public SecondGroupFP3 FP3;
        public SecondGroupFP4 FP4;
        public SecondGroupFP4 FP5;
    }
}
