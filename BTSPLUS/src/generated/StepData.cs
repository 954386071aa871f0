// Generated from StepData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class StepData {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketStepData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStepData, global::BTSPLUS.TPacketStepData.Builder> internal__static_BTSPLUS_TPacketStepData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TStepInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStepInfo, global::BTSPLUS.TStepInfo.Builder> internal__static_BTSPLUS_TStepInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepSet, global::BTSPLUS.TProtoStepSet.Builder> internal__static_BTSPLUS_TProtoStepSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPulseSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPulseSet, global::BTSPLUS.TProtoPulseSet.Builder> internal__static_BTSPLUS_TProtoPulseSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPulseCont__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPulseCont, global::BTSPLUS.TProtoPulseCont.Builder> internal__static_BTSPLUS_TProtoPulseCont__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoTempFollow__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempFollow, global::BTSPLUS.TProtoTempFollow.Builder> internal__static_BTSPLUS_TProtoTempFollow__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSimSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSimSet, global::BTSPLUS.TProtoSimSet.Builder> internal__static_BTSPLUS_TProtoSimSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExpressionLimit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExpressionLimit, global::BTSPLUS.TProtoExpressionLimit.Builder> internal__static_BTSPLUS_TProtoExpressionLimit__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoCtrlStepPara__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlStepPara, global::BTSPLUS.TProtoCtrlStepPara.Builder> internal__static_BTSPLUS_TProtoCtrlStepPara__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlData, global::BTSPLUS.TProtoExtDevCtrlData.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo, global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlDataCustomPackInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo, global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlDataCustomPackInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo, global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo, global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.Builder> internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoWaterCooler__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoWaterCooler, global::BTSPLUS.TProtoWaterCooler.Builder> internal__static_BTSPLUS_TProtoWaterCooler__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoFollowParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFollowParam, global::BTSPLUS.TProtoFollowParam.Builder> internal__static_BTSPLUS_TProtoFollowParam__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoFollowParamItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFollowParamItem, global::BTSPLUS.TProtoFollowParamItem.Builder> internal__static_BTSPLUS_TProtoFollowParamItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoBmsLimit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBmsLimit, global::BTSPLUS.TProtoBmsLimit.Builder> internal__static_BTSPLUS_TProtoBmsLimit__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoBusCommTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBusCommTime, global::BTSPLUS.TProtoBusCommTime.Builder> internal__static_BTSPLUS_TProtoBusCommTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSignalLimit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSignalLimit, global::BTSPLUS.TProtoSignalLimit.Builder> internal__static_BTSPLUS_TProtoSignalLimit__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepMinDuration__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepMinDuration, global::BTSPLUS.TProtoStepMinDuration.Builder> internal__static_BTSPLUS_TProtoStepMinDuration__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepCutoff__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepCutoff, global::BTSPLUS.TProtoStepCutoff.Builder> internal__static_BTSPLUS_TProtoStepCutoff__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAbsEndTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAbsEndTime, global::BTSPLUS.TProtoAbsEndTime.Builder> internal__static_BTSPLUS_TProtoAbsEndTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoDTVdtSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDTVdtSetting, global::BTSPLUS.TProtoDTVdtSetting.Builder> internal__static_BTSPLUS_TProtoDTVdtSetting__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepRecord__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepRecord, global::BTSPLUS.TProtoStepRecord.Builder> internal__static_BTSPLUS_TProtoStepRecord__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSegRecord__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSegRecord, global::BTSPLUS.TProtoSegRecord.Builder> internal__static_BTSPLUS_TProtoSegRecord__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepDbcCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepDbcCondition, global::BTSPLUS.TProtoStepDbcCondition.Builder> internal__static_BTSPLUS_TProtoStepDbcCondition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepSmbusCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepSmbusCondition, global::BTSPLUS.TProtoStepSmbusCondition.Builder> internal__static_BTSPLUS_TProtoStepSmbusCondition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepProtect__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepProtect, global::BTSPLUS.TProtoStepProtect.Builder> internal__static_BTSPLUS_TProtoStepProtect__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSpeedSetting__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSpeedSetting, global::BTSPLUS.TProtoSpeedSetting.Builder> internal__static_BTSPLUS_TProtoSpeedSetting__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_CurrErrCount__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.CurrErrCount, global::BTSPLUS.CurrErrCount.Builder> internal__static_BTSPLUS_CurrErrCount__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoBiasDeviate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBiasDeviate, global::BTSPLUS.TProtoBiasDeviate.Builder> internal__static_BTSPLUS_TProtoBiasDeviate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoBiasDeviateCond__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBiasDeviateCond, global::BTSPLUS.TProtoBiasDeviateCond.Builder> internal__static_BTSPLUS_TProtoBiasDeviateCond__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAddVolt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAddVolt, global::BTSPLUS.TProtoAddVolt.Builder> internal__static_BTSPLUS_TProtoAddVolt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoGlobalPowUpLow__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoGlobalPowUpLow, global::BTSPLUS.TProtoGlobalPowUpLow.Builder> internal__static_BTSPLUS_TProtoGlobalPowUpLow__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoCapEngBaseValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCapEngBaseValue, global::BTSPLUS.TProtoCapEngBaseValue.Builder> internal__static_BTSPLUS_TProtoCapEngBaseValue__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoMultTemp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMultTemp, global::BTSPLUS.TProtoMultTemp.Builder> internal__static_BTSPLUS_TProtoMultTemp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoIntervalVolDeviate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoIntervalVolDeviate, global::BTSPLUS.TProtoIntervalVolDeviate.Builder> internal__static_BTSPLUS_TProtoIntervalVolDeviate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPrtVoltDrop__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPrtVoltDrop, global::BTSPLUS.TProtoPrtVoltDrop.Builder> internal__static_BTSPLUS_TProtoPrtVoltDrop__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSecTempUnion__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSecTempUnion, global::BTSPLUS.TProtoSecTempUnion.Builder> internal__static_BTSPLUS_TProtoSecTempUnion__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoFreeCurr__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFreeCurr, global::BTSPLUS.TProtoFreeCurr.Builder> internal__static_BTSPLUS_TProtoFreeCurr__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoLoopResi__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLoopResi, global::BTSPLUS.TProtoLoopResi.Builder> internal__static_BTSPLUS_TProtoLoopResi__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoLoopResiCurrSection__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLoopResiCurrSection, global::BTSPLUS.TProtoLoopResiCurrSection.Builder> internal__static_BTSPLUS_TProtoLoopResiCurrSection__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoTempResumAuto__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempResumAuto, global::BTSPLUS.TProtoTempResumAuto.Builder> internal__static_BTSPLUS_TProtoTempResumAuto__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoN2User__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2User, global::BTSPLUS.TProtoN2User.Builder> internal__static_BTSPLUS_TProtoN2User__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoN2Cond__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2Cond, global::BTSPLUS.TProtoN2Cond.Builder> internal__static_BTSPLUS_TProtoN2Cond__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoN2BiasCond__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2BiasCond, global::BTSPLUS.TProtoN2BiasCond.Builder> internal__static_BTSPLUS_TProtoN2BiasCond__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoN2ChangeCond__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2ChangeCond, global::BTSPLUS.TProtoN2ChangeCond.Builder> internal__static_BTSPLUS_TProtoN2ChangeCond__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoN2DiffCond__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2DiffCond, global::BTSPLUS.TProtoN2DiffCond.Builder> internal__static_BTSPLUS_TProtoN2DiffCond__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPPMUser__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPPMUser, global::BTSPLUS.TProtoPPMUser.Builder> internal__static_BTSPLUS_TProtoPPMUser__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPPMCond__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPPMCond, global::BTSPLUS.TProtoPPMCond.Builder> internal__static_BTSPLUS_TProtoPPMCond__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPPMRange__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPPMRange, global::BTSPLUS.TProtoPPMRange.Builder> internal__static_BTSPLUS_TProtoPPMRange__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoDtdt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDtdt, global::BTSPLUS.TProtoDtdt.Builder> internal__static_BTSPLUS_TProtoDtdt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoRateValueOnTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoRateValueOnTime, global::BTSPLUS.TProtoRateValueOnTime.Builder> internal__static_BTSPLUS_TProtoRateValueOnTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoVBBT__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVBBT, global::BTSPLUS.TProtoVBBT.Builder> internal__static_BTSPLUS_TProtoVBBT__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoTailBattery__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTailBattery, global::BTSPLUS.TProtoTailBattery.Builder> internal__static_BTSPLUS_TProtoTailBattery__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoVoltOnTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltOnTime, global::BTSPLUS.TProtoVoltOnTime.Builder> internal__static_BTSPLUS_TProtoVoltOnTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoVoltRiseSpeed__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltRiseSpeed, global::BTSPLUS.TProtoVoltRiseSpeed.Builder> internal__static_BTSPLUS_TProtoVoltRiseSpeed__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoVoltIntervalDeviation__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltIntervalDeviation, global::BTSPLUS.TProtoVoltIntervalDeviation.Builder> internal__static_BTSPLUS_TProtoVoltIntervalDeviation__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoChgDchgStartVoltRate, global::BTSPLUS.TProtoChgDchgStartVoltRate.Builder> internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoCycleCap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCycleCap, global::BTSPLUS.TProtoCycleCap.Builder> internal__static_BTSPLUS_TProtoCycleCap__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static StepData() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5TdGVwRGF0YS5wcm90bxIHQlRTUExVUxoeZ29vZ2xlL3Byb3RvYnVmL3dy",
            "YXBwZXJzLnByb3RvGg5TdGVwSW5mby5wcm90byL+AwoPVFBhY2tldFN0ZXBE",
            "YXRhEi4KCFN0ZXBJbmZvGAEgAygLMhIuQlRTUExVUy5UU3RlcEluZm9SCFN0",
            "ZXBJbmZvEj0KDEdsb2JhbFJlY29yZBgCIAEoCzIZLkJUU1BMVVMuVFByb3Rv",
            "U3RlcFJlY29yZFIMR2xvYmFsUmVjb3JkEkAKDUdsb2JhbFByb3RlY3QYAyAB",
            "KAsyGi5CVFNQTFVTLlRQcm90b1N0ZXBQcm90ZWN0Ug1HbG9iYWxQcm90ZWN0",
            "EkIKC0dsb2JhbFBhcmFtGAQgASgLMiAuQlRTUExVUy5UUHJvdG9TdGVwR2xv",
            "YmFsUHJvdGVjdFILR2xvYmFsUGFyYW0SGgoIUmF0ZU1vZGUYBSABKA1SCFJh",
            "dGVNb2RlEjYKB011bHRDYXAYBiABKAsyHC5nb29nbGUucHJvdG9idWYuRG91",
            "YmxlVmFsdWVSB011bHRDYXASPAoKTm9taW5hbENhcBgHIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5Eb3VibGVWYWx1ZVIKTm9taW5hbENhcBIgCgtTdGFydFN0",
            "ZXBJRBgIIAEoDVILU3RhcnRTdGVwSUQSIgoMQ3ljbGVTdGFydE5vGAkgASgJ",
            "UgxDeWNsZVN0YXJ0Tm8SHgoKQ3ljbGVFbmRObxgKIAEoCVIKQ3ljbGVFbmRO",
            "byLdBAoJVFN0ZXBJbmZvEhYKBlN0ZXBJRBgBIAEoDVIGU3RlcElEEhoKCFN0",
            "ZXBUeXBlGAIgASgNUghTdGVwVHlwZRIwCgdTdGVwU2V0GAMgASgLMhYuQlRT",
            "UExVUy5UUHJvdG9TdGVwU2V0UgdTdGVwU2V0EjMKB1N0ZXBDdXQYBCABKAsy",
            "GS5CVFNQTFVTLlRQcm90b1N0ZXBDdXRvZmZSB1N0ZXBDdXQSOQoKU3RlcFJl",
            "Y29yZBgFIAEoCzIZLkJUU1BMVVMuVFByb3RvU3RlcFJlY29yZFIKU3RlcFJl",
            "Y29yZBI8CgtTdGVwUHJvdGVjdBgGIAEoCzIaLkJUU1BMVVMuVFByb3RvU3Rl",
            "cFByb3RlY3RSC1N0ZXBQcm90ZWN0EkIKDVN0ZXBDb25kaXRpb24YByADKAsy",
            "HC5CVFNQTFVTLlRQcm90b1N0ZXBDb25kaXRpb25SDVN0ZXBDb25kaXRpb24S",
            "SwoQU3RlcERiY0NvbmRpdGlvbhgIIAMoCzIfLkJUU1BMVVMuVFByb3RvU3Rl",
            "cERiY0NvbmRpdGlvblIQU3RlcERiY0NvbmRpdGlvbhJRChJTdGVwU21idXND",
            "b25kaXRpb24YCSADKAsyIS5CVFNQTFVTLlRQcm90b1N0ZXBTbWJ1c0NvbmRp",
            "dGlvblISU3RlcFNtYnVzQ29uZGl0aW9uEjIKB1N1YlN0ZXAYCiABKAsyGC5C",
            "VFNQTFVTLlRQYWNrZXRTdGVwRGF0YVIHU3ViU3RlcBIkCg1TdWJTdGVwUmVt",
            "YXJrGAsgASgJUg1TdWJTdGVwUmVtYXJrIqQNCg1UUHJvdG9TdGVwU2V0EjUK",
            "B0N1cnJlbnQYASABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIH",
            "Q3VycmVudBIxCgVDUmF0ZRgCIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9h",
            "dFZhbHVlUgVDUmF0ZRI1CgdWb2x0YWdlGAMgASgLMhsuZ29vZ2xlLnByb3Rv",
            "YnVmLkZsb2F0VmFsdWVSB1ZvbHRhZ2USMQoFUG93ZXIYBCABKAsyGy5nb29n",
            "bGUucHJvdG9idWYuRmxvYXRWYWx1ZVIFUG93ZXISOwoKUmVzaXN0YW5jZRgF",
            "IAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgpSZXNpc3RhbmNl",
            "EjcKCEN1clJhbmdlGAYgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFs",
            "dWVSCEN1clJhbmdlEjcKCFByZXNzdXJlGAcgASgLMhsuZ29vZ2xlLnByb3Rv",
            "YnVmLkZsb2F0VmFsdWVSCFByZXNzdXJlEiIKDEN5Y2xlU3RhcnRObxgIIAEo",
            "DVIMQ3ljbGVTdGFydE5vEiIKDEN5Y2xlTG9vcENudBgJIAEoDVIMQ3ljbGVM",
            "b29wQ250Eh4KCkplbXBTdGVwTm8YCiABKA1SCkplbXBTdGVwTm8SMwoGQXV4",
            "Vm9sGAsgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSBkF1eFZv",
            "bBItCgVQdWxzZRgMIAEoCzIXLkJUU1BMVVMuVFByb3RvUHVsc2VTZXRSBVB1",
            "bHNlEjkKClRlbXBGb2xsb3cYDSADKAsyGS5CVFNQTFVTLlRQcm90b1RlbXBG",
            "b2xsb3dSClRlbXBGb2xsb3cSJwoDU2ltGA4gASgLMhUuQlRTUExVUy5UUHJv",
            "dG9TaW1TZXRSA1NpbRJECg1Wb2xFeHBDZHRDb2RlGA8gASgLMh4uQlRTUExV",
            "Uy5UUHJvdG9FeHByZXNzaW9uTGltaXRSDVZvbEV4cENkdENvZGUSRAoNQ3Vy",
            "RXhwQ2R0Q29kZRgQIAEoCzIeLkJUU1BMVVMuVFByb3RvRXhwcmVzc2lvbkxp",
            "bWl0Ug1DdXJFeHBDZHRDb2RlEkQKDVBvd0V4cENkdENvZGUYESABKAsyHi5C",
            "VFNQTFVTLlRQcm90b0V4cHJlc3Npb25MaW1pdFINUG93RXhwQ2R0Q29kZRI3",
            "CghDdHJsUGFyYRgSIAEoCzIbLkJUU1BMVVMuVFByb3RvQ3RybFN0ZXBQYXJh",
            "UghDdHJsUGFyYRI+CgxJc1NwbGl0Q0NDVkMYEyABKAsyGi5nb29nbGUucHJv",
            "dG9idWYuQm9vbFZhbHVlUgxJc1NwbGl0Q0NDVkMSUwoWUHJlc2V0UmVzZXJ2",
            "ZVRpbWVQYXVzZRgUIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVl",
            "UhZQcmVzZXRSZXNlcnZlVGltZVBhdXNlEkwKElN3aXRjaEF1eEVsZWN0cm9k",
            "ZRgVIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVISU3dpdGNo",
            "QXV4RWxlY3Ryb2RlEjwKC1dhdGVyQ29vbGVyGBYgASgLMhouQlRTUExVUy5U",
            "UHJvdG9XYXRlckNvb2xlclILV2F0ZXJDb29sZXISPAoLRW52aXJvbm1lbnQY",
            "FyABKAsyGi5CVFNQTFVTLlRQcm90b0Vudmlyb25tZW50UgtFbnZpcm9ubWVu",
            "dBI8CgtGb2xsb3dQYXJhbRgYIAEoCzIaLkJUU1BMVVMuVFByb3RvRm9sbG93",
            "UGFyYW1SC0ZvbGxvd1BhcmFtEjMKCEJtc0xpbWl0GBkgAygLMhcuQlRTUExV",
            "Uy5UUHJvdG9CbXNMaW1pdFIIQm1zTGltaXQSPQoLQ2hhbmdlQ1ZQcmUYGiAB",
            "KAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVILQ2hhbmdlQ1ZQcmUS",
            "PAoLQnVzQ29tbVRpbWUYGyADKAsyGi5CVFNQTFVTLlRQcm90b0J1c0NvbW1U",
            "aW1lUgtCdXNDb21tVGltZRI8CgtTaWduYWxMaW1pdBgcIAMoCzIaLkJUU1BM",
            "VVMuVFByb3RvU2lnbmFsTGltaXRSC1NpZ25hbExpbWl0EkgKD1N0ZXBNaW5E",
            "dXJhdGlvbhgdIAEoCzIeLkJUU1BMVVMuVFByb3RvU3RlcE1pbkR1cmF0aW9u",
            "Ug9TdGVwTWluRHVyYXRpb24ijAEKDlRQcm90b1B1bHNlU2V0EiQKDVB1bHNl",
            "Q3ljbGVOdW0YASABKA1SDVB1bHNlQ3ljbGVOdW0SHAoJUHVsc2VUeXBlGAIg",
            "ASgNUglQdWxzZVR5cGUSNgoJUHVsc2VDb250GAMgAygLMhguQlRTUExVUy5U",
            "UHJvdG9QdWxzZUNvbnRSCVB1bHNlQ29udCKLAQoPVFByb3RvUHVsc2VDb250",
            "Eh4KClB1bHNlVmFsdWUYASABKAJSClB1bHNlVmFsdWUSHAoJUHVsc2VUaW1l",
            "GAIgASgNUglQdWxzZVRpbWUSGgoIRW5kVmFsdWUYAyABKAJSCEVuZFZhbHVl",
            "Eh4KClNsb3BlVmFsdWUYBCABKAJSClNsb3BlVmFsdWUi0gEKEFRQcm90b1Rl",
            "bXBGb2xsb3cSFAoFVGVtcEwYASABKAJSBVRlbXBMEhQKBVRlbXBIGAIgASgC",
            "UgVUZW1wSBIiCgxJbnRlcnZhbFR5cGUYAyABKA1SDEludGVydmFsVHlwZRIU",
            "CgVWYWx1ZRgEIAEoAlIFVmFsdWUSFAoFQXV4SUQYBSABKA1SBUF1eElEEhQK",
            "BURldklEGAYgASgNUgVEZXZJRBIWCgZVbml0SUQYByABKA1SBlVuaXRJRBIU",
            "CgVDaGxJRBgIIAEoDVIFQ2hsSUQiXAoMVFByb3RvU2ltU2V0EhgKB1NpbUd1",
            "aWQYASABKAxSB1NpbUd1aWQSGAoHU2ltTW9kZRgCIAEoDVIHU2ltTW9kZRIY",
            "CgdTaW1NdWx0GAMgASgCUgdTaW1NdWx0InMKFVRQcm90b0V4cHJlc3Npb25M",
            "aW1pdBIgCgtFeHBDb2RlTmFtZRgBIAEoCVILRXhwQ29kZU5hbWUSGAoHRXhw",
            "Q29kZRgCIAEoCVIHRXhwQ29kZRIeCgpFeHBDb2RlQnVmGAMgASgMUgpFeHBD",
            "b2RlQnVmIvMGChJUUHJvdG9DdHJsU3RlcFBhcmESGgoIQ3RybFR5cGUYASAB",
            "KA1SCEN0cmxUeXBlEhoKCFN5bmNUaW1lGAIgASgNUghTeW5jVGltZRIeCgpW",
            "YWNjdXVtVmFyGAMgASgCUgpWYWNjdXVtVmFyEiIKDFZhY3V1bU1ldGhvZBgE",
            "IAEoDVIMVmFjdXVtTWV0aG9kEh4KClZhY3V1bVR5cGUYBSABKA1SClZhY3V1",
            "bVR5cGUSJAoNVmFsdmVPcGVuVGltZRgGIAEoDVINVmFsdmVPcGVuVGltZRIm",
            "Cg5WYWx2ZUNsb3NlVGltZRgHIAEoDVIOVmFsdmVDbG9zZVRpbWUSGAoHTGVh",
            "a1ZhchgIIAEoAlIHTGVha1ZhchIaCghQcmVzc1ZhchgJIAEoAlIIUHJlc3NW",
            "YXISGAoHVGVtcFZhchgKIAEoAlIHVGVtcFZhchIkCg1Nb2RlT3BlbkNsb3Nl",
            "GAsgASgNUg1Nb2RlT3BlbkNsb3NlEiAKC1BvbGFyU3RhdHVzGAwgASgNUgtQ",
            "b2xhclN0YXR1cxIgCgtIdW1pZGl0eVZhchgNIAEoAlILSHVtaWRpdHlWYXIS",
            "HAoJVGhpY2tuZXNzGA4gASgNUglUaGlja25lc3MSEgoERmxvdxgPIAEoAlIE",
            "RmxvdxIQCgNWb2MYECABKAJSA1ZvYxIYCgdPY3ZNb2RlGBEgASgNUgdPY3ZN",
            "b2RlEigKD09jdk1heFRlc3RDb3VudBgSIAEoDVIPT2N2TWF4VGVzdENvdW50",
            "Ei4KElByZXNzdXJlU2Vuc29yQ3RybBgTIAEoDVISUHJlc3N1cmVTZW5zb3JD",
            "dHJsEjIKFFZhY3V1bU4yVHJpZ2dlclZhbHVlGBQgASgNUhRWYWN1dW1OMlRy",
            "aWdnZXJWYWx1ZRI8CgtFbnZpcm9ubWVudBgVIAEoCzIaLkJUU1BMVVMuVFBy",
            "b3RvRW52aXJvbm1lbnRSC0Vudmlyb25tZW50EkUKDkV4dERldkN0cmxEYXRh",
            "GBYgASgLMh0uQlRTUExVUy5UUHJvdG9FeHREZXZDdHJsRGF0YVIORXh0RGV2",
            "Q3RybERhdGESSAoPRXh0RGV2Q3RybEJsb2NrGBcgASgLMh4uQlRTUExVUy5U",
            "UHJvdG9FeHREZXZDdHJsQmxvY2tSD0V4dERldkN0cmxCbG9jayKIAQoUVFBy",
            "b3RvRXh0RGV2Q3RybERhdGESGAoHVmVyc2lvbhgBIAEoDVIHVmVyc2lvbhIQ",
            "CgNDaGwYAiABKA1SA0NobBJECglMZXZlbEluZm8YAyADKAsyJi5CVFNQTFVT",
            "LlRQcm90b0V4dERldkN0cmxEYXRhTGV2ZWxJbmZvUglMZXZlbEluZm8iggIK",
            "HVRQcm90b0V4dERldkN0cmxEYXRhTGV2ZWxJbmZvEhAKA1BsYxgBIAEoDVID",
            "UGxjEhQKBUxldmVsGAIgASgNUgVMZXZlbBIcCglQcm90b1R5cGUYAyABKA1S",
            "CVByb3RvVHlwZRJLCgpDdXN0b21QYWNrGAQgAygLMisuQlRTUExVUy5UUHJv",
            "dG9FeHREZXZDdHJsRGF0YUN1c3RvbVBhY2tJbmZvUgpDdXN0b21QYWNrEk4K",
            "C1NwZWNpYWxQYWNrGAUgAygLMiwuQlRTUExVUy5UUHJvdG9FeHREZXZDdHJs",
            "RGF0YVNwZWNpYWxQYWNrSW5mb1ILU3BlY2lhbFBhY2si+gEKIlRQcm90b0V4",
            "dERldkN0cmxEYXRhQ3VzdG9tUGFja0luZm8SHgoKUmVxdWVzdEJ1ZhgBIAEo",
            "DFIKUmVxdWVzdEJ1ZhIYCgdSZXNwTGVuGAIgASgNUgdSZXNwTGVuEiAKC1Jl",
            "c3BIZWFkQnVmGAMgASgMUgtSZXNwSGVhZEJ1ZhIgCgtSZXNwVGFpbEJ1ZhgE",
            "IAEoDFILUmVzcFRhaWxCdWYSFAoFR3JvdXAYBSADKA1SBUdyb3VwEkAKB0J0",
            "c1VzZWQYBiABKAsyJi5CVFNQTFVTLlRQcm90b0FkYXB0ZXJDdHJsQ3V0b21C",
            "dHNJbmZvUgdCdHNVc2VkIusBCiNUUHJvdG9FeHREZXZDdHJsRGF0YVNwZWNp",
            "YWxQYWNrSW5mbxIYCgdGdW5UeXBlGAEgASgNUgdGdW5UeXBlEhgKB1JlZ0Fk",
            "ZHIYAiABKA1SB1JlZ0FkZHISHgoKUmVnQml0QWRkchgDIAEoDVIKUmVnQml0",
            "QWRkchIYCgdEYXRhQnVmGAQgAygNUgdEYXRhQnVmEhQKBUdyb3VwGAUgAygN",
            "UgVHcm91cBJACgdCdHNVc2VkGAYgASgLMiYuQlRTUExVUy5UUHJvdG9BZGFw",
            "dGVyQ3RybEN1dG9tQnRzSW5mb1IHQnRzVXNlZCKBAQodVFByb3RvQWRhcHRl",
            "ckN0cmxDdXRvbUJ0c0luZm8SEgoETmFtZRgBIAEoCVIETmFtZRIoCg9EYXRh",
            "Q29udGVudFR5cGUYAiABKA1SD0RhdGFDb250ZW50VHlwZRIiCgxTdHJJbnB1",
            "dFR5cGUYAyABKA1SDFN0cklucHV0VHlwZSI7ChFUUHJvdG9XYXRlckNvb2xl",
            "chISCgRUZW1wGAEgASgCUgRUZW1wEhIKBEZsb3cYAiABKAJSBEZsb3cilQIK",
            "EVRQcm90b0ZvbGxvd1BhcmFtEh4KCkZvbGxvd1R5cGUYASABKA1SCkZvbGxv",
            "d1R5cGUSHgoKU2lnbmFsVHlwZRgCIAEoDVIKU2lnbmFsVHlwZRI+CgpDdXJy",
            "Rm9sbG93GAMgASgLMh4uQlRTUExVUy5UUHJvdG9Gb2xsb3dQYXJhbUl0ZW1S",
            "CkN1cnJGb2xsb3cSQAoLUG93ZXJGb2xsb3cYBCABKAsyHi5CVFNQTFVTLlRQ",
            "cm90b0ZvbGxvd1BhcmFtSXRlbVILUG93ZXJGb2xsb3cSPgoKVm9sdEZvbGxv",
            "dxgFIAEoCzIeLkJUU1BMVVMuVFByb3RvRm9sbG93UGFyYW1JdGVtUgpWb2x0",
            "Rm9sbG93IsADChVUUHJvdG9Gb2xsb3dQYXJhbUl0ZW0SIAoLREJDR2xvYmFs",
            "SUQYASABKA1SC0RCQ0dsb2JhbElEEjcKCE1heFZhbHVlGAIgASgLMhsuZ29v",
            "Z2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSCE1heFZhbHVlEjcKCE1pblZhbHVl",
            "GAMgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSCE1pblZhbHVl",
            "Ej0KC0N1dG9mZlZhbHVlGAQgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0",
            "VmFsdWVSC0N1dG9mZlZhbHVlEjkKCURpZmZWYWx1ZRgFIAEoCzIbLmdvb2ds",
            "ZS5wcm90b2J1Zi5GbG9hdFZhbHVlUglEaWZmVmFsdWUSGAoHTXNnVW5pdBgG",
            "IAEoDVIHTXNnVW5pdBIeCgpTaWduYWxOYW1lGAcgASgJUgpTaWduYWxOYW1l",
            "Eh4KClNpZ25hbFVuaXQYCCABKAlSClNpZ25hbFVuaXQSPwoMSW5pdGlhbFZh",
            "bHVlGAkgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSDEluaXRp",
            "YWxWYWx1ZSLgAQoOVFByb3RvQm1zTGltaXQSHAoJTGltaXRUeXBlGAEgASgN",
            "UglMaW1pdFR5cGUSIAoLREJDR2xvYmFsSUQYAiABKA1SC0RCQ0dsb2JhbElE",
            "EhgKB01zZ1VuaXQYAyABKA1SB01zZ1VuaXQSFAoFSXNBYnMYBCABKA1SBUlz",
            "QWJzEh4KCkNvbXBhcmlzb24YBSABKA1SCkNvbXBhcmlzb24SHgoKU2lnbmFs",
            "TmFtZRgGIAEoCVIKU2lnbmFsTmFtZRIeCgpTaWduYWxVbml0GAcgASgJUgpT",
            "aWduYWxVbml0Ip0BChFUUHJvdG9CdXNDb21tVGltZRIeCgpCdXNlc0luZGV4",
            "GAEgASgNUgpCdXNlc0luZGV4EiQKDVNpbmdsZVRpbWVPdXQYAiABKA1SDVNp",
            "bmdsZVRpbWVPdXQSHgoKVGltZU91dE51bRgDIAEoDVIKVGltZU91dE51bRIi",
            "CgxSczQ4NVJlYWROdW0YBCABKA1SDFJzNDg1UmVhZE51bSLhAQoRVFByb3Rv",
            "U2lnbmFsTGltaXQSHAoJTGltaXRUeXBlGAEgASgNUglMaW1pdFR5cGUSHAoJ",
            "TGltaXRNb2RlGAIgASgNUglMaW1pdE1vZGUSIAoLREJDR2xvYmFsSUQYAyAB",
            "KA1SC0RCQ0dsb2JhbElEEhgKB01zZ1VuaXQYBCABKA1SB01zZ1VuaXQSFAoF",
            "SXNBYnMYBSABKA1SBUlzQWJzEh4KClNpZ25hbE5hbWUYBiABKAlSClNpZ25h",
            "bE5hbWUSHgoKU2lnbmFsVW5pdBgHIAEoCVIKU2lnbmFsVW5pdCIrChVUUHJv",
            "dG9TdGVwTWluRHVyYXRpb24SEgoEVGltZRgBIAEoDVIEVGltZSKsBwoQVFBy",
            "b3RvU3RlcEN1dG9mZhI1CgdDdXJyZW50GAEgASgLMhsuZ29vZ2xlLnByb3Rv",
            "YnVmLkZsb2F0VmFsdWVSB0N1cnJlbnQSPQoLQ3V0b2ZmQ1JhdGUYAiABKAsy",
            "Gy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVILQ3V0b2ZmQ1JhdGUSNQoH",
            "Vm9sdGFnZRgDIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgdW",
            "b2x0YWdlEjAKBFRpbWUYBCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDY0",
            "VmFsdWVSBFRpbWUSOAoIQ2FwYWNpdHkYBSABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuRG91YmxlVmFsdWVSCENhcGFjaXR5EjQKBkVuZXJneRgGIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5Eb3VibGVWYWx1ZVIGRW5lcmd5EjcKCERldGFsVm9s",
            "GAcgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSCERldGFsVm9s",
            "EkEKDVB1bHNlVm9sTG93ZXIYCCABKAsyGy5nb29nbGUucHJvdG9idWYuRmxv",
            "YXRWYWx1ZVINUHVsc2VWb2xMb3dlchImCg5IYXNWb2xCZWZTdGFydBgJIAEo",
            "CFIOSGFzVm9sQmVmU3RhcnQSPwoMQXV4VGVtcFVwcGVyGAogASgLMhsuZ29v",
            "Z2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSDEF1eFRlbXBVcHBlchI/CgxBdXhU",
            "ZW1wTG93ZXIYCyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIM",
            "QXV4VGVtcExvd2VyEj0KC0F1eFZvbFVwcGVyGAwgASgLMhsuZ29vZ2xlLnBy",
            "b3RvYnVmLkZsb2F0VmFsdWVSC0F1eFZvbFVwcGVyEj0KC0F1eFZvbExvd2Vy",
            "GA0gASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSC0F1eFZvbExv",
            "d2VyEjkKCVNPQ0N1dE9mZhgOIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9h",
            "dFZhbHVlUglTT0NDdXRPZmYSOQoKQWJzRW5kVGltZRgPIAEoCzIZLkJUU1BM",
            "VVMuVFByb3RvQWJzRW5kVGltZVIKQWJzRW5kVGltZRIvCgREVmR0GBAgASgL",
            "MhsuQlRTUExVUy5UUHJvdG9EVFZkdFNldHRpbmdSBERWZHQiaAoQVFByb3Rv",
            "QWJzRW5kVGltZRISCgRIb3VyGAEgASgNUgRIb3VyEhgKB01pbnV0ZXMYAiAB",
            "KA1SB01pbnV0ZXMSEAoDU2VjGAMgASgNUgNTZWMSFAoFRFRpbWUYBCABKA1S",
            "BURUaW1lIkIKElRQcm90b0RUVmR0U2V0dGluZxIUCgVUaGVEVhgBIAEoAlIF",
            "VGhlRFYSFgoGVGltZWR0GAIgASgNUgZUaW1lZHQi+AYKEFRQcm90b1N0ZXBS",
            "ZWNvcmQSOAoISW50ZXJ2YWwYASABKAsyHC5nb29nbGUucHJvdG9idWYuVUlu",
            "dDMyVmFsdWVSCEludGVydmFsEjcKCERldGFsQ3VyGAIgASgLMhsuZ29vZ2xl",
            "LnByb3RvYnVmLkZsb2F0VmFsdWVSCERldGFsQ3VyEjcKCERldGFsVm9sGAMg",
            "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSCERldGFsVm9sEhgK",
            "B1BsYXRWb2wYBCADKAJSB1BsYXRWb2wSMwoGQXV4Vm9sGAUgASgLMhsuZ29v",
            "Z2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSBkF1eFZvbBI1CgdBdXhUZW1wGAYg",
            "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSB0F1eFRlbXASOAoI",
            "U3RvcFRpbWUYByABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVS",
            "CFN0b3BUaW1lEj4KC1Byb3RlY3RUaW1lGAggASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUgtQcm90ZWN0VGltZRI6CglQYXVzZVRpbWUYCSAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCVBhdXNlVGltZRI8",
            "CgpGaW5pc2hUaW1lGAogASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUgpGaW5pc2hUaW1lEkAKDFN0b3BJbnRlcnZhbBgLIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIMU3RvcEludGVydmFsEkYKD1Byb3Rl",
            "Y3RJbnRlcnZhbBgMIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVIPUHJvdGVjdEludGVydmFsEkIKDVBhdXNlSW50ZXJ2YWwYDSABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDVBhdXNlSW50ZXJ2YWwSRAoO",
            "RmluaXNoSW50ZXJ2YWwYDiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSDkZpbmlzaEludGVydmFsEioKA1NlZxgPIAMoCzIYLkJUU1BMVVMu",
            "VFByb3RvU2VnUmVjb3JkUgNTZWcimQQKD1RQcm90b1NlZ1JlY29yZBI6CglU",
            "aW1lVXBwZXIYASABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVS",
            "CVRpbWVVcHBlchI6CglUaW1lTG93ZXIYAiABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuVUludDMyVmFsdWVSCVRpbWVMb3dlchI3CghWb2xVcHBlchgDIAEoCzIb",
            "Lmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUghWb2xVcHBlchI3CghWb2xM",
            "b3dlchgEIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUghWb2xM",
            "b3dlchI3CghDdXJVcHBlchgFIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9h",
            "dFZhbHVlUghDdXJVcHBlchI3CghDdXJMb3dlchgGIAEoCzIbLmdvb2dsZS5w",
            "cm90b2J1Zi5GbG9hdFZhbHVlUghDdXJMb3dlchI4CghJbnRlcnZhbBgHIAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIISW50ZXJ2YWwSNwoI",
            "RGV0YWxWb2wYCCABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVII",
            "RGV0YWxWb2wSNwoIRGV0YWxDdXIYCSABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVIIRGV0YWxDdXIiqAQKFlRQcm90b1N0ZXBEYmNDb25kaXRp",
            "b24SGAoHQ21wVHlwZRgBIAEoDVIHQ21wVHlwZRJDChFPcGVyYXRvckNvbmRp",
            "dGlvbhgCIAEoDjIVLkJUU1BMVVMuVENuZE9wZXJhdG9yUhFPcGVyYXRvckNv",
            "bmRpdGlvbhIaCghDbXBEYXRhRhgDIAEoAVIIQ21wRGF0YUYSHgoKSnVtcFN0",
            "ZXBObxgEIAEoDVIKSnVtcFN0ZXBObxIeCgpHbG9iYWxUeXBlGAUgASgNUgpH",
            "bG9iYWxUeXBlEiIKDEdsb2JhbFVzZXJJRBgGIAEoDVIMR2xvYmFsVXNlcklE",
            "Eh4KClNpZ25hbE5hbWUYByABKAlSClNpZ25hbE5hbWUSHgoKU2lnbmFsVW5p",
            "dBgIIAEoCVIKU2lnbmFsVW5pdBIYCgdDb21tZW50GAkgASgJUgdDb21tZW50",
            "EkkKDUJtc1NlbmRTaWduYWwYCiABKAsyIy5CVFNQTFVTLlRQcm90b0Jtc1Ry",
            "aWdnZXJTZW5kU2lnbmFsUg1CbXNTZW5kU2lnbmFsEkAKDUJNU0NvbmRTZXRF",
            "bnYYCyABKAsyGi5CVFNQTFVTLlRQcm90b0Vudmlyb25tZW50Ug1CTVNDb25k",
            "U2V0RW52EkgKEEJNU0NvbmRTZXRFeHREZXYYDCABKAsyHC5CVFNQTFVTLlRQ",
            "cm90b0V4dERldkNvbmRTZXRSEEJNU0NvbmRTZXRFeHREZXYingQKGFRQcm90",
            "b1N0ZXBTbWJ1c0NvbmRpdGlvbhIYCgdDbXBUeXBlGAEgASgNUgdDbXBUeXBl",
            "EkMKEU9wZXJhdG9yQ29uZGl0aW9uGAIgASgOMhUuQlRTUExVUy5UQ25kT3Bl",
            "cmF0b3JSEU9wZXJhdG9yQ29uZGl0aW9uEhoKCENtcERhdGFGGAMgASgBUghD",
            "bXBEYXRhRhIeCgpKdW1wU3RlcE5vGAQgASgNUgpKdW1wU3RlcE5vEh4KCkds",
            "b2JhbFR5cGUYBSABKA1SCkdsb2JhbFR5cGUSIgoMR2xvYmFsVXNlcklEGAYg",
            "ASgNUgxHbG9iYWxVc2VySUQSEgoETmFtZRgHIAEoCVIETmFtZRIeCgpTaWdu",
            "YWxVbml0GAggASgJUgpTaWduYWxVbml0EhgKB0NvbW1lbnQYCSABKAlSB0Nv",
            "bW1lbnQSSQoNQm1zU2VuZFNpZ25hbBgKIAEoCzIjLkJUU1BMVVMuVFByb3Rv",
            "Qm1zVHJpZ2dlclNlbmRTaWduYWxSDUJtc1NlbmRTaWduYWwSQAoNU01CQ29u",
            "ZFNldEVudhgLIAEoCzIaLkJUU1BMVVMuVFByb3RvRW52aXJvbm1lbnRSDVNN",
            "QkNvbmRTZXRFbnYSSAoQU01CQ29uZFNldEV4dERldhgMIAEoCzIcLkJUU1BM",
            "VVMuVFByb3RvRXh0RGV2Q29uZFNldFIQU01CQ29uZFNldEV4dERldiKMRQoR",
            "VFByb3RvU3RlcFByb3RlY3QSNwoIQ3VyVXBwZXIYASABKAsyGy5nb29nbGUu",
            "cHJvdG9idWYuRmxvYXRWYWx1ZVIIQ3VyVXBwZXISNwoIQ3VyTG93ZXIYAiAB",
            "KAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIIQ3VyTG93ZXISNwoI",
            "Vm9sVXBwZXIYAyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVII",
            "Vm9sVXBwZXISNwoIVm9sTG93ZXIYBCABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVIIVm9sTG93ZXISOgoJRGVsYXlUaW1lGAUgASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglEZWxheVRpbWUSQAoMRGV0YWxW",
            "b2xUaW1lGAYgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgxE",
            "ZXRhbFZvbFRpbWUSNwoIRGV0YWxWb2wYByABKAsyGy5nb29nbGUucHJvdG9i",
            "dWYuRmxvYXRWYWx1ZVIIRGV0YWxWb2wSPQoLV1hUZW1wVXBwZXIYCCABKAsy",
            "Gy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVILV1hUZW1wVXBwZXISPQoL",
            "V1hUZW1wTG93ZXIYCSABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1",
            "ZVILV1hUZW1wTG93ZXISOwoKUHJlc3NVcHBlchgKIAEoCzIbLmdvb2dsZS5w",
            "cm90b2J1Zi5GbG9hdFZhbHVlUgpQcmVzc1VwcGVyEjsKClByZXNzTG93ZXIY",
            "CyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIKUHJlc3NMb3dl",
            "chI2CgdDQ0NUaW1lGAwgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQ2NFZh",
            "bHVlUgdDQ0NUaW1lEj0KC0NDQ1ZvbFVwcGVyGA0gASgLMhsuZ29vZ2xlLnBy",
            "b3RvYnVmLkZsb2F0VmFsdWVSC0NDQ1ZvbFVwcGVyEj0KC0NDQ1ZvbExvd2Vy",
            "GA4gASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSC0NDQ1ZvbExv",
            "d2VyEkEKDUNDVm9sUmlzZVJhdGUYDyADKAsyGy5CVFNQTFVTLlRQcm90b1Nw",
            "ZWVkU2V0dGluZ1INQ0NWb2xSaXNlUmF0ZRJHChBEQ1ZvbERlc2NlbmRSYXRl",
            "GBAgAygLMhsuQlRTUExVUy5UUHJvdG9TcGVlZFNldHRpbmdSEERDVm9sRGVz",
            "Y2VuZFJhdGUSRQoPQ3VyQWJzU3VwZXJEaWZmGBEgASgLMhsuZ29vZ2xlLnBy",
            "b3RvYnVmLkZsb2F0VmFsdWVSD0N1ckFic1N1cGVyRGlmZhJFCg9DdXJQZXJT",
            "dXBlckRpZmYYEiABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIP",
            "Q3VyUGVyU3VwZXJEaWZmEj8KD0N1cnJFcnJDb3VudFBydBgTIAEoCzIVLkJU",
            "U1BMVVMuQ3VyckVyckNvdW50Ug9DdXJyRXJyQ291bnRQcnQSQgoOVm9sVmlh",
            "c0RldmlhdGUYFCADKAsyGi5CVFNQTFVTLlRQcm90b0JpYXNEZXZpYXRlUg5W",
            "b2xWaWFzRGV2aWF0ZRIyChRWb2xEZXNjZW5kRXJyb3JDb3VudBgVIAMoDVIU",
            "Vm9sRGVzY2VuZEVycm9yQ291bnQSRwoQVm9sQWJzU3VwcGVyRGlmZhgWIAEo",
            "CzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUhBWb2xBYnNTdXBwZXJE",
            "aWZmEkUKD1ZvbFBlclN1cGVyRGlmZhgXIAEoCzIbLmdvb2dsZS5wcm90b2J1",
            "Zi5GbG9hdFZhbHVlUg9Wb2xQZXJTdXBlckRpZmYSQgoOQ3VyQmlhc0Rldmlh",
            "dGUYGCADKAsyGi5CVFNQTFVTLlRQcm90b0JpYXNEZXZpYXRlUg5DdXJCaWFz",
            "RGV2aWF0ZRIsChFDdXJSaXNlRXJyb3JDb3VudBgZIAMoDVIRQ3VyUmlzZUVy",
            "cm9yQ291bnQSLAoRVm9sUmlzZUVycm9yQ291bnQYGiADKA1SEVZvbFJpc2VF",
            "cnJvckNvdW50EkEKDVBvd2VyVm9sVXBwZXIYGyABKAsyGy5nb29nbGUucHJv",
            "dG9idWYuRmxvYXRWYWx1ZVINUG93ZXJWb2xVcHBlchJBCg1Qb3dlclZvbExv",
            "d2VyGBwgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSDVBvd2Vy",
            "Vm9sTG93ZXISSQoRQ3VyU3VwZXJEaWZmQ0NDVkMYHSABKAsyGy5nb29nbGUu",
            "cHJvdG9idWYuRmxvYXRWYWx1ZVIRQ3VyU3VwZXJEaWZmQ0NDVkMSRQoPQ3Vy",
            "U3VwZXJEaWZmUGVyGB4gASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFs",
            "dWVSD0N1clN1cGVyRGlmZlBlchJJChFWb2xTdXBlckRpZmZDQ0NWQxgfIAEo",
            "CzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUhFWb2xTdXBlckRpZmZD",
            "Q0NWQxI/CgxWb2xDaGFuZ2VTdWQYICABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVIMVm9sQ2hhbmdlU3VkEkYKEEhhc1ZvbENoYW5nZU9wZW4Y",
            "ISABKAsyGi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlUhBIYXNWb2xDaGFu",
            "Z2VPcGVuEkUKD0FsbFN0b3BXaGVuRnJlZRgiIAEoCzIbLmdvb2dsZS5wcm90",
            "b2J1Zi5JbnQzMlZhbHVlUg9BbGxTdG9wV2hlbkZyZWUSMAoHQWRkVm9sdBgj",
            "IAEoCzIWLkJUU1BMVVMuVFByb3RvQWRkVm9sdFIHQWRkVm9sdBJICg9HbG9i",
            "YWxWb2x0VXBMb3cYJCABKAsyHi5CVFNQTFVTLlRQcm90b0dsb2JhbFZvbHRV",
            "cExvd1IPR2xvYmFsVm9sdFVwTG93EjkKCFBvd1VwTG93GCUgASgLMh0uQlRT",
            "UExVUy5UUHJvdG9HbG9iYWxQb3dVcExvd1IIUG93VXBMb3cSPwoMVm9sSnVt",
            "cFZhbHVlGCYgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSDFZv",
            "bEp1bXBWYWx1ZRI7CgpWb2xJbnNwZWN0GCcgASgLMhsuZ29vZ2xlLnByb3Rv",
            "YnVmLkZsb2F0VmFsdWVSClZvbEluc3BlY3QSQQoNVm9sSnVtcFZhbHVlMhgo",
            "IAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUg1Wb2xKdW1wVmFs",
            "dWUyEkEKDVZvbHRXaXJpbmdQcnQYKSABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVINVm9sdFdpcmluZ1BydBI2CgdDYXBNdWx0GCogASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLkRvdWJsZVZhbHVlUgdDYXBNdWx0EkAKDENhcE11",
            "bHRVcHBlchgrIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5Eb3VibGVWYWx1ZVIM",
            "Q2FwTXVsdFVwcGVyEkAKDENhcE11bHRMb3dlchgsIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5Eb3VibGVWYWx1ZVIMQ2FwTXVsdExvd2VyEkgKD0NhcEVuZ0Jh",
            "c2VWYWx1ZRgtIAEoCzIeLkJUU1BMVVMuVFByb3RvQ2FwRW5nQmFzZVZhbHVl",
            "Ug9DYXBFbmdCYXNlVmFsdWUSNwoIQ2FwVXBwZXIYLiABKAsyGy5nb29nbGUu",
            "cHJvdG9idWYuRmxvYXRWYWx1ZVIIQ2FwVXBwZXISPgoLRW5kQ2FwTG93ZXIY",
            "LyABKAsyHC5nb29nbGUucHJvdG9idWYuRG91YmxlVmFsdWVSC0VuZENhcExv",
            "d2VyEkIKDVN0ZXBEZWxheVRpbWUYMCABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "VUludDMyVmFsdWVSDVN0ZXBEZWxheVRpbWUSRgoPUmVzdW1lRGVsYXlUaW1l",
            "GDEgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg9SZXN1bWVE",
            "ZWxheVRpbWUSUQoVVkxvd2VyUmVzdW1lRGVsYXlUaW1lGDIgASgLMhsuZ29v",
            "Z2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSFVZMb3dlclJlc3VtZURlbGF5VGlt",
            "ZRIzCghNdWx0VGVtcBgzIAEoCzIXLkJUU1BMVVMuVFByb3RvTXVsdFRlbXBS",
            "CE11bHRUZW1wEkMKDkF1eFRlbXBSaXNlU3VkGDQgASgLMhsuZ29vZ2xlLnBy",
            "b3RvYnVmLkZsb2F0VmFsdWVSDkF1eFRlbXBSaXNlU3VkElEKEkludGVydmFs",
            "Vm9sRGV2aWF0ZRg1IAEoCzIhLkJUU1BMVVMuVFByb3RvSW50ZXJ2YWxWb2xE",
            "ZXZpYXRlUhJJbnRlcnZhbFZvbERldmlhdGUSPwoMQXV4VGVtcFVwcGVyGDYg",
            "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSDEF1eFRlbXBVcHBl",
            "chI/CgxBdXhUZW1wTG93ZXIYNyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxv",
            "YXRWYWx1ZVIMQXV4VGVtcExvd2VyEj0KC0F1eFZvbFVwcGVyGDggASgLMhsu",
            "Z29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSC0F1eFZvbFVwcGVyEj0KC0F1",
            "eFZvbExvd2VyGDkgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVS",
            "C0F1eFZvbExvd2VyEkgKEE1haW5BdXhEZWxheVRpbWUYOiABKAsyHC5nb29n",
            "bGUucHJvdG9idWYuVUludDMyVmFsdWVSEE1haW5BdXhEZWxheVRpbWUSPwoM",
            "QXV4TWF4TWluVm9sGDsgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFs",
            "dWVSDEF1eE1heE1pblZvbBIkCg1MZWFkVGVtcFVwcGVyGDwgAygCUg1MZWFk",
            "VGVtcFVwcGVyEiQKDUxlYWRUZW1wTG93ZXIYPSADKAJSDUxlYWRUZW1wTG93",
            "ZXISQQoNQXV4UHJlc3NVcHBlchg+IAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5G",
            "bG9hdFZhbHVlUg1BdXhQcmVzc1VwcGVyEkEKDUF1eFByZXNzTG93ZXIYPyAB",
            "KAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVINQXV4UHJlc3NMb3dl",
            "chJDCg5WYWN1dW1MZWFrUmF0ZRhAIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5G",
            "bG9hdFZhbHVlUg5WYWN1dW1MZWFrUmF0ZRJMChJWYWN1dW1MZWFrUmF0ZVRp",
            "bWUYQSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSElZhY3V1",
            "bUxlYWtSYXRlVGltZRI9CgtWYWN1dW1WYWx1ZRhCIAEoCzIbLmdvb2dsZS5w",
            "cm90b2J1Zi5GbG9hdFZhbHVlUgtWYWN1dW1WYWx1ZRI+CgtSZWxlYXNlVGlt",
            "ZRhDIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVILUmVsZWFz",
            "ZVRpbWUSSAoQSG9sZEFpckRlbGF5VGltZRhEIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5VSW50MzJWYWx1ZVIQSG9sZEFpckRlbGF5VGltZRJGCg9TdGVhZHlQ",
            "cmVzc1RpbWUYRSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVS",
            "D1N0ZWFkeVByZXNzVGltZRJKChFBaXJQcmVzc0RlbGF5VGltZRhGIAEoCzIc",
            "Lmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIRQWlyUHJlc3NEZWxheVRp",
            "bWUSSAoQQWlyUHJlc3NIb2xkVGltZRhHIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVIQQWlyUHJlc3NIb2xkVGltZRJMChNIYXNWb2xVcHBl",
            "ckJlZlN0YXJ0GEggASgLMhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZVIT",
            "SGFzVm9sVXBwZXJCZWZTdGFydBJMChNIYXNWb2xMb3dlckJlZlN0YXJ0GEkg",
            "ASgLMhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZVITSGFzVm9sTG93ZXJC",
            "ZWZTdGFydBJVChdTdGVwU3RhcnRDdXJyTG93ZXJEZWxheRhKIAEoCzIbLmdv",
            "b2dsZS5wcm90b2J1Zi5JbnQzMlZhbHVlUhdTdGVwU3RhcnRDdXJyTG93ZXJE",
            "ZWxheRJFCg9TZWNvbmRWb2x0VXBwZXIYSyABKAsyGy5nb29nbGUucHJvdG9i",
            "dWYuRmxvYXRWYWx1ZVIPU2Vjb25kVm9sdFVwcGVyEkUKD1NlY29uZFZvbHRM",
            "b3dlchhMIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUg9TZWNv",
            "bmRWb2x0TG93ZXISSwoSQXV4U2Vjb25kVm9sdFVwcGVyGE0gASgLMhsuZ29v",
            "Z2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSEkF1eFNlY29uZFZvbHRVcHBlchJL",
            "ChJBdXhTZWNvbmRWb2x0TG93ZXIYTiABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVISQXV4U2Vjb25kVm9sdExvd2VyEksKEkF1eFNlY29uZFRl",
            "bXBVcHBlchhPIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUhJB",
            "dXhTZWNvbmRUZW1wVXBwZXISSwoSQXV4U2Vjb25kVGVtcExvd2VyGFAgASgL",
            "MhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSEkF1eFNlY29uZFRlbXBM",
            "b3dlchI8CgtQcnRWb2x0RHJvcBhRIAEoCzIaLkJUU1BMVVMuVFByb3RvUHJ0",
            "Vm9sdERyb3BSC1BydFZvbHREcm9wEj8KDFNlY1RlbXBVbmlvbhhSIAEoCzIb",
            "LkJUU1BMVVMuVFByb3RvU2VjVGVtcFVuaW9uUgxTZWNUZW1wVW5pb24SQwoO",
            "SWRsZVZvbFJpc2VTdWQYUyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRW",
            "YWx1ZVIOSWRsZVZvbFJpc2VTdWQSRwoQSWRsZVZvbERlc2VuZFN1ZBhUIAEo",
            "CzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUhBJZGxlVm9sRGVzZW5k",
            "U3VkEkMKDlJlc3RWb2xSaXNlU3VkGFUgASgLMhsuZ29vZ2xlLnByb3RvYnVm",
            "LkZsb2F0VmFsdWVSDlJlc3RWb2xSaXNlU3VkEkcKEFJlc3RWb2xEZXNlbmRT",
            "dWQYViABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIQUmVzdFZv",
            "bERlc2VuZFN1ZBJECg5SZXN0Vm9sU3VkVGltZRhXIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5VSW50MzJWYWx1ZVIOUmVzdFZvbFN1ZFRpbWUSSwoSQXV4SWRs",
            "ZVRlbXBSaXNlU3VkGFggASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFs",
            "dWVSEkF1eElkbGVUZW1wUmlzZVN1ZBJPChRBdXhJZGxlVGVtcERlc2VuZFN1",
            "ZBhZIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUhRBdXhJZGxl",
            "VGVtcERlc2VuZFN1ZBIzCghGcmVlQ3VychhaIAEoCzIXLkJUU1BMVVMuVFBy",
            "b3RvRnJlZUN1cnJSCEZyZWVDdXJyEksKElRocmlkUGFydHlWb2xVcHBlchhb",
            "IAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUhJUaHJpZFBhcnR5",
            "Vm9sVXBwZXISSwoSVGhyaWRQYXJ0eVZvbExvd2VyGFwgASgLMhsuZ29vZ2xl",
            "LnByb3RvYnVmLkZsb2F0VmFsdWVSElRocmlkUGFydHlWb2xMb3dlchIzCghM",
            "b29wUmVzaRhdIAEoCzIXLkJUU1BMVVMuVFByb3RvTG9vcFJlc2lSCExvb3BS",
            "ZXNpEjwKClRSZXN1bUF1dG8YXiABKAsyHC5CVFNQTFVTLlRQcm90b1RlbXBS",
            "ZXN1bUF1dG9SClRSZXN1bUF1dG8SLQoGTjJVc2VyGF8gASgLMhUuQlRTUExV",
            "Uy5UUHJvdG9OMlVzZXJSBk4yVXNlchIwCgdQUE1Vc2VyGGAgASgLMhYuQlRT",
            "UExVUy5UUHJvdG9QUE1Vc2VyUgdQUE1Vc2VyEkYKD1VzZUJlZFRlbXBSYW5n",
            "ZRhhIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIPVXNlQmVk",
            "VGVtcFJhbmdlEicKBER0ZHQYYiABKAsyEy5CVFNQTFVTLlRQcm90b0R0ZHRS",
            "BER0ZHQSSAoPUmF0ZVZhbHVlT25UaW1lGGMgASgLMh4uQlRTUExVUy5UUHJv",
            "dG9SYXRlVmFsdWVPblRpbWVSD1JhdGVWYWx1ZU9uVGltZRInCgRWQkJUGGQg",
            "ASgLMhMuQlRTUExVUy5UUHJvdG9WQkJUUgRWQkJUEjcKCERlbHRhVlVwGGUg",
            "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSCERlbHRhVlVwEjsK",
            "CkRlbHRhVkRvd24YZiABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1",
            "ZVIKRGVsdGFWRG93bhI3CghEZWx0YUlVcBhnIAEoCzIbLmdvb2dsZS5wcm90",
            "b2J1Zi5GbG9hdFZhbHVlUghEZWx0YUlVcBI7CgpEZWx0YUlEb3duGGggASgL",
            "MhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSCkRlbHRhSURvd24SRgoP",
            "RGVsdGFJRGVsYXlUaW1lGGkgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQz",
            "MlZhbHVlUg9EZWx0YUlEZWxheVRpbWUSMQoFVFAxVXAYaiABKAsyGy5nb29n",
            "bGUucHJvdG9idWYuRmxvYXRWYWx1ZVIFVFAxVXASNQoHVFAxRG93bhhrIAEo",
            "CzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgdUUDFEb3duEjEKBVRQ",
            "MlVwGGwgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSBVRQMlVw",
            "EjUKB1RQMkRvd24YbSABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1",
            "ZVIHVFAyRG93bhJBCg1DVkN1clJpc2VSYXRlGG4gAygLMhsuQlRTUExVUy5U",
            "UHJvdG9TcGVlZFNldHRpbmdSDUNWQ3VyUmlzZVJhdGUSSwoSQ3VyQWJub3Jt",
            "YWxQcm90ZWN0GG8gASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVS",
            "EkN1ckFibm9ybWFsUHJvdGVjdBIuChJWb2xEZXNjZW5kQWJub3JtYWwYcCAD",
            "KA1SElZvbERlc2NlbmRBYm5vcm1hbBIoCg9Wb2xSaXNlQWJub3JtYWwYcSAD",
            "KA1SD1ZvbFJpc2VBYm5vcm1hbBIoCg9DdXJSaXNlQWJub3JtYWwYciADKA1S",
            "D0N1clJpc2VBYm5vcm1hbBI8CgtUYWlsQmF0dGVyeRhzIAEoCzIaLkJUU1BM",
            "VVMuVFByb3RvVGFpbEJhdHRlcnlSC1RhaWxCYXR0ZXJ5Ek4KE0JNU0NvbW11",
            "bmljYXRpb25FcnIYdCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFs",
            "dWVSE0JNU0NvbW11bmljYXRpb25FcnISSgoQQWRqYWNlbnRWb2x0RHJvcBh1",
            "IAMoCzIeLkJUU1BMVVMuVFByb3RvQmlhc0RldmlhdGVDb25kUhBBZGphY2Vu",
            "dFZvbHREcm9wEkEKDlZvbHRMZXNzT25UaW1lGHYgASgLMhkuQlRTUExVUy5U",
            "UHJvdG9Wb2x0T25UaW1lUg5Wb2x0TGVzc09uVGltZRJHChFWb2x0R3JlYXRl",
            "ck9uVGltZRh3IAEoCzIZLkJUU1BMVVMuVFByb3RvVm9sdE9uVGltZVIRVm9s",
            "dEdyZWF0ZXJPblRpbWUSOAoIVm9sdERyb3AYeCABKAsyHC5CVFNQTFVTLlRQ",
            "cm90b1ZvbHRSaXNlU3BlZWRSCFZvbHREcm9wEjoKCUN1cnJTdXJnZRh5IAEo",
            "CzIcLkJUU1BMVVMuVFByb3RvVm9sdFJpc2VTcGVlZFIJQ3VyclN1cmdlEkIK",
            "DVZvbHRSaXNlU3BlZWQYeiADKAsyHC5CVFNQTFVTLlRQcm90b1ZvbHRSaXNl",
            "U3BlZWRSDVZvbHRSaXNlU3BlZWQSQwoOVm9sSW5zcGVjdENvbmQYeyABKAsy",
            "Gy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIOVm9sSW5zcGVjdENvbmQS",
            "WgoVVm9sdEludGVydmFsRGV2aWF0aW9uGHwgASgLMiQuQlRTUExVUy5UUHJv",
            "dG9Wb2x0SW50ZXJ2YWxEZXZpYXRpb25SFVZvbHRJbnRlcnZhbERldmlhdGlv",
            "bhJMChJTdGVwU3RhcnRWb2x0RGVsYXkYfSABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuVUludDMyVmFsdWVSElN0ZXBTdGFydFZvbHREZWxheRJMChJTdGVwU3Rh",
            "cnRDdXJyRGVsYXkYfiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFs",
            "dWVSElN0ZXBTdGFydEN1cnJEZWxheRJECg5DaGdEY2hnVGltZVBydBh/IAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIOQ2hnRGNoZ1RpbWVQ",
            "cnQSWAoUQ2hnRGNoZ1N0YXJ0Vm9sdFJhdGUYgAEgASgLMiMuQlRTUExVUy5U",
            "UHJvdG9DaGdEY2hnU3RhcnRWb2x0UmF0ZVIUQ2hnRGNoZ1N0YXJ0Vm9sdFJh",
            "dGUSQgoPQ3ljbGVDQ2FwQ2hhbmdlGIEBIAEoCzIXLkJUU1BMVVMuVFByb3Rv",
            "Q3ljbGVDYXBSD0N5Y2xlQ0NhcENoYW5nZRJCCg9DeWNsZURDYXBDaGFuZ2UY",
            "ggEgASgLMhcuQlRTUExVUy5UUHJvdG9DeWNsZUNhcFIPQ3ljbGVEQ2FwQ2hh",
            "bmdlEjwKDEN5Y2xlRW5kQ0NhcBiDASABKAsyFy5CVFNQTFVTLlRQcm90b0N5",
            "Y2xlQ2FwUgxDeWNsZUVuZENDYXASWQoYQ3ljbGVDYXBTdGF0aXN0aWNzRW5h",
            "YmxlGIQBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIYQ3lj",
            "bGVDYXBTdGF0aXN0aWNzRW5hYmxlEk8KE0NhcFN0YXRpc3RpY3NFbmFibGUY",
            "hQEgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUhNDYXBTdGF0",
            "aXN0aWNzRW5hYmxlEjUKBlJlbWFyaxiGASABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuU3RyaW5nVmFsdWVSBlJlbWFyayK0AQoSVFByb3RvU3BlZWRTZXR0aW5n",
            "Eh4KClZhbHVlTG93ZXIYASABKAJSClZhbHVlTG93ZXISHgoKVmFsdWVVcHBl",
            "chgCIAEoAlIKVmFsdWVVcHBlchIiCgxUaW1lSW50ZXJ2YWwYAyABKA1SDFRp",
            "bWVJbnRlcnZhbBIaCghPcHJhdGlvbhgEIAEoDVIIT3ByYXRpb24SHgoKRGV0",
            "YWxWYWx1ZRgFIAEoAlIKRGV0YWxWYWx1ZSJGCgxDdXJyRXJyQ291bnQSGgoI",
            "RXJyQ291bnQYASABKAVSCEVyckNvdW50EhoKCEVyclJhbmdlGAIgASgFUghF",
            "cnJSYW5nZSJzChFUUHJvdG9CaWFzRGV2aWF0ZRIeCgpWYWx1ZUxvd2VyGAEg",
            "ASgCUgpWYWx1ZUxvd2VyEh4KClZhbHVlVXBwZXIYAiABKAJSClZhbHVlVXBw",
            "ZXISHgoKRGV0YWxWYWx1ZRgDIAEoAlIKRGV0YWxWYWx1ZSLRAQoVVFByb3Rv",
            "Qmlhc0RldmlhdGVDb25kEjwKC0JpYXNEZXZpYXRlGAEgASgLMhouQlRTUExV",
            "Uy5UUHJvdG9CaWFzRGV2aWF0ZVILQmlhc0RldmlhdGUSOAoIRXJyQ291bnQY",
            "AiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCEVyckNvdW50",
            "EkAKDFRpbWVJbnRlcnZhbBgDIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50",
            "MzJWYWx1ZVIMVGltZUludGVydmFsImsKDVRQcm90b0FkZFZvbHQSIAoLVm9s",
            "dERpZmZBYnMYASABKAJSC1ZvbHREaWZmQWJzEjgKCExpdmVUaW1lGAIgASgL",
            "MhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUghMaXZlVGltZSKGAgoU",
            "VFByb3RvR2xvYmFsUG93VXBMb3cSRQoST3BlcmF0b3JDb25kaXRpb25IGAEg",
            "ASgOMhUuQlRTUExVUy5UQ25kT3BlcmF0b3JSEk9wZXJhdG9yQ29uZGl0aW9u",
            "SBIvCgRQb3dIGAIgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVS",
            "BFBvd0gSRQoST3BlcmF0b3JDb25kaXRpb25MGAMgASgOMhUuQlRTUExVUy5U",
            "Q25kT3BlcmF0b3JSEk9wZXJhdG9yQ29uZGl0aW9uTBIvCgRQb3dMGAQgASgL",
            "MhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSBFBvd0wibwoVVFByb3Rv",
            "Q2FwRW5nQmFzZVZhbHVlEh4KCkNsZWFyVmFsdWUYASABKA1SCkNsZWFyVmFs",
            "dWUSGgoIQ2FwVmFsdWUYAiABKAJSCENhcFZhbHVlEhoKCEVuZ1ZhbHVlGAMg",
            "ASgCUghFbmdWYWx1ZSJ0Cg5UUHJvdG9NdWx0VGVtcBIaCghNdWx0VGVtcBgB",
            "IAEoAlIITXVsdFRlbXASHAoJTXVsdENoTnVtGAIgASgNUglNdWx0Q2hOdW0S",
            "KAoPSGFzTXVsdFRlbXBPcGVyGAMgASgIUg9IYXNNdWx0VGVtcE9wZXIirAEK",
            "GFRQcm90b0ludGVydmFsVm9sRGV2aWF0ZRIiCgxJbnRlcnZhbFRpbWUYASAB",
            "KA1SDEludGVydmFsVGltZRIYCgdJZGxlVm9sGAIgASgCUgdJZGxlVm9sEhgK",
            "B0J1c3lWb2wYAyABKAJSB0J1c3lWb2wSOAoITGl2ZVRpbWUYBCABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCExpdmVUaW1lIj0KEVRQcm90",
            "b1BydFZvbHREcm9wEhQKBVZhbHVlGAEgASgCUgVWYWx1ZRISCgRUaW1lGAIg",
            "ASgCUgRUaW1lIqgBChJUUHJvdG9TZWNUZW1wVW5pb24SKAoPU2Vjb25kVGVt",
            "cFVwcGVyGAEgASgCUg9TZWNvbmRUZW1wVXBwZXISLgoSU2Vjb25kVGVtcFVw",
            "cGVyQ250GAIgASgNUhJTZWNvbmRUZW1wVXBwZXJDbnQSOAoXU2Vjb25kVGVt",
            "cFVwcGVyU21va2VDbnQYAyABKA1SF1NlY29uZFRlbXBVcHBlclNtb2tlQ250",
            "ImYKDlRQcm90b0ZyZWVDdXJyEhoKCEZyZWVDdXJyGAEgASgCUghGcmVlQ3Vy",
            "chI4CghMaXZlVGltZRgCIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVIITGl2ZVRpbWUijwMKDlRQcm90b0xvb3BSZXNpEhoKCExvb3BSZXNp",
            "GAEgASgCUghMb29wUmVzaRJHChBMb29wUmVzaURldGFsVm9sGAIgASgLMhsu",
            "Z29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSEExvb3BSZXNpRGV0YWxWb2wS",
            "RQoPTG9vcFJlc2lEaWZmVm9sGAMgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZs",
            "b2F0VmFsdWVSD0xvb3BSZXNpRGlmZlZvbBJFCg9Mb29wUmVzaURpZmZDdXIY",
            "BCABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIPTG9vcFJlc2lE",
            "aWZmQ3VyEkIKDUxvb3BSZXNpRGVsYXkYBSABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuVUludDMyVmFsdWVSDUxvb3BSZXNpRGVsYXkSRgoMQ3VyclNlY3Rpb25z",
            "GAYgAygLMiIuQlRTUExVUy5UUHJvdG9Mb29wUmVzaUN1cnJTZWN0aW9uUgxD",
            "dXJyU2VjdGlvbnMiZwoZVFByb3RvTG9vcFJlc2lDdXJyU2VjdGlvbhIcCglD",
            "dXJyVXBwZXIYASABKAJSCUN1cnJVcHBlchIcCglDdXJyTG93ZXIYAiABKAJS",
            "CUN1cnJMb3dlchIOCgJJUhgDIAEoAlICSVIigQEKE1RQcm90b1RlbXBSZXN1",
            "bUF1dG8SMwoGVXBUZW1wGAEgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0",
            "VmFsdWVSBlVwVGVtcBI1CgdMb3dUZW1wGAIgASgLMhsuZ29vZ2xlLnByb3Rv",
            "YnVmLkZsb2F0VmFsdWVSB0xvd1RlbXAivgQKDFRQcm90b04yVXNlchIlCgJW",
            "MRgBIAEoCzIVLkJUU1BMVVMuVFByb3RvTjJDb25kUgJWMRIlCgJWMhgCIAEo",
            "CzIVLkJUU1BMVVMuVFByb3RvTjJDb25kUgJWMhIpCgJWMxgDIAMoCzIZLkJU",
            "U1BMVVMuVFByb3RvTjJCaWFzQ29uZFICVjMSJQoCVjQYBCABKAsyFS5CVFNQ",
            "TFVTLlRQcm90b04yQ29uZFICVjQSKwoCVjUYBSABKAsyGy5CVFNQTFVTLlRQ",
            "cm90b04yQ2hhbmdlQ29uZFICVjUSJQoCVjYYBiABKAsyFS5CVFNQTFVTLlRQ",
            "cm90b04yQ29uZFICVjYSKQoCVjcYByABKAsyGS5CVFNQTFVTLlRQcm90b04y",
            "RGlmZkNvbmRSAlY3EiUKAlQxGAggASgLMhUuQlRTUExVUy5UUHJvdG9OMkNv",
            "bmRSAlQxEiUKAlQyGAkgASgLMhUuQlRTUExVUy5UUHJvdG9OMkNvbmRSAlQy",
            "EiUKAlQzGAogASgLMhUuQlRTUExVUy5UUHJvdG9OMkNvbmRSAlQzEiUKAlQ0",
            "GAsgASgLMhUuQlRTUExVUy5UUHJvdG9OMkNvbmRSAlQ0EiUKAlAxGAwgASgL",
            "MhUuQlRTUExVUy5UUHJvdG9OMkNvbmRSAlAxEiUKAlAyGA0gASgLMhUuQlRT",
            "UExVUy5UUHJvdG9OMkNvbmRSAlAyEiUKAlMxGA4gASgLMhUuQlRTUExVUy5U",
            "UHJvdG9OMkNvbmRSAlMxIogBCgxUUHJvdG9OMkNvbmQSHAoJQ2hhbmdlVmFs",
            "GAEgASgCUglDaGFuZ2VWYWwSIAoLQWJub3JtYWxDbnQYAiABKA1SC0Fibm9y",
            "bWFsQ250EjgKCExpdmVUaW1lGAMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJ",
            "bnQzMlZhbHVlUghMaXZlVGltZSLEAQoQVFByb3RvTjJCaWFzQ29uZBI4CghF",
            "cnJDb3VudBgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVII",
            "RXJyQ291bnQSOAoITGl2ZVRpbWUYAiABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "VUludDMyVmFsdWVSCExpdmVUaW1lEjwKC0JpYXNEZXZpYXRlGAMgASgLMhou",
            "QlRTUExVUy5UUHJvdG9CaWFzRGV2aWF0ZVILQmlhc0RldmlhdGUiggIKElRQ",
            "cm90b04yQ2hhbmdlQ29uZBI3CghDaGFuZ2VVcBgBIAEoCzIbLmdvb2dsZS5w",
            "cm90b2J1Zi5GbG9hdFZhbHVlUghDaGFuZ2VVcBI7CgpDaGFuZ2VEb3duGAIg",
            "ASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSCkNoYW5nZURvd24S",
            "PAoKQ2hhbmdlVGltZRgDIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVIKQ2hhbmdlVGltZRI4CghMaXZlVGltZRgEIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5VSW50MzJWYWx1ZVIITGl2ZVRpbWUitgEKEFRQcm90b04yRGlm",
            "ZkNvbmQSMwoGVm9sQWJzGAEgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0",
            "VmFsdWVSBlZvbEFicxIzCgZWb2xQZXIYAiABKAsyGy5nb29nbGUucHJvdG9i",
            "dWYuRmxvYXRWYWx1ZVIGVm9sUGVyEjgKCExpdmVUaW1lGAMgASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUghMaXZlVGltZSL1AQoNVFByb3Rv",
            "UFBNVXNlchIsCgVMUmVzaRgBIAEoCzIWLkJUU1BMVVMuVFByb3RvUFBNQ29u",
            "ZFIFTFJlc2kSLAoFUlJlc2kYAiABKAsyFi5CVFNQTFVTLlRQcm90b1BQTUNv",
            "bmRSBVJSZXNpEiwKBVVSZXNpGAMgASgLMhYuQlRTUExVUy5UUHJvdG9QUE1D",
            "b25kUgVVUmVzaRIsCgVEUmVzaRgEIAEoCzIWLkJUU1BMVVMuVFByb3RvUFBN",
            "Q29uZFIFRFJlc2kSLAoFUHJlc3MYBSABKAsyFi5CVFNQTFVTLlRQcm90b1BQ",
            "TUNvbmRSBVByZXNzItYBCg1UUHJvdG9QUE1Db25kEicKAkYxGAEgASgLMhcu",
            "QlRTUExVUy5UUHJvdG9QUE1SYW5nZVICRjESJwoCRjIYAiABKAsyFy5CVFNQ",
            "TFVTLlRQcm90b1BQTVJhbmdlUgJGMhIlCgJGMxgDIAEoCzIVLkJUU1BMVVMu",
            "VFByb3RvTjJDb25kUgJGMxIlCgJGNBgEIAEoCzIVLkJUU1BMVVMuVFByb3Rv",
            "TjJDb25kUgJGNBIlCgJGNRgFIAEoCzIVLkJUU1BMVVMuVFByb3RvTjJDb25k",
            "UgJGNSJYCg5UUHJvdG9QUE1SYW5nZRIUCgVVcHBlchgBIAEoAlIFVXBwZXIS",
            "FAoFTG93ZXIYAiABKAJSBUxvd2VyEhoKCExpdmVUaW1lGAMgASgNUghMaXZl",
            "VGltZSI6CgpUUHJvdG9EdGR0EhQKBVRoZURUGAEgASgCUgVUaGVEVBIWCgZU",
            "aW1lZHQYAiABKA1SBlRpbWVkdCJRChVUUHJvdG9SYXRlVmFsdWVPblRpbWUS",
            "HAoJUmF0ZVZhbHVlGAEgASgCUglSYXRlVmFsdWUSGgoIUmF0ZVRpbWUYAiAB",
            "KA1SCFJhdGVUaW1lIjQKClRQcm90b1ZCQlQSEgoEVGltZRgBIAEoDVIEVGlt",
            "ZRISCgRCaWFzGAIgASgCUgRCaWFzIlkKEVRQcm90b1RhaWxCYXR0ZXJ5EioK",
            "EEZpbmlzaGVkQ2hsQ291bnQYASABKA1SEEZpbmlzaGVkQ2hsQ291bnQSGAoH",
            "VGltZU91dBgCIAEoDVIHVGltZU91dCJEChBUUHJvdG9Wb2x0T25UaW1lEhIK",
            "BFRpbWUYASABKA1SBFRpbWUSHAoJVm9sdFZhbHVlGAIgASgCUglWb2x0VmFs",
            "dWUiZwoTVFByb3RvVm9sdFJpc2VTcGVlZBIaCghTdGFydENhcBgBIAEoAlII",
            "U3RhcnRDYXASFgoGRW5kQ2FwGAIgASgCUgZFbmRDYXASHAoJUmlzZVZhbHVl",
            "GAMgASgCUglSaXNlVmFsdWUifQobVFByb3RvVm9sdEludGVydmFsRGV2aWF0",
            "aW9uEh4KClJlY29yZFRpbWUYASABKA1SClJlY29yZFRpbWUSIgoMSW50ZXJ2",
            "YWxUaW1lGAIgASgNUgxJbnRlcnZhbFRpbWUSGgoIRGlmZlZvbHQYAyABKAJS",
            "CERpZmZWb2x0IkQKGlRQcm90b0NoZ0RjaGdTdGFydFZvbHRSYXRlEhIKBFRp",
            "bWUYASABKA1SBFRpbWUSEgoEVm9sdBgCIAEoAlIEVm9sdCIiCg5UUHJvdG9D",
            "eWNsZUNhcBIQCgNDYXAYASABKAJSA0NhcGIGcHJvdG8z"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketStepData__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketStepData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStepData, global::BTSPLUS.TPacketStepData.Builder>(
            internal__static_BTSPLUS_TPacketStepData__Descriptor,
            new string[] { "StepInfo", "GlobalRecord", "GlobalProtect", "GlobalParam", "RateMode", "MultCap", "NominalCap", "StartStepID", "CycleStartNo", "CycleEndNo", });
        internal__static_BTSPLUS_TStepInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TStepInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStepInfo, global::BTSPLUS.TStepInfo.Builder>(
            internal__static_BTSPLUS_TStepInfo__Descriptor,
            new string[] { "StepID", "StepType", "StepSet", "StepCut", "StepRecord", "StepProtect", "StepCondition", "StepDbcCondition", "StepSmbusCondition", "SubStep", "SubStepRemark", });
        internal__static_BTSPLUS_TProtoStepSet__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TProtoStepSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepSet, global::BTSPLUS.TProtoStepSet.Builder>(
            internal__static_BTSPLUS_TProtoStepSet__Descriptor,
            new string[] { "Current", "CRate", "Voltage", "Power", "Resistance", "CurRange", "Pressure", "CycleStartNo", "CycleLoopCnt", "JempStepNo", "AuxVol", "Pulse", "TempFollow", "Sim", "VolExpCdtCode", "CurExpCdtCode", "PowExpCdtCode", "CtrlPara", "IsSplitCCCVC", "PresetReserveTimePause", "SwitchAuxElectrode", "WaterCooler", "Environment", "FollowParam", "BmsLimit", "ChangeCVPre", "BusCommTime", "SignalLimit", "StepMinDuration", });
        internal__static_BTSPLUS_TProtoPulseSet__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TProtoPulseSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPulseSet, global::BTSPLUS.TProtoPulseSet.Builder>(
            internal__static_BTSPLUS_TProtoPulseSet__Descriptor,
            new string[] { "PulseCycleNum", "PulseType", "PulseCont", });
        internal__static_BTSPLUS_TProtoPulseCont__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TProtoPulseCont__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPulseCont, global::BTSPLUS.TProtoPulseCont.Builder>(
            internal__static_BTSPLUS_TProtoPulseCont__Descriptor,
            new string[] { "PulseValue", "PulseTime", "EndValue", "SlopeValue", });
        internal__static_BTSPLUS_TProtoTempFollow__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TProtoTempFollow__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempFollow, global::BTSPLUS.TProtoTempFollow.Builder>(
            internal__static_BTSPLUS_TProtoTempFollow__Descriptor,
            new string[] { "TempL", "TempH", "IntervalType", "Value", "AuxID", "DevID", "UnitID", "ChlID", });
        internal__static_BTSPLUS_TProtoSimSet__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TProtoSimSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSimSet, global::BTSPLUS.TProtoSimSet.Builder>(
            internal__static_BTSPLUS_TProtoSimSet__Descriptor,
            new string[] { "SimGuid", "SimMode", "SimMult", });
        internal__static_BTSPLUS_TProtoExpressionLimit__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TProtoExpressionLimit__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExpressionLimit, global::BTSPLUS.TProtoExpressionLimit.Builder>(
            internal__static_BTSPLUS_TProtoExpressionLimit__Descriptor,
            new string[] { "ExpCodeName", "ExpCode", "ExpCodeBuf", });
        internal__static_BTSPLUS_TProtoCtrlStepPara__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TProtoCtrlStepPara__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlStepPara, global::BTSPLUS.TProtoCtrlStepPara.Builder>(
            internal__static_BTSPLUS_TProtoCtrlStepPara__Descriptor,
            new string[] { "CtrlType", "SyncTime", "VaccuumVar", "VacuumMethod", "VacuumType", "ValveOpenTime", "ValveCloseTime", "LeakVar", "PressVar", "TempVar", "ModeOpenClose", "PolarStatus", "HumidityVar", "Thickness", "Flow", "Voc", "OcvMode", "OcvMaxTestCount", "PressureSensorCtrl", "VacuumN2TriggerValue", "Environment", "ExtDevCtrlData", "ExtDevCtrlBlock", });
        internal__static_BTSPLUS_TProtoExtDevCtrlData__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSPLUS_TProtoExtDevCtrlData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlData, global::BTSPLUS.TProtoExtDevCtrlData.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCtrlData__Descriptor,
            new string[] { "Version", "Chl", "LevelInfo", });
        internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__Descriptor = Descriptor.MessageTypes[10];
        internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo, global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__Descriptor,
            new string[] { "Plc", "Level", "ProtoType", "CustomPack", "SpecialPack", });
        internal__static_BTSPLUS_TProtoExtDevCtrlDataCustomPackInfo__Descriptor = Descriptor.MessageTypes[11];
        internal__static_BTSPLUS_TProtoExtDevCtrlDataCustomPackInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo, global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCtrlDataCustomPackInfo__Descriptor,
            new string[] { "RequestBuf", "RespLen", "RespHeadBuf", "RespTailBuf", "Group", "BtsUsed", });
        internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__Descriptor = Descriptor.MessageTypes[12];
        internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo, global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__Descriptor,
            new string[] { "FunType", "RegAddr", "RegBitAddr", "DataBuf", "Group", "BtsUsed", });
        internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__Descriptor = Descriptor.MessageTypes[13];
        internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo, global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.Builder>(
            internal__static_BTSPLUS_TProtoAdapterCtrlCutomBtsInfo__Descriptor,
            new string[] { "Name", "DataContentType", "StrInputType", });
        internal__static_BTSPLUS_TProtoWaterCooler__Descriptor = Descriptor.MessageTypes[14];
        internal__static_BTSPLUS_TProtoWaterCooler__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoWaterCooler, global::BTSPLUS.TProtoWaterCooler.Builder>(
            internal__static_BTSPLUS_TProtoWaterCooler__Descriptor,
            new string[] { "Temp", "Flow", });
        internal__static_BTSPLUS_TProtoFollowParam__Descriptor = Descriptor.MessageTypes[15];
        internal__static_BTSPLUS_TProtoFollowParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFollowParam, global::BTSPLUS.TProtoFollowParam.Builder>(
            internal__static_BTSPLUS_TProtoFollowParam__Descriptor,
            new string[] { "FollowType", "SignalType", "CurrFollow", "PowerFollow", "VoltFollow", });
        internal__static_BTSPLUS_TProtoFollowParamItem__Descriptor = Descriptor.MessageTypes[16];
        internal__static_BTSPLUS_TProtoFollowParamItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFollowParamItem, global::BTSPLUS.TProtoFollowParamItem.Builder>(
            internal__static_BTSPLUS_TProtoFollowParamItem__Descriptor,
            new string[] { "DBCGlobalID", "MaxValue", "MinValue", "CutoffValue", "DiffValue", "MsgUnit", "SignalName", "SignalUnit", "InitialValue", });
        internal__static_BTSPLUS_TProtoBmsLimit__Descriptor = Descriptor.MessageTypes[17];
        internal__static_BTSPLUS_TProtoBmsLimit__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBmsLimit, global::BTSPLUS.TProtoBmsLimit.Builder>(
            internal__static_BTSPLUS_TProtoBmsLimit__Descriptor,
            new string[] { "LimitType", "DBCGlobalID", "MsgUnit", "IsAbs", "Comparison", "SignalName", "SignalUnit", });
        internal__static_BTSPLUS_TProtoBusCommTime__Descriptor = Descriptor.MessageTypes[18];
        internal__static_BTSPLUS_TProtoBusCommTime__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBusCommTime, global::BTSPLUS.TProtoBusCommTime.Builder>(
            internal__static_BTSPLUS_TProtoBusCommTime__Descriptor,
            new string[] { "BusesIndex", "SingleTimeOut", "TimeOutNum", "Rs485ReadNum", });
        internal__static_BTSPLUS_TProtoSignalLimit__Descriptor = Descriptor.MessageTypes[19];
        internal__static_BTSPLUS_TProtoSignalLimit__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSignalLimit, global::BTSPLUS.TProtoSignalLimit.Builder>(
            internal__static_BTSPLUS_TProtoSignalLimit__Descriptor,
            new string[] { "LimitType", "LimitMode", "DBCGlobalID", "MsgUnit", "IsAbs", "SignalName", "SignalUnit", });
        internal__static_BTSPLUS_TProtoStepMinDuration__Descriptor = Descriptor.MessageTypes[20];
        internal__static_BTSPLUS_TProtoStepMinDuration__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepMinDuration, global::BTSPLUS.TProtoStepMinDuration.Builder>(
            internal__static_BTSPLUS_TProtoStepMinDuration__Descriptor,
            new string[] { "Time", });
        internal__static_BTSPLUS_TProtoStepCutoff__Descriptor = Descriptor.MessageTypes[21];
        internal__static_BTSPLUS_TProtoStepCutoff__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepCutoff, global::BTSPLUS.TProtoStepCutoff.Builder>(
            internal__static_BTSPLUS_TProtoStepCutoff__Descriptor,
            new string[] { "Current", "CutoffCRate", "Voltage", "Time", "Capacity", "Energy", "DetalVol", "PulseVolLower", "HasVolBefStart", "AuxTempUpper", "AuxTempLower", "AuxVolUpper", "AuxVolLower", "SOCCutOff", "AbsEndTime", "DVdt", });
        internal__static_BTSPLUS_TProtoAbsEndTime__Descriptor = Descriptor.MessageTypes[22];
        internal__static_BTSPLUS_TProtoAbsEndTime__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAbsEndTime, global::BTSPLUS.TProtoAbsEndTime.Builder>(
            internal__static_BTSPLUS_TProtoAbsEndTime__Descriptor,
            new string[] { "Hour", "Minutes", "Sec", "DTime", });
        internal__static_BTSPLUS_TProtoDTVdtSetting__Descriptor = Descriptor.MessageTypes[23];
        internal__static_BTSPLUS_TProtoDTVdtSetting__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDTVdtSetting, global::BTSPLUS.TProtoDTVdtSetting.Builder>(
            internal__static_BTSPLUS_TProtoDTVdtSetting__Descriptor,
            new string[] { "TheDV", "Timedt", });
        internal__static_BTSPLUS_TProtoStepRecord__Descriptor = Descriptor.MessageTypes[24];
        internal__static_BTSPLUS_TProtoStepRecord__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepRecord, global::BTSPLUS.TProtoStepRecord.Builder>(
            internal__static_BTSPLUS_TProtoStepRecord__Descriptor,
            new string[] { "Interval", "DetalCur", "DetalVol", "PlatVol", "AuxVol", "AuxTemp", "StopTime", "ProtectTime", "PauseTime", "FinishTime", "StopInterval", "ProtectInterval", "PauseInterval", "FinishInterval", "Seg", });
        internal__static_BTSPLUS_TProtoSegRecord__Descriptor = Descriptor.MessageTypes[25];
        internal__static_BTSPLUS_TProtoSegRecord__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSegRecord, global::BTSPLUS.TProtoSegRecord.Builder>(
            internal__static_BTSPLUS_TProtoSegRecord__Descriptor,
            new string[] { "TimeUpper", "TimeLower", "VolUpper", "VolLower", "CurUpper", "CurLower", "Interval", "DetalVol", "DetalCur", });
        internal__static_BTSPLUS_TProtoStepDbcCondition__Descriptor = Descriptor.MessageTypes[26];
        internal__static_BTSPLUS_TProtoStepDbcCondition__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepDbcCondition, global::BTSPLUS.TProtoStepDbcCondition.Builder>(
            internal__static_BTSPLUS_TProtoStepDbcCondition__Descriptor,
            new string[] { "CmpType", "OperatorCondition", "CmpDataF", "JumpStepNo", "GlobalType", "GlobalUserID", "SignalName", "SignalUnit", "Comment", "BmsSendSignal", "BMSCondSetEnv", "BMSCondSetExtDev", });
        internal__static_BTSPLUS_TProtoStepSmbusCondition__Descriptor = Descriptor.MessageTypes[27];
        internal__static_BTSPLUS_TProtoStepSmbusCondition__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepSmbusCondition, global::BTSPLUS.TProtoStepSmbusCondition.Builder>(
            internal__static_BTSPLUS_TProtoStepSmbusCondition__Descriptor,
            new string[] { "CmpType", "OperatorCondition", "CmpDataF", "JumpStepNo", "GlobalType", "GlobalUserID", "Name", "SignalUnit", "Comment", "BmsSendSignal", "SMBCondSetEnv", "SMBCondSetExtDev", });
        internal__static_BTSPLUS_TProtoStepProtect__Descriptor = Descriptor.MessageTypes[28];
        internal__static_BTSPLUS_TProtoStepProtect__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepProtect, global::BTSPLUS.TProtoStepProtect.Builder>(
            internal__static_BTSPLUS_TProtoStepProtect__Descriptor,
            new string[] { "CurUpper", "CurLower", "VolUpper", "VolLower", "DelayTime", "DetalVolTime", "DetalVol", "WXTempUpper", "WXTempLower", "PressUpper", "PressLower", "CCCTime", "CCCVolUpper", "CCCVolLower", "CCVolRiseRate", "DCVolDescendRate", "CurAbsSuperDiff", "CurPerSuperDiff", "CurrErrCountPrt", "VolViasDeviate", "VolDescendErrorCount", "VolAbsSupperDiff", "VolPerSuperDiff", "CurBiasDeviate", "CurRiseErrorCount", "VolRiseErrorCount", "PowerVolUpper", "PowerVolLower", "CurSuperDiffCCCVC", "CurSuperDiffPer", "VolSuperDiffCCCVC", "VolChangeSud", "HasVolChangeOpen", "AllStopWhenFree", "AddVolt", "GlobalVoltUpLow", "PowUpLow", "VolJumpValue", "VolInspect", "VolJumpValue2", "VoltWiringPrt", "CapMult", "CapMultUpper", "CapMultLower", "CapEngBaseValue", "CapUpper", "EndCapLower", "StepDelayTime", "ResumeDelayTime", "VLowerResumeDelayTime", "MultTemp", "AuxTempRiseSud", "IntervalVolDeviate", "AuxTempUpper", "AuxTempLower", "AuxVolUpper", "AuxVolLower", "MainAuxDelayTime", "AuxMaxMinVol", "LeadTempUpper", "LeadTempLower", "AuxPressUpper", "AuxPressLower", "VacuumLeakRate", "VacuumLeakRateTime", "VacuumValue", "ReleaseTime", "HoldAirDelayTime", "SteadyPressTime", "AirPressDelayTime", "AirPressHoldTime", "HasVolUpperBefStart", "HasVolLowerBefStart", "StepStartCurrLowerDelay", "SecondVoltUpper", "SecondVoltLower", "AuxSecondVoltUpper", "AuxSecondVoltLower", "AuxSecondTempUpper", "AuxSecondTempLower", "PrtVoltDrop", "SecTempUnion", "IdleVolRiseSud", "IdleVolDesendSud", "RestVolRiseSud", "RestVolDesendSud", "RestVolSudTime", "AuxIdleTempRiseSud", "AuxIdleTempDesendSud", "FreeCurr", "ThridPartyVolUpper", "ThridPartyVolLower", "LoopResi", "TResumAuto", "N2User", "PPMUser", "UseBedTempRange", "Dtdt", "RateValueOnTime", "VBBT", "DeltaVUp", "DeltaVDown", "DeltaIUp", "DeltaIDown", "DeltaIDelayTime", "TP1Up", "TP1Down", "TP2Up", "TP2Down", "CVCurRiseRate", "CurAbnormalProtect", "VolDescendAbnormal", "VolRiseAbnormal", "CurRiseAbnormal", "TailBattery", "BMSCommunicationErr", "AdjacentVoltDrop", "VoltLessOnTime", "VoltGreaterOnTime", "VoltDrop", "CurrSurge", "VoltRiseSpeed", "VolInspectCond", "VoltIntervalDeviation", "StepStartVoltDelay", "StepStartCurrDelay", "ChgDchgTimePrt", "ChgDchgStartVoltRate", "CycleCCapChange", "CycleDCapChange", "CycleEndCCap", "CycleCapStatisticsEnable", "CapStatisticsEnable", "Remark", });
        internal__static_BTSPLUS_TProtoSpeedSetting__Descriptor = Descriptor.MessageTypes[29];
        internal__static_BTSPLUS_TProtoSpeedSetting__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSpeedSetting, global::BTSPLUS.TProtoSpeedSetting.Builder>(
            internal__static_BTSPLUS_TProtoSpeedSetting__Descriptor,
            new string[] { "ValueLower", "ValueUpper", "TimeInterval", "Opration", "DetalValue", });
        internal__static_BTSPLUS_CurrErrCount__Descriptor = Descriptor.MessageTypes[30];
        internal__static_BTSPLUS_CurrErrCount__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.CurrErrCount, global::BTSPLUS.CurrErrCount.Builder>(
            internal__static_BTSPLUS_CurrErrCount__Descriptor,
            new string[] { "ErrCount", "ErrRange", });
        internal__static_BTSPLUS_TProtoBiasDeviate__Descriptor = Descriptor.MessageTypes[31];
        internal__static_BTSPLUS_TProtoBiasDeviate__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBiasDeviate, global::BTSPLUS.TProtoBiasDeviate.Builder>(
            internal__static_BTSPLUS_TProtoBiasDeviate__Descriptor,
            new string[] { "ValueLower", "ValueUpper", "DetalValue", });
        internal__static_BTSPLUS_TProtoBiasDeviateCond__Descriptor = Descriptor.MessageTypes[32];
        internal__static_BTSPLUS_TProtoBiasDeviateCond__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBiasDeviateCond, global::BTSPLUS.TProtoBiasDeviateCond.Builder>(
            internal__static_BTSPLUS_TProtoBiasDeviateCond__Descriptor,
            new string[] { "BiasDeviate", "ErrCount", "TimeInterval", });
        internal__static_BTSPLUS_TProtoAddVolt__Descriptor = Descriptor.MessageTypes[33];
        internal__static_BTSPLUS_TProtoAddVolt__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAddVolt, global::BTSPLUS.TProtoAddVolt.Builder>(
            internal__static_BTSPLUS_TProtoAddVolt__Descriptor,
            new string[] { "VoltDiffAbs", "LiveTime", });
        internal__static_BTSPLUS_TProtoGlobalPowUpLow__Descriptor = Descriptor.MessageTypes[34];
        internal__static_BTSPLUS_TProtoGlobalPowUpLow__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoGlobalPowUpLow, global::BTSPLUS.TProtoGlobalPowUpLow.Builder>(
            internal__static_BTSPLUS_TProtoGlobalPowUpLow__Descriptor,
            new string[] { "OperatorConditionH", "PowH", "OperatorConditionL", "PowL", });
        internal__static_BTSPLUS_TProtoCapEngBaseValue__Descriptor = Descriptor.MessageTypes[35];
        internal__static_BTSPLUS_TProtoCapEngBaseValue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCapEngBaseValue, global::BTSPLUS.TProtoCapEngBaseValue.Builder>(
            internal__static_BTSPLUS_TProtoCapEngBaseValue__Descriptor,
            new string[] { "ClearValue", "CapValue", "EngValue", });
        internal__static_BTSPLUS_TProtoMultTemp__Descriptor = Descriptor.MessageTypes[36];
        internal__static_BTSPLUS_TProtoMultTemp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMultTemp, global::BTSPLUS.TProtoMultTemp.Builder>(
            internal__static_BTSPLUS_TProtoMultTemp__Descriptor,
            new string[] { "MultTemp", "MultChNum", "HasMultTempOper", });
        internal__static_BTSPLUS_TProtoIntervalVolDeviate__Descriptor = Descriptor.MessageTypes[37];
        internal__static_BTSPLUS_TProtoIntervalVolDeviate__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoIntervalVolDeviate, global::BTSPLUS.TProtoIntervalVolDeviate.Builder>(
            internal__static_BTSPLUS_TProtoIntervalVolDeviate__Descriptor,
            new string[] { "IntervalTime", "IdleVol", "BusyVol", "LiveTime", });
        internal__static_BTSPLUS_TProtoPrtVoltDrop__Descriptor = Descriptor.MessageTypes[38];
        internal__static_BTSPLUS_TProtoPrtVoltDrop__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPrtVoltDrop, global::BTSPLUS.TProtoPrtVoltDrop.Builder>(
            internal__static_BTSPLUS_TProtoPrtVoltDrop__Descriptor,
            new string[] { "Value", "Time", });
        internal__static_BTSPLUS_TProtoSecTempUnion__Descriptor = Descriptor.MessageTypes[39];
        internal__static_BTSPLUS_TProtoSecTempUnion__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSecTempUnion, global::BTSPLUS.TProtoSecTempUnion.Builder>(
            internal__static_BTSPLUS_TProtoSecTempUnion__Descriptor,
            new string[] { "SecondTempUpper", "SecondTempUpperCnt", "SecondTempUpperSmokeCnt", });
        internal__static_BTSPLUS_TProtoFreeCurr__Descriptor = Descriptor.MessageTypes[40];
        internal__static_BTSPLUS_TProtoFreeCurr__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFreeCurr, global::BTSPLUS.TProtoFreeCurr.Builder>(
            internal__static_BTSPLUS_TProtoFreeCurr__Descriptor,
            new string[] { "FreeCurr", "LiveTime", });
        internal__static_BTSPLUS_TProtoLoopResi__Descriptor = Descriptor.MessageTypes[41];
        internal__static_BTSPLUS_TProtoLoopResi__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLoopResi, global::BTSPLUS.TProtoLoopResi.Builder>(
            internal__static_BTSPLUS_TProtoLoopResi__Descriptor,
            new string[] { "LoopResi", "LoopResiDetalVol", "LoopResiDiffVol", "LoopResiDiffCur", "LoopResiDelay", "CurrSections", });
        internal__static_BTSPLUS_TProtoLoopResiCurrSection__Descriptor = Descriptor.MessageTypes[42];
        internal__static_BTSPLUS_TProtoLoopResiCurrSection__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLoopResiCurrSection, global::BTSPLUS.TProtoLoopResiCurrSection.Builder>(
            internal__static_BTSPLUS_TProtoLoopResiCurrSection__Descriptor,
            new string[] { "CurrUpper", "CurrLower", "IR", });
        internal__static_BTSPLUS_TProtoTempResumAuto__Descriptor = Descriptor.MessageTypes[43];
        internal__static_BTSPLUS_TProtoTempResumAuto__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempResumAuto, global::BTSPLUS.TProtoTempResumAuto.Builder>(
            internal__static_BTSPLUS_TProtoTempResumAuto__Descriptor,
            new string[] { "UpTemp", "LowTemp", });
        internal__static_BTSPLUS_TProtoN2User__Descriptor = Descriptor.MessageTypes[44];
        internal__static_BTSPLUS_TProtoN2User__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2User, global::BTSPLUS.TProtoN2User.Builder>(
            internal__static_BTSPLUS_TProtoN2User__Descriptor,
            new string[] { "V1", "V2", "V3", "V4", "V5", "V6", "V7", "T1", "T2", "T3", "T4", "P1", "P2", "S1", });
        internal__static_BTSPLUS_TProtoN2Cond__Descriptor = Descriptor.MessageTypes[45];
        internal__static_BTSPLUS_TProtoN2Cond__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2Cond, global::BTSPLUS.TProtoN2Cond.Builder>(
            internal__static_BTSPLUS_TProtoN2Cond__Descriptor,
            new string[] { "ChangeVal", "AbnormalCnt", "LiveTime", });
        internal__static_BTSPLUS_TProtoN2BiasCond__Descriptor = Descriptor.MessageTypes[46];
        internal__static_BTSPLUS_TProtoN2BiasCond__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2BiasCond, global::BTSPLUS.TProtoN2BiasCond.Builder>(
            internal__static_BTSPLUS_TProtoN2BiasCond__Descriptor,
            new string[] { "ErrCount", "LiveTime", "BiasDeviate", });
        internal__static_BTSPLUS_TProtoN2ChangeCond__Descriptor = Descriptor.MessageTypes[47];
        internal__static_BTSPLUS_TProtoN2ChangeCond__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2ChangeCond, global::BTSPLUS.TProtoN2ChangeCond.Builder>(
            internal__static_BTSPLUS_TProtoN2ChangeCond__Descriptor,
            new string[] { "ChangeUp", "ChangeDown", "ChangeTime", "LiveTime", });
        internal__static_BTSPLUS_TProtoN2DiffCond__Descriptor = Descriptor.MessageTypes[48];
        internal__static_BTSPLUS_TProtoN2DiffCond__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoN2DiffCond, global::BTSPLUS.TProtoN2DiffCond.Builder>(
            internal__static_BTSPLUS_TProtoN2DiffCond__Descriptor,
            new string[] { "VolAbs", "VolPer", "LiveTime", });
        internal__static_BTSPLUS_TProtoPPMUser__Descriptor = Descriptor.MessageTypes[49];
        internal__static_BTSPLUS_TProtoPPMUser__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPPMUser, global::BTSPLUS.TProtoPPMUser.Builder>(
            internal__static_BTSPLUS_TProtoPPMUser__Descriptor,
            new string[] { "LResi", "RResi", "UResi", "DResi", "Press", });
        internal__static_BTSPLUS_TProtoPPMCond__Descriptor = Descriptor.MessageTypes[50];
        internal__static_BTSPLUS_TProtoPPMCond__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPPMCond, global::BTSPLUS.TProtoPPMCond.Builder>(
            internal__static_BTSPLUS_TProtoPPMCond__Descriptor,
            new string[] { "F1", "F2", "F3", "F4", "F5", });
        internal__static_BTSPLUS_TProtoPPMRange__Descriptor = Descriptor.MessageTypes[51];
        internal__static_BTSPLUS_TProtoPPMRange__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPPMRange, global::BTSPLUS.TProtoPPMRange.Builder>(
            internal__static_BTSPLUS_TProtoPPMRange__Descriptor,
            new string[] { "Upper", "Lower", "LiveTime", });
        internal__static_BTSPLUS_TProtoDtdt__Descriptor = Descriptor.MessageTypes[52];
        internal__static_BTSPLUS_TProtoDtdt__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDtdt, global::BTSPLUS.TProtoDtdt.Builder>(
            internal__static_BTSPLUS_TProtoDtdt__Descriptor,
            new string[] { "TheDT", "Timedt", });
        internal__static_BTSPLUS_TProtoRateValueOnTime__Descriptor = Descriptor.MessageTypes[53];
        internal__static_BTSPLUS_TProtoRateValueOnTime__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoRateValueOnTime, global::BTSPLUS.TProtoRateValueOnTime.Builder>(
            internal__static_BTSPLUS_TProtoRateValueOnTime__Descriptor,
            new string[] { "RateValue", "RateTime", });
        internal__static_BTSPLUS_TProtoVBBT__Descriptor = Descriptor.MessageTypes[54];
        internal__static_BTSPLUS_TProtoVBBT__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVBBT, global::BTSPLUS.TProtoVBBT.Builder>(
            internal__static_BTSPLUS_TProtoVBBT__Descriptor,
            new string[] { "Time", "Bias", });
        internal__static_BTSPLUS_TProtoTailBattery__Descriptor = Descriptor.MessageTypes[55];
        internal__static_BTSPLUS_TProtoTailBattery__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTailBattery, global::BTSPLUS.TProtoTailBattery.Builder>(
            internal__static_BTSPLUS_TProtoTailBattery__Descriptor,
            new string[] { "FinishedChlCount", "TimeOut", });
        internal__static_BTSPLUS_TProtoVoltOnTime__Descriptor = Descriptor.MessageTypes[56];
        internal__static_BTSPLUS_TProtoVoltOnTime__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltOnTime, global::BTSPLUS.TProtoVoltOnTime.Builder>(
            internal__static_BTSPLUS_TProtoVoltOnTime__Descriptor,
            new string[] { "Time", "VoltValue", });
        internal__static_BTSPLUS_TProtoVoltRiseSpeed__Descriptor = Descriptor.MessageTypes[57];
        internal__static_BTSPLUS_TProtoVoltRiseSpeed__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltRiseSpeed, global::BTSPLUS.TProtoVoltRiseSpeed.Builder>(
            internal__static_BTSPLUS_TProtoVoltRiseSpeed__Descriptor,
            new string[] { "StartCap", "EndCap", "RiseValue", });
        internal__static_BTSPLUS_TProtoVoltIntervalDeviation__Descriptor = Descriptor.MessageTypes[58];
        internal__static_BTSPLUS_TProtoVoltIntervalDeviation__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVoltIntervalDeviation, global::BTSPLUS.TProtoVoltIntervalDeviation.Builder>(
            internal__static_BTSPLUS_TProtoVoltIntervalDeviation__Descriptor,
            new string[] { "RecordTime", "IntervalTime", "DiffVolt", });
        internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__Descriptor = Descriptor.MessageTypes[59];
        internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoChgDchgStartVoltRate, global::BTSPLUS.TProtoChgDchgStartVoltRate.Builder>(
            internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__Descriptor,
            new string[] { "Time", "Volt", });
        internal__static_BTSPLUS_TProtoCycleCap__Descriptor = Descriptor.MessageTypes[60];
        internal__static_BTSPLUS_TProtoCycleCap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCycleCap, global::BTSPLUS.TProtoCycleCap.Builder>(
            internal__static_BTSPLUS_TProtoCycleCap__Descriptor,
            new string[] { "Cap", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::google.protobuf.Wrappers.RegisterAllExtensions(registry);
        global::BTSPLUS.StepInfo.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::google.protobuf.Wrappers.Descriptor, 
        global::BTSPLUS.StepInfo.Descriptor, 
        }, assigner);
    }
    
    #endregion
    
  }
}

#endregion Designer generated code
