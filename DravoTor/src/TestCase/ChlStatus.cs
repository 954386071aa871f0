/*
 * Holds one snapshot of a channel's state as plain settable properties. Per-cell voltage and
 * temperature readings are kept as lists of name/value pairs in AuxVol and AuxTemp. The types
 * carry no logic. Newtonsoft.Json maps them to and from JSON, using each property's C# name as its
 * key unless an attribute sets another.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace TestCase
{
    public class ChlStatus
    {
        public int equiptCode { get; set; }
        public int channelNo { get; set; }
        public int channelCode { get; set; }
        public string localIP { get; set; }
        public string pcName { get; set; }
        public string packBarCode { get; set; }
        public string systemStatus { get; set; }
        public string solutionName { get; set; }
        public string projectName { get; set; }
        public string projectNO { get; set; }
        public int stepNO { get; set; }
        public string cycleGroupNO { get; set; }
        public long cycleCount { get; set; }
        public string stepTime { get; set; }
        public string totalTime { get; set; }
        public string btsSysState { get; set; }
        public string btsRunMode { get; set; }
        public string btsControlMode { get; set; }
        public double voltage { get; set; }
        public double current { get; set; }
        public double power { get; set; }
        public double stepAH { get; set; }
        public double totalAH { get; set; }
        public double stepKWH { get; set; }
        public double totalKWH { get; set; }
        public double totalChargeAH { get; set; }
        public double totalDisChargeAH { get; set; }
        public double totalChargeKWH { get; set; }
        public double totalDisChargeKWH { get; set; }
        public double voltageSetting { get; set; }
        public double currentSetting { get; set; }
        public double maxSingleVoltage { get; set; }
        public double minSingleVoltage { get; set; }
        public double maxSingleTemperature { get; set; }
        public double minSingleTemperature { get; set; }
        /// <summary>
        /// transmitTime is a DateTime, while UploadTime below is kept as text, so the two need
        /// different parsing and formatting.
        /// </summary>
        public DateTime transmitTime { get; set; }

        /// <summary>
        /// The attribute fixes the JSON key to the property's own name. With no initializer, the
        /// list stays null when the key is absent.
        /// </summary>
        [JsonProperty("singleVoltage")]
        public List<AuxVol> singleVoltage { get; set; }

        [JsonProperty("singleTemperature")]
        public List<AuxTemp> singleTemperature { get; set; }

        public string TempDiff { get; set; }
        public string StepName { get; set; }
        public string DevIP { get; set; }
        public string UploadTime { get; set; }
    }

    /// <summary>
    /// AuxVol and AuxTemp have the same shape. Their value is a string, so each reading must be
    /// parsed before any arithmetic.
    /// </summary>
    public class AuxVol
    {
        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("value")]
        public string value { get; set; }
    }

    public class AuxTemp
    {
        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("value")]
        public string value { get; set; }

    }

}
