// Generated from StepInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class StepInfo {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoGlobalVoltUpLow__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoGlobalVoltUpLow, global::BTSPLUS.TProtoGlobalVoltUpLow.Builder> internal__static_BTSPLUS_TProtoGlobalVoltUpLow__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepCondition, global::BTSPLUS.TProtoStepCondition.Builder> internal__static_BTSPLUS_TProtoStepCondition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoEnvironment__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoEnvironment, global::BTSPLUS.TProtoEnvironment.Builder> internal__static_BTSPLUS_TProtoEnvironment__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBmsTriggerSendSignal, global::BTSPLUS.TProtoBmsTriggerSendSignal.Builder> internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondition, global::BTSPLUS.TProtoExtDevCondition.Builder> internal__static_BTSPLUS_TProtoExtDevCondition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAutoPlcCondition__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAutoPlcCondition, global::BTSPLUS.TProtoAutoPlcCondition.Builder> internal__static_BTSPLUS_TProtoAutoPlcCondition__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCondCmp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondCmp, global::BTSPLUS.TProtoExtDevCondCmp.Builder> internal__static_BTSPLUS_TProtoExtDevCondCmp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCondSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondSet, global::BTSPLUS.TProtoExtDevCondSet.Builder> internal__static_BTSPLUS_TProtoExtDevCondSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepGlobalProtect__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepGlobalProtect, global::BTSPLUS.TProtoStepGlobalProtect.Builder> internal__static_BTSPLUS_TProtoStepGlobalProtect__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TStepThrowParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStepThrowParam, global::BTSPLUS.TStepThrowParam.Builder> internal__static_BTSPLUS_TStepThrowParam__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TExternalDevMapInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDevMapInfo, global::BTSPLUS.TExternalDevMapInfo.Builder> internal__static_BTSPLUS_TExternalDevMapInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TCycleStatistics__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TCycleStatistics, global::BTSPLUS.TCycleStatistics.Builder> internal__static_BTSPLUS_TCycleStatistics__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static StepInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5TdGVwSW5mby5wcm90bxIHQlRTUExVUxoeZ29vZ2xlL3Byb3RvYnVmL3dy",
            "YXBwZXJzLnByb3RvIsUCChVUUHJvdG9HbG9iYWxWb2x0VXBMb3cSRQoST3Bl",
            "cmF0b3JDb25kaXRpb25IGAEgASgOMhUuQlRTUExVUy5UQ25kT3BlcmF0b3JS",
            "Ek9wZXJhdG9yQ29uZGl0aW9uSBIxCgVWb2x0SBgCIAEoCzIbLmdvb2dsZS5w",
            "cm90b2J1Zi5GbG9hdFZhbHVlUgVWb2x0SBJFChJPcGVyYXRvckNvbmRpdGlv",
            "bkwYAyABKA4yFS5CVFNQTFVTLlRDbmRPcGVyYXRvclIST3BlcmF0b3JDb25k",
            "aXRpb25MEjEKBVZvbHRMGAQgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0",
            "VmFsdWVSBVZvbHRMEjgKCGxpdmVUaW1lGAUgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUghsaXZlVGltZSLiCAoTVFByb3RvU3RlcENvbmRp",
            "dGlvbhIYCgdDbXBUeXBlGAEgASgNUgdDbXBUeXBlEh4KCkV4cENvZGVCdWYY",
            "AiABKAxSCkV4cENvZGVCdWYSGAoHRXhwQ29kZRgDIAEoCVIHRXhwQ29kZRIg",
            "CgtFeHBDb2RlTmFtZRgEIAEoCVILRXhwQ29kZU5hbWUSEgoERnVuYxgFIAEo",
            "DVIERnVuYxIcCglBcnJheVR5cGUYBiABKA1SCUFycmF5VHlwZRIaCghBcnJh",
            "eU51bRgHIAEoDVIIQXJyYXlOdW0SQwoRT3BlcmF0b3JDb25kaXRpb24YCCAB",
            "KA4yFS5CVFNQTFVTLlRDbmRPcGVyYXRvclIRT3BlcmF0b3JDb25kaXRpb24S",
            "HgoKSnVtcFN0ZXBObxgJIAEoDVIKSnVtcFN0ZXBObxIaCghDbXBEYXRhRhgK",
            "IAEoAVIIQ21wRGF0YUYSGAoHQ21wRGF0YRgLIAEoDVIHQ21wRGF0YRIgCgtH",
            "cm91cEFjdGlvbhgMIAMoDVILR3JvdXBBY3Rpb24SHgoKR2xvYmFsVHlwZRgN",
            "IAEoDVIKR2xvYmFsVHlwZRIiCgxHbG9iYWxVc2VySUQYDiABKA1SDEdsb2Jh",
            "bFVzZXJJRBIgCgtHbG9iYWxWYXJJRBgPIAEoDVILR2xvYmFsVmFySUQSFAoF",
            "QXV4SUQYECABKA1SBUF1eElEEhwKCVdhdGVyRmxvdxgRIAEoAlIJV2F0ZXJG",
            "bG93EhwKCVdhdGVyVGVtcBgSIAEoAlIJV2F0ZXJUZW1wEhwKCVJhdGVWYWx1",
            "ZRgTIAEoAlIJUmF0ZVZhbHVlEhoKCFJhdGVUaW1lGBQgASgNUghSYXRlVGlt",
            "ZRI8CgtFbnZpcm9ubWVudBgVIAEoCzIaLkJUU1BMVVMuVFByb3RvRW52aXJv",
            "bm1lbnRSC0Vudmlyb25tZW50EhwKCVJhbmRvbU1pbhgWIAEoAlIJUmFuZG9t",
            "TWluEhwKCVJhbmRvbU1heBgXIAEoAlIJUmFuZG9tTWF4EkkKDUJtc1NlbmRT",
            "aWduYWwYGCABKAsyIy5CVFNQTFVTLlRQcm90b0Jtc1RyaWdnZXJTZW5kU2ln",
            "bmFsUg1CbXNTZW5kU2lnbmFsEkgKD0V4dERldkNvbmRpdGlvbhgZIAEoCzIe",
            "LkJUU1BMVVMuVFByb3RvRXh0RGV2Q29uZGl0aW9uUg9FeHREZXZDb25kaXRp",
            "b24SQQoLQXV0b1BsY0NvbmQYGiABKAsyHy5CVFNQTFVTLlRQcm90b0F1dG9Q",
            "bGNDb25kaXRpb25SC0F1dG9QbGNDb25kEkIKDUV4dERldkNvbmRDbXAYGyAB",
            "KAsyHC5CVFNQTFVTLlRQcm90b0V4dERldkNvbmRDbXBSDUV4dERldkNvbmRD",
            "bXASQgoNRXh0RGV2Q29uZFNldBgcIAEoCzIcLkJUU1BMVVMuVFByb3RvRXh0",
            "RGV2Q29uZFNldFINRXh0RGV2Q29uZFNldCITChFUUHJvdG9FbnZpcm9ubWVu",
            "dCIcChpUUHJvdG9CbXNUcmlnZ2VyU2VuZFNpZ25hbCIXChVUUHJvdG9FeHRE",
            "ZXZDb25kaXRpb24iGAoWVFByb3RvQXV0b1BsY0NvbmRpdGlvbiIVChNUUHJv",
            "dG9FeHREZXZDb25kQ21wIhUKE1RQcm90b0V4dERldkNvbmRTZXQiigYKF1RQ",
            "cm90b1N0ZXBHbG9iYWxQcm90ZWN0EioKEFZhbGlkQXV4Q2hsQ291bnQYASAB",
            "KA1SEFZhbGlkQXV4Q2hsQ291bnQSOQoJVGVtcFVwcGVyGAIgASgLMhsuZ29v",
            "Z2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSCVRlbXBVcHBlchI5CglUZW1wTG93",
            "ZXIYAyABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIJVGVtcExv",
            "d2VyEkMKDlNjcmFtVm9sdFVwcGVyGAQgASgLMhsuZ29vZ2xlLnByb3RvYnVm",
            "LkZsb2F0VmFsdWVSDlNjcmFtVm9sdFVwcGVyEkMKDlNjcmFtVm9sdExvd2Vy",
            "GAUgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSDlNjcmFtVm9s",
            "dExvd2VyEkcKEFRlbXBFYXJseVdhcm5pbmcYBiABKAsyGy5nb29nbGUucHJv",
            "dG9idWYuRmxvYXRWYWx1ZVIQVGVtcEVhcmx5V2FybmluZxI9CgtUZW1wV2Fy",
            "bmluZxgHIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgtUZW1w",
            "V2FybmluZxI5CglGcmVlQ3VyckgYCCABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVIJRnJlZUN1cnJIEjkKCUZyZWVDdXJyTBgJIAEoCzIbLmdv",
            "b2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUglGcmVlQ3VyckwSOAoKVGhyb3dQ",
            "YXJhbRgKIAMoCzIYLkJUU1BMVVMuVFN0ZXBUaHJvd1BhcmFtUgpUaHJvd1Bh",
            "cmFtEkwKEkV4dGVybmFsRGV2TWFwSW5mbxgLIAEoCzIcLkJUU1BMVVMuVEV4",
            "dGVybmFsRGV2TWFwSW5mb1ISRXh0ZXJuYWxEZXZNYXBJbmZvEj0KDEN5Y2xl",
            "U3RhdGljcxgMIAEoCzIZLkJUU1BMVVMuVEN5Y2xlU3RhdGlzdGljc1IMQ3lj",
            "bGVTdGF0aWNzIhEKD1RTdGVwVGhyb3dQYXJhbSIVChNURXh0ZXJuYWxEZXZN",
            "YXBJbmZvIhIKEFRDeWNsZVN0YXRpc3RpY3MqGgoMVENuZE9wZXJhdG9yEgoK",
            "BmNvTm9uZRAAYgZwcm90bzM="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TProtoGlobalVoltUpLow__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TProtoGlobalVoltUpLow__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoGlobalVoltUpLow, global::BTSPLUS.TProtoGlobalVoltUpLow.Builder>(
            internal__static_BTSPLUS_TProtoGlobalVoltUpLow__Descriptor,
            new string[] { "OperatorConditionH", "VoltH", "OperatorConditionL", "VoltL", "LiveTime", });
        internal__static_BTSPLUS_TProtoStepCondition__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TProtoStepCondition__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepCondition, global::BTSPLUS.TProtoStepCondition.Builder>(
            internal__static_BTSPLUS_TProtoStepCondition__Descriptor,
            new string[] { "CmpType", "ExpCodeBuf", "ExpCode", "ExpCodeName", "Func", "ArrayType", "ArrayNum", "OperatorCondition", "JumpStepNo", "CmpDataF", "CmpData", "GroupAction", "GlobalType", "GlobalUserID", "GlobalVarID", "AuxID", "WaterFlow", "WaterTemp", "RateValue", "RateTime", "Environment", "RandomMin", "RandomMax", "BmsSendSignal", "ExtDevCondition", "AutoPlcCond", "ExtDevCondCmp", "ExtDevCondSet", });
        internal__static_BTSPLUS_TProtoEnvironment__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TProtoEnvironment__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoEnvironment, global::BTSPLUS.TProtoEnvironment.Builder>(
            internal__static_BTSPLUS_TProtoEnvironment__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBmsTriggerSendSignal, global::BTSPLUS.TProtoBmsTriggerSendSignal.Builder>(
            internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoExtDevCondition__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TProtoExtDevCondition__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondition, global::BTSPLUS.TProtoExtDevCondition.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCondition__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoAutoPlcCondition__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TProtoAutoPlcCondition__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAutoPlcCondition, global::BTSPLUS.TProtoAutoPlcCondition.Builder>(
            internal__static_BTSPLUS_TProtoAutoPlcCondition__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoExtDevCondCmp__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TProtoExtDevCondCmp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondCmp, global::BTSPLUS.TProtoExtDevCondCmp.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCondCmp__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoExtDevCondSet__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TProtoExtDevCondSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondSet, global::BTSPLUS.TProtoExtDevCondSet.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCondSet__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoStepGlobalProtect__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TProtoStepGlobalProtect__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepGlobalProtect, global::BTSPLUS.TProtoStepGlobalProtect.Builder>(
            internal__static_BTSPLUS_TProtoStepGlobalProtect__Descriptor,
            new string[] { "ValidAuxChlCount", "TempUpper", "TempLower", "ScramVoltUpper", "ScramVoltLower", "TempEarlyWarning", "TempWarning", "FreeCurrH", "FreeCurrL", "ThrowParam", "ExternalDevMapInfo", "CycleStatics", });
        internal__static_BTSPLUS_TStepThrowParam__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSPLUS_TStepThrowParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStepThrowParam, global::BTSPLUS.TStepThrowParam.Builder>(
            internal__static_BTSPLUS_TStepThrowParam__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TExternalDevMapInfo__Descriptor = Descriptor.MessageTypes[10];
        internal__static_BTSPLUS_TExternalDevMapInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDevMapInfo, global::BTSPLUS.TExternalDevMapInfo.Builder>(
            internal__static_BTSPLUS_TExternalDevMapInfo__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TCycleStatistics__Descriptor = Descriptor.MessageTypes[11];
        internal__static_BTSPLUS_TCycleStatistics__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TCycleStatistics, global::BTSPLUS.TCycleStatistics.Builder>(
            internal__static_BTSPLUS_TCycleStatistics__Descriptor,
            new string[] { });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::google.protobuf.Wrappers.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::google.protobuf.Wrappers.Descriptor, 
        }, assigner);
    }
    
    #endregion
    
  }
  #region Enums
  public enum TCndOperator {
    coNone = 0,
  }
  
  #endregion
  
}

#endregion Designer generated code
