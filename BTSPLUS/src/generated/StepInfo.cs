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
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlBlock__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlock, global::BTSPLUS.TProtoExtDevCtrlBlock.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlBlock__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItem, global::BTSPLUS.TProtoExtDevCtrlBlockItem.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo, global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.Builder> internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlBtsInfoItem, global::BTSPLUS.TProtoCtrlBtsInfoItem.Builder> internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack, global::BTSPLUS.TProtoExtDevCtrlBlockItemPack.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom, global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial, global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.Builder> internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepGlobalProtect__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepGlobalProtect, global::BTSPLUS.TProtoStepGlobalProtect.Builder> internal__static_BTSPLUS_TProtoStepGlobalProtect__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TStepThrowParam__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStepThrowParam, global::BTSPLUS.TStepThrowParam.Builder> internal__static_BTSPLUS_TStepThrowParam__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TExternalDevMapInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDevMapInfo, global::BTSPLUS.TExternalDevMapInfo.Builder> internal__static_BTSPLUS_TExternalDevMapInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TExternalDevPlcInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDevPlcInfo, global::BTSPLUS.TExternalDevPlcInfo.Builder> internal__static_BTSPLUS_TExternalDevPlcInfo__FieldAccessorTable;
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
            "RGV2Q29uZFNldFINRXh0RGV2Q29uZFNldCKWAgoRVFByb3RvRW52aXJvbm1l",
            "bnQSLwoEVGVtcBgBIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVl",
            "UgRUZW1wEi8KBEZsb3cYAiABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRW",
            "YWx1ZVIERmxvdxIxCgVQcmVzcxgDIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5G",
            "bG9hdFZhbHVlUgVQcmVzcxI9CgtBaXJQcmVzc3VyZRgEIAEoCzIbLmdvb2ds",
            "ZS5wcm90b2J1Zi5GbG9hdFZhbHVlUgtBaXJQcmVzc3VyZRItCgNCYXIYBSAB",
            "KAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIDQmFyImoKGlRQcm90",
            "b0Jtc1RyaWdnZXJTZW5kU2lnbmFsEhwKCVNlbmRJbmRleBgBIAEoDVIJU2Vu",
            "ZEluZGV4EhoKCEJtc0J1c0lEGAIgASgNUghCbXNCdXNJRBISCgROYW1lGAMg",
            "ASgJUgROYW1lIk0KFVRQcm90b0V4dERldkNvbmRpdGlvbhIYCgdDbXBUeXBl",
            "GAEgASgNUgdDbXBUeXBlEhoKCFNpZ0luZGV4GAIgAygNUghTaWdJbmRleCJq",
            "ChZUUHJvdG9BdXRvUGxjQ29uZGl0aW9uEh4KClN0YXR1c1R5cGUYASABKA1S",
            "ClN0YXR1c1R5cGUSGgoIQW5kT3JOb3QYAiABKA1SCEFuZE9yTm90EhQKBUlu",
            "ZGV4GAMgAygNUgVJbmRleCJjChNUUHJvdG9FeHREZXZDb25kQ21wEhgKB0Nt",
            "cFR5cGUYASABKA1SB0NtcFR5cGUSGgoIRnVuSW5kZXgYAiABKA1SCEZ1bklu",
            "ZGV4EhYKBlNpbmdsZRgDIAMoDVIGU2luZ2xlImsKE1RQcm90b0V4dERldkNv",
            "bmRTZXQSHgoKRW5hYmxlR290bxgBIAEoCFIKRW5hYmxlR290bxI0CgVCbG9j",
            "axgCIAEoCzIeLkJUU1BMVVMuVFByb3RvRXh0RGV2Q3RybEJsb2NrUgVCbG9j",
            "ayJzChVUUHJvdG9FeHREZXZDdHJsQmxvY2sSGAoHVmVyc2lvbhgBIAEoDVIH",
            "VmVyc2lvbhJACglCbG9ja0l0ZW0YAiADKAsyIi5CVFNQTFVTLlRQcm90b0V4",
            "dERldkN0cmxCbG9ja0l0ZW1SCUJsb2NrSXRlbSKiAQoZVFByb3RvRXh0RGV2",
            "Q3RybEJsb2NrSXRlbRJBCgdCdHNVc2VkGAEgASgLMicuQlRTUExVUy5UUHJv",
            "dG9DdHJsV3JpdGVGdW5CbG9ja0J0c0luZm9SB0J0c1VzZWQSQgoIQWxsUGFj",
            "a3MYAiADKAsyJi5CVFNQTFVTLlRQcm90b0V4dERldkN0cmxCbG9ja0l0ZW1Q",
            "YWNrUghBbGxQYWNrcyKEAQoeVFByb3RvQ3RybFdyaXRlRnVuQmxvY2tCdHNJ",
            "bmZvEiQKDVdyaXRlRnVuSW5kZXgYASABKA1SDVdyaXRlRnVuSW5kZXgSPAoJ",
            "VmFsdWVJdGVtGAIgAygLMh4uQlRTUExVUy5UUHJvdG9DdHJsQnRzSW5mb0l0",
            "ZW1SCVZhbHVlSXRlbSJJChVUUHJvdG9DdHJsQnRzSW5mb0l0ZW0SFAoFSW5k",
            "ZXgYASABKA1SBUluZGV4EhoKCFNldFZhbHVlGAIgASgJUghTZXRWYWx1ZSKA",
            "AgodVFByb3RvRXh0RGV2Q3RybEJsb2NrSXRlbVBhY2sSEAoDUGxjGAEgASgN",
            "UgNQbGMSFAoFTGV2ZWwYAiABKA1SBUxldmVsEhwKCVByb3RvVHlwZRgDIAEo",
            "DVIJUHJvdG9UeXBlEkoKC0N1c3RvbUJsb2NrGAQgASgLMiguQlRTUExVUy5U",
            "UHJvdG9FeHREZXZDdHJsQmxvY2tJdGVtQ3VzdG9tUgtDdXN0b21CbG9jaxJN",
            "CgxTcGVjaWFsQmxvY2sYBSABKAsyKS5CVFNQTFVTLlRQcm90b0V4dERldkN0",
            "cmxCbG9ja0l0ZW1TcGVjaWFsUgxTcGVjaWFsQmxvY2sitQEKH1RQcm90b0V4",
            "dERldkN0cmxCbG9ja0l0ZW1DdXN0b20SHgoKUmVxdWVzdEJ1ZhgBIAEoDFIK",
            "UmVxdWVzdEJ1ZhIYCgdSZXNwTGVuGAIgASgNUgdSZXNwTGVuEiAKC1Jlc3BI",
            "ZWFkQnVmGAMgASgMUgtSZXNwSGVhZEJ1ZhIgCgtSZXNwVGFpbEJ1ZhgEIAEo",
            "DFILUmVzcFRhaWxCdWYSFAoFR3JvdXAYBSADKA1SBUdyb3VwIqYBCiBUUHJv",
            "dG9FeHREZXZDdHJsQmxvY2tJdGVtU3BlY2lhbBIYCgdGdW5UeXBlGAEgASgN",
            "UgdGdW5UeXBlEhgKB1JlZ0FkZHIYAiABKA1SB1JlZ0FkZHISHgoKUmVnQml0",
            "QWRkchgDIAEoDVIKUmVnQml0QWRkchIYCgdEYXRhQnVmGAQgAygNUgdEYXRh",
            "QnVmEhQKBUdyb3VwGAUgAygNUgVHcm91cCKKBgoXVFByb3RvU3RlcEdsb2Jh",
            "bFByb3RlY3QSKgoQVmFsaWRBdXhDaGxDb3VudBgBIAEoDVIQVmFsaWRBdXhD",
            "aGxDb3VudBI5CglUZW1wVXBwZXIYAiABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "RmxvYXRWYWx1ZVIJVGVtcFVwcGVyEjkKCVRlbXBMb3dlchgDIAEoCzIbLmdv",
            "b2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUglUZW1wTG93ZXISQwoOU2NyYW1W",
            "b2x0VXBwZXIYBCABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIO",
            "U2NyYW1Wb2x0VXBwZXISQwoOU2NyYW1Wb2x0TG93ZXIYBSABKAsyGy5nb29n",
            "bGUucHJvdG9idWYuRmxvYXRWYWx1ZVIOU2NyYW1Wb2x0TG93ZXISRwoQVGVt",
            "cEVhcmx5V2FybmluZxgGIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZh",
            "bHVlUhBUZW1wRWFybHlXYXJuaW5nEj0KC1RlbXBXYXJuaW5nGAcgASgLMhsu",
            "Z29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSC1RlbXBXYXJuaW5nEjkKCUZy",
            "ZWVDdXJySBgIIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUglG",
            "cmVlQ3VyckgSOQoJRnJlZUN1cnJMGAkgASgLMhsuZ29vZ2xlLnByb3RvYnVm",
            "LkZsb2F0VmFsdWVSCUZyZWVDdXJyTBI4CgpUaHJvd1BhcmFtGAogAygLMhgu",
            "QlRTUExVUy5UU3RlcFRocm93UGFyYW1SClRocm93UGFyYW0STAoSRXh0ZXJu",
            "YWxEZXZNYXBJbmZvGAsgASgLMhwuQlRTUExVUy5URXh0ZXJuYWxEZXZNYXBJ",
            "bmZvUhJFeHRlcm5hbERldk1hcEluZm8SPQoMQ3ljbGVTdGF0aWNzGAwgASgL",
            "MhkuQlRTUExVUy5UQ3ljbGVTdGF0aXN0aWNzUgxDeWNsZVN0YXRpY3MieQoP",
            "VFN0ZXBUaHJvd1BhcmFtEhwKCVBhcmFtVHlwZRgBIAEoDVIJUGFyYW1UeXBl",
            "EiAKC1BhcmFtTnVtYmVyGAIgASgNUgtQYXJhbU51bWJlchImCg5HbG9iYWxW",
            "YWx1ZU51bRgDIAEoDVIOR2xvYmFsVmFsdWVOdW0iuwEKE1RFeHRlcm5hbERl",
            "dk1hcEluZm8SGAoHRGV2VHlwZRgBIAEoDVIHRGV2VHlwZRIiCgxWaXJ0dWFs",
            "QXV4SWQYAiABKA1SDFZpcnR1YWxBdXhJZBIcCglTaWduYWxOdW0YAyADKA1S",
            "CVNpZ25hbE51bRI2CgdQbGNJbmZvGAQgAygLMhwuQlRTUExVUy5URXh0ZXJu",
            "YWxEZXZQbGNJbmZvUgdQbGNJbmZvEhAKA0NobBgFIAEoDVIDQ2hsIlkKE1RF",
            "eHRlcm5hbERldlBsY0luZm8SFAoFSW5kZXgYASABKA1SBUluZGV4EhQKBUxl",
            "dmVsGAIgAygNUgVMZXZlbBIWCgZTaWduYWwYAyADKA1SBlNpZ25hbCJAChBU",
            "Q3ljbGVTdGF0aXN0aWNzEhIKBFR5cGUYASABKA1SBFR5cGUSGAoHU2ltQXNE",
            "QxgCIAEoDVIHU2ltQXNEQypLCgxUQ25kT3BlcmF0b3ISCgoGY29Ob25lEAAS",
            "FwoTT1BfTk9UX1NNQUxMRVJfVEhBThABEhYKEk9QX05PVF9CSUdHRVJfVEhB",
            "ThACYgZwcm90bzM="));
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
            new string[] { "Temp", "Flow", "Press", "AirPressure", "Bar", });
        internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoBmsTriggerSendSignal, global::BTSPLUS.TProtoBmsTriggerSendSignal.Builder>(
            internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__Descriptor,
            new string[] { "SendIndex", "BmsBusID", "Name", });
        internal__static_BTSPLUS_TProtoExtDevCondition__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TProtoExtDevCondition__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondition, global::BTSPLUS.TProtoExtDevCondition.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCondition__Descriptor,
            new string[] { "CmpType", "SigIndex", });
        internal__static_BTSPLUS_TProtoAutoPlcCondition__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TProtoAutoPlcCondition__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAutoPlcCondition, global::BTSPLUS.TProtoAutoPlcCondition.Builder>(
            internal__static_BTSPLUS_TProtoAutoPlcCondition__Descriptor,
            new string[] { "StatusType", "AndOrNot", "Index", });
        internal__static_BTSPLUS_TProtoExtDevCondCmp__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TProtoExtDevCondCmp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondCmp, global::BTSPLUS.TProtoExtDevCondCmp.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCondCmp__Descriptor,
            new string[] { "CmpType", "FunIndex", "Single", });
        internal__static_BTSPLUS_TProtoExtDevCondSet__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TProtoExtDevCondSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCondSet, global::BTSPLUS.TProtoExtDevCondSet.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCondSet__Descriptor,
            new string[] { "EnableGoto", "Block", });
        internal__static_BTSPLUS_TProtoExtDevCtrlBlock__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TProtoExtDevCtrlBlock__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlock, global::BTSPLUS.TProtoExtDevCtrlBlock.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCtrlBlock__Descriptor,
            new string[] { "Version", "BlockItem", });
        internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItem, global::BTSPLUS.TProtoExtDevCtrlBlockItem.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__Descriptor,
            new string[] { "BtsUsed", "AllPacks", });
        internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__Descriptor = Descriptor.MessageTypes[10];
        internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo, global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.Builder>(
            internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__Descriptor,
            new string[] { "WriteFunIndex", "ValueItem", });
        internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__Descriptor = Descriptor.MessageTypes[11];
        internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoCtrlBtsInfoItem, global::BTSPLUS.TProtoCtrlBtsInfoItem.Builder>(
            internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__Descriptor,
            new string[] { "Index", "SetValue", });
        internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__Descriptor = Descriptor.MessageTypes[12];
        internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack, global::BTSPLUS.TProtoExtDevCtrlBlockItemPack.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__Descriptor,
            new string[] { "Plc", "Level", "ProtoType", "CustomBlock", "SpecialBlock", });
        internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__Descriptor = Descriptor.MessageTypes[13];
        internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom, global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__Descriptor,
            new string[] { "RequestBuf", "RespLen", "RespHeadBuf", "RespTailBuf", "Group", });
        internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__Descriptor = Descriptor.MessageTypes[14];
        internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial, global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.Builder>(
            internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__Descriptor,
            new string[] { "FunType", "RegAddr", "RegBitAddr", "DataBuf", "Group", });
        internal__static_BTSPLUS_TProtoStepGlobalProtect__Descriptor = Descriptor.MessageTypes[15];
        internal__static_BTSPLUS_TProtoStepGlobalProtect__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepGlobalProtect, global::BTSPLUS.TProtoStepGlobalProtect.Builder>(
            internal__static_BTSPLUS_TProtoStepGlobalProtect__Descriptor,
            new string[] { "ValidAuxChlCount", "TempUpper", "TempLower", "ScramVoltUpper", "ScramVoltLower", "TempEarlyWarning", "TempWarning", "FreeCurrH", "FreeCurrL", "ThrowParam", "ExternalDevMapInfo", "CycleStatics", });
        internal__static_BTSPLUS_TStepThrowParam__Descriptor = Descriptor.MessageTypes[16];
        internal__static_BTSPLUS_TStepThrowParam__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStepThrowParam, global::BTSPLUS.TStepThrowParam.Builder>(
            internal__static_BTSPLUS_TStepThrowParam__Descriptor,
            new string[] { "ParamType", "ParamNumber", "GlobalValueNum", });
        internal__static_BTSPLUS_TExternalDevMapInfo__Descriptor = Descriptor.MessageTypes[17];
        internal__static_BTSPLUS_TExternalDevMapInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDevMapInfo, global::BTSPLUS.TExternalDevMapInfo.Builder>(
            internal__static_BTSPLUS_TExternalDevMapInfo__Descriptor,
            new string[] { "DevType", "VirtualAuxId", "SignalNum", "PlcInfo", "Chl", });
        internal__static_BTSPLUS_TExternalDevPlcInfo__Descriptor = Descriptor.MessageTypes[18];
        internal__static_BTSPLUS_TExternalDevPlcInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDevPlcInfo, global::BTSPLUS.TExternalDevPlcInfo.Builder>(
            internal__static_BTSPLUS_TExternalDevPlcInfo__Descriptor,
            new string[] { "Index", "Level", "Signal", });
        internal__static_BTSPLUS_TCycleStatistics__Descriptor = Descriptor.MessageTypes[19];
        internal__static_BTSPLUS_TCycleStatistics__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TCycleStatistics, global::BTSPLUS.TCycleStatistics.Builder>(
            internal__static_BTSPLUS_TCycleStatistics__Descriptor,
            new string[] { "Type", "SimAsDC", });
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
    OP_NOT_SMALLER_THAN = 1,
    OP_NOT_BIGGER_THAN = 2,
  }
  
  #endregion
  
}

#endregion Designer generated code
