// Generated from DeviceInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class DeviceInfo {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketGetDeviceList__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetDeviceList, global::BTSPLUS.TPacketGetDeviceList.Builder> internal__static_BTSPLUS_TPacketGetDeviceList__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoDevItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDevItem, global::BTSPLUS.TProtoDevItem.Builder> internal__static_BTSPLUS_TProtoDevItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespGetDeviceList__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetDeviceList, global::BTSPLUS.TRespGetDeviceList.Builder> internal__static_BTSPLUS_TRespGetDeviceList__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespUpdateDevStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespUpdateDevStatus, global::BTSPLUS.TRespUpdateDevStatus.Builder> internal__static_BTSPLUS_TRespUpdateDevStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespAbnormalDevStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespAbnormalDevStatus, global::BTSPLUS.TRespAbnormalDevStatus.Builder> internal__static_BTSPLUS_TRespAbnormalDevStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketDeleteOfflineDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketDeleteOfflineDev, global::BTSPLUS.TPacketDeleteOfflineDev.Builder> internal__static_BTSPLUS_TPacketDeleteOfflineDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespDeleteOfflineDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespDeleteOfflineDev, global::BTSPLUS.TRespDeleteOfflineDev.Builder> internal__static_BTSPLUS_TRespDeleteOfflineDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketSelectDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSelectDev, global::BTSPLUS.TPacketSelectDev.Builder> internal__static_BTSPLUS_TPacketSelectDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespSelectDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSelectDev, global::BTSPLUS.TRespSelectDev.Builder> internal__static_BTSPLUS_TRespSelectDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketGetDeviceInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetDeviceInfo, global::BTSPLUS.TPacketGetDeviceInfo.Builder> internal__static_BTSPLUS_TPacketGetDeviceInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoXwjDataType__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjDataType, global::BTSPLUS.TProtoXwjDataType.Builder> internal__static_BTSPLUS_TProtoXwjDataType__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoXwjInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjInfo, global::BTSPLUS.TProtoXwjInfo.Builder> internal__static_BTSPLUS_TProtoXwjInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAuxChlItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAuxChlItem, global::BTSPLUS.TProtoAuxChlItem.Builder> internal__static_BTSPLUS_TProtoAuxChlItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAuxChlMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAuxChlMap, global::BTSPLUS.TProtoAuxChlMap.Builder> internal__static_BTSPLUS_TProtoAuxChlMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TParallelMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TParallelMap, global::BTSPLUS.TParallelMap.Builder> internal__static_BTSPLUS_TParallelMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TThermostatMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TThermostatMap, global::BTSPLUS.TThermostatMap.Builder> internal__static_BTSPLUS_TThermostatMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtAdapter__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtAdapter, global::BTSPLUS.TProtoExtAdapter.Builder> internal__static_BTSPLUS_TProtoExtAdapter__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevConfigInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevConfigInfo, global::BTSPLUS.TProtoExtDevConfigInfo.Builder> internal__static_BTSPLUS_TProtoExtDevConfigInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoDeviceInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDeviceInfo, global::BTSPLUS.TProtoDeviceInfo.Builder> internal__static_BTSPLUS_TProtoDeviceInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoXwjInfo83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjInfo83, global::BTSPLUS.TProtoXwjInfo83.Builder> internal__static_BTSPLUS_TProtoXwjInfo83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoChlMap83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoChlMap83, global::BTSPLUS.TProtoChlMap83.Builder> internal__static_BTSPLUS_TProtoChlMap83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoParalInfo83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoParalInfo83, global::BTSPLUS.TProtoParalInfo83.Builder> internal__static_BTSPLUS_TProtoParalInfo83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoTempBox83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempBox83, global::BTSPLUS.TProtoTempBox83.Builder> internal__static_BTSPLUS_TProtoTempBox83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_DevInfo83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.DevInfo83, global::BTSPLUS.DevInfo83.Builder> internal__static_BTSPLUS_DevInfo83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespGetDeviceInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetDeviceInfo, global::BTSPLUS.TRespGetDeviceInfo.Builder> internal__static_BTSPLUS_TRespGetDeviceInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketGetVersionInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetVersionInfo, global::BTSPLUS.TPacketGetVersionInfo.Builder> internal__static_BTSPLUS_TPacketGetVersionInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespGetVersionInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetVersionInfo, global::BTSPLUS.TRespGetVersionInfo.Builder> internal__static_BTSPLUS_TRespGetVersionInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketGetAdapterConfig__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetAdapterConfig, global::BTSPLUS.TPacketGetAdapterConfig.Builder> internal__static_BTSPLUS_TPacketGetAdapterConfig__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespGetAdapterConfig__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetAdapterConfig, global::BTSPLUS.TRespGetAdapterConfig.Builder> internal__static_BTSPLUS_TRespGetAdapterConfig__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static DeviceInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBEZXZpY2VJbmZvLnByb3RvEgdCVFNQTFVTGg5EYXRhVHlwZS5wcm90bxoO",
            "U3RlcEluZm8ucHJvdG8iFgoUVFBhY2tldEdldERldmljZUxpc3QifQoNVFBy",
            "b3RvRGV2SXRlbRIYCgdEZXZUeXBlGAEgASgNUgdEZXZUeXBlEhQKBURldklE",
            "GAIgASgNUgVEZXZJRBIYCgdWZXJzaW9uGAMgASgNUgdWZXJzaW9uEiIKDE9u",
            "TGluZVN0YXR1cxgEIAEoDVIMT25MaW5lU3RhdHVzInIKElRSZXNwR2V0RGV2",
            "aWNlTGlzdBIqCgREZXZzGAEgAygLMhYuQlRTUExVUy5UUHJvdG9EZXZJdGVt",
            "UgREZXZzEjAKB0FibkRldnMYAiADKAsyFi5CVFNQTFVTLlRQcm90b0Rldkl0",
            "ZW1SB0FibkRldnMiLgoUVFJlc3BVcGRhdGVEZXZTdGF0dXMSFgoGU3RhdHVz",
            "GAEgASgNUgZTdGF0dXMiMAoWVFJlc3BBYm5vcm1hbERldlN0YXR1cxIWCgZT",
            "dGF0dXMYASABKA1SBlN0YXR1cyIZChdUUGFja2V0RGVsZXRlT2ZmbGluZURl",
            "diIXChVUUmVzcERlbGV0ZU9mZmxpbmVEZXYiEgoQVFBhY2tldFNlbGVjdERl",
            "diIQCg5UUmVzcFNlbGVjdERldiIWChRUUGFja2V0R2V0RGV2aWNlSW5mbyJD",
            "ChFUUHJvdG9Yd2pEYXRhVHlwZRIuCghEYXRhVHlwZRgBIAEoDjISLkJUU1BM",
            "VVMuVERhdGFUeXBlUghEYXRhVHlwZSLDAwoNVFByb3RvWHdqSW5mbxIUCgVY",
            "d2pObxgBIAEoDVIFWHdqTm8SMAoHWHdqVHlwZRgCIAEoDjIWLkJUU1BMVVMu",
            "VFByb3RvWFdKVHlwZVIHWHdqVHlwZRIaCghMYW5ndWFnZRgDIAEoDVIITGFu",
            "Z3VhZ2USFgoGR3VpZE5vGAQgASgMUgZHdWlkTm8SGgoIR3VpZFRpbWUYBSAB",
            "KAxSCEd1aWRUaW1lEiAKC1NvZnRWZXJzaW9uGAYgASgMUgtTb2Z0VmVyc2lv",
            "bhIcCglGYWN0b3J5U04YByABKAxSCUZhY3RvcnlTThIgCgtGYWN0b3J5VGlt",
            "ZRgIIAEoDFILRmFjdG9yeVRpbWUSHgoKWHdqQ2hhbm5lbBgJIAEoDVIKWHdq",
            "Q2hhbm5lbBI2CghEYXRhVHlwZRgKIAMoCzIaLkJUU1BMVVMuVFByb3RvWHdq",
            "RGF0YVR5cGVSCERhdGFUeXBlEiAKC0NoZ0N1clJhbmdlGAsgAygCUgtDaGdD",
            "dXJSYW5nZRIiCgxEY2hnQ3VyUmFuZ2UYDCADKAJSDERjaGdDdXJSYW5nZRIa",
            "CghWb2xSYW5nZRgNIAEoAlIIVm9sUmFuZ2UidgoQVFByb3RvQXV4Q2hsSXRl",
            "bRIaCghBdXhDaGxJRBgBIAEoDVIIQXV4Q2hsSUQSLgoIRGF0YVR5cGUYAiAB",
            "KA4yEi5CVFNQTFVTLlREYXRhVHlwZVIIRGF0YVR5cGUSFgoGVHlwZUlEGAMg",
            "ASgNUgZUeXBlSUQiYgoPVFByb3RvQXV4Q2hsTWFwEhwKCU1haW5DaGxJRBgB",
            "IAEoDVIJTWFpbkNobElEEjEKBkF1eENobBgCIAMoCzIZLkJUU1BMVVMuVFBy",
            "b3RvQXV4Q2hsSXRlbVIGQXV4Q2hsIkYKDFRQYXJhbGxlbE1hcBIWCgZNYWlu",
            "Q2gYASABKA1SBk1haW5DaBIeCgpQYXJhbGxlbENoGAIgAygNUgpQYXJhbGxl",
            "bENoIpIBCg5UVGhlcm1vc3RhdE1hcBIYCgdEZXZUeXBlGAEgASgNUgdEZXZU",
            "eXBlEiIKDFRoZXJtb3N0YXRJRBgCIAEoDVIMVGhlcm1vc3RhdElEEhgKB0Zs",
            "b29ySUQYAyABKA1SB0Zsb29ySUQSEAoDQ2hzGAQgAygNUgNDaHMSFgoGRGV2",
            "SURzGAUgAygNUgZEZXZJRHMijgEKEFRQcm90b0V4dEFkYXB0ZXISIAoLQWRh",
            "cHRlclR5cGUYASABKA1SC0FkYXB0ZXJUeXBlEiIKDEFkYXB0ZXJad2pJUBgC",
            "IAEoDFIMQWRhcHRlclp3aklQEjQKFUFkYXB0ZXJDb25maWdGaWxlR1VJRBgD",
            "IAEoDFIVQWRhcHRlckNvbmZpZ0ZpbGVHVUlEIlwKFlRQcm90b0V4dERldkNv",
            "bmZpZ0luZm8SQgoNRXh0RGV2TWFwSW5mbxgBIAMoCzIcLkJUU1BMVVMuVEV4",
            "dGVybmFsRGV2TWFwSW5mb1INRXh0RGV2TWFwSW5mbyL/AwoQVFByb3RvRGV2",
            "aWNlSW5mbxIWCgZHdWlkTm8YASABKAxSBkd1aWRObxIgCgtTb2Z0VmVyc2lv",
            "bhgCIAEoDFILU29mdFZlcnNpb24SGAoHWndqRnVuYxgDIAMoDVIHWndqRnVu",
            "YxIwCgdYd2pJbmZvGAQgAygLMhYuQlRTUExVUy5UUHJvdG9Yd2pJbmZvUgdY",
            "d2pJbmZvEjYKCUF1eENobE1hcBgFIAMoCzIYLkJUU1BMVVMuVFByb3RvQXV4",
            "Q2hsTWFwUglBdXhDaGxNYXASMQoIUGFyYWxsZWwYBiADKAsyFS5CVFNQTFVT",
            "LlRQYXJhbGxlbE1hcFIIUGFyYWxsZWwSNwoKVGhlcm1vc3RhdBgHIAMoCzIX",
            "LkJUU1BMVVMuVFRoZXJtb3N0YXRNYXBSClRoZXJtb3N0YXQSOQoLRXh0ZXJu",
            "YWxEZXYYCCADKAsyFy5CVFNQTFVTLlRUaGVybW9zdGF0TWFwUgtFeHRlcm5h",
            "bERldhI5CgpFeHRBZGFwdGVyGAkgAygLMhkuQlRTUExVUy5UUHJvdG9FeHRB",
            "ZGFwdGVyUgpFeHRBZGFwdGVyEksKEEV4dERldkNvbmZpZ0luZm8YCiABKAsy",
            "Hy5CVFNQTFVTLlRQcm90b0V4dERldkNvbmZpZ0luZm9SEEV4dERldkNvbmZp",
            "Z0luZm8iiwMKD1RQcm90b1h3akluZm84MxIUCgVYd2pObxgBIAEoDVIFWHdq",
            "Tm8SGgoIRnVuY3Rpb24YAiABKA1SCEZ1bmN0aW9uEhgKB0NobFR5cGUYAyAB",
            "KA1SB0NobFR5cGUSHgoKWHdqQ2hhbm5lbBgEIAEoDVIKWHdqQ2hhbm5lbBIW",
            "CgZHdWlkTm8YBSABKAxSBkd1aWRObxIaCghHdWlkVGltZRgGIAEoDFIIR3Vp",
            "ZFRpbWUSIAoLU29mdFZlcnNpb24YByABKAxSC1NvZnRWZXJzaW9uEhoKCENo",
            "Z1JhbmdlGAggASgCUghDaGdSYW5nZRIcCglEQ2hnUmFuZ2UYCSABKAJSCURD",
            "aGdSYW5nZRIcCglDdXJyUmFuZ2UYCiADKAJSCUN1cnJSYW5nZRIaCghWb2xS",
            "YW5nZRgLIAEoAlIIVm9sUmFuZ2USHAoJVGVtcFJhbmdlGAwgASgCUglUZW1w",
            "UmFuZ2USJAoNSW5uZXJSZXNSYW5nZRgNIAEoAlINSW5uZXJSZXNSYW5nZSKM",
            "AQoOVFByb3RvQ2hsTWFwODMSFgoGVW5pdElEGAEgASgNUgZVbml0SUQSFAoF",
            "Q2hsSUQYAiABKA1SBUNobElEEhwKCVJlYWxDaGxJRBgDIAEoDVIJUmVhbENo",
            "bElEEhQKBUF1eElEGAQgASgNUgVBdXhJRBIYCgdDaGxUeXBlGAUgASgNUgdD",
            "aGxUeXBlIlsKEVRQcm90b1BhcmFsSW5mbzgzEhgKB1BhcmFsSUQYASABKA1S",
            "B1BhcmFsSUQSFgoGVW5pdElEGAIgASgNUgZVbml0SUQSFAoFQ2hsSUQYAyAB",
            "KA1SBUNobElEIpkBCg9UUHJvdG9UZW1wQm94ODMSIAoLVGVtcEJveFR5cGUY",
            "ASABKA1SC1RlbXBCb3hUeXBlEhYKBlVuaXRJRBgCIAEoDVIGVW5pdElEEhQK",
            "BUNobElEGAMgASgNUgVDaGxJRBIcCglUZW1wQm94SUQYBCABKA1SCVRlbXBC",
            "b3hJRBIYCgdGbG9vcklEGAUgASgNUgdGbG9vcklEItICCglEZXZJbmZvODMS",
            "FgoGR3VpZE5vGAEgASgMUgZHdWlkTm8SIAoLU29mdFZlcnNpb24YAiABKAxS",
            "C1NvZnRWZXJzaW9uEhgKB1p3akZ1bmMYAyADKA1SB1p3akZ1bmMSMgoHWHdq",
            "SW5mbxgEIAMoCzIYLkJUU1BMVVMuVFByb3RvWHdqSW5mbzgzUgdYd2pJbmZv",
            "Ei8KBkNobE1hcBgFIAMoCzIXLkJUU1BMVVMuVFByb3RvQ2hsTWFwODNSBkNo",
            "bE1hcBI4CglQYXJhbEluZm8YBiADKAsyGi5CVFNQTFVTLlRQcm90b1BhcmFs",
            "SW5mbzgzUglQYXJhbEluZm8SMgoHVGVtcEJveBgHIAMoCzIYLkJUU1BMVVMu",
            "VFByb3RvVGVtcEJveDgzUgdUZW1wQm94Eh4KCkV4dEFkYXB0ZXIYCCABKAxS",
            "CkV4dEFkYXB0ZXIiyQEKElRSZXNwR2V0RGV2aWNlSW5mbxIYCgdWZXJzaW9u",
            "GAEgASgNUgdWZXJzaW9uEg4KAklQGAIgASgMUgJJUBIWCgZSZW1hcmsYAyAB",
            "KAlSBlJlbWFyaxI5CgpEZXZpY2VJbmZvGAQgASgLMhkuQlRTUExVUy5UUHJv",
            "dG9EZXZpY2VJbmZvUgpEZXZpY2VJbmZvEjYKDERldmljZUluZm84MxgFIAEo",
            "CzISLkJUU1BMVVMuRGV2SW5mbzgzUgxEZXZpY2VJbmZvODMiRQoVVFBhY2tl",
            "dEdldFZlcnNpb25JbmZvEhQKBUNobElEGAEgASgNUgVDaGxJRBIWCgZUZXN0",
            "SUQYAiABKA1SBlRlc3RJRCL7AwoTVFJlc3BHZXRWZXJzaW9uSW5mbxIUCgVD",
            "aGxJRBgBIAEoDVIFQ2hsSUQSFgoGVGVzdElEGAIgASgNUgZUZXN0SUQSHAoJ",
            "U2VydmVyVmVyGAMgASgMUglTZXJ2ZXJWZXISIgoMQ3VyU2VydmVyVmVyGAQg",
            "ASgMUgxDdXJTZXJ2ZXJWZXISFgoGWndqVmVyGAUgASgMUgZad2pWZXISFAoF",
            "WndqU24YBiABKAxSBVp3alNuEjgKC01haW5Yd2pJbmZvGAcgASgLMhYuQlRT",
            "UExVUy5UUHJvdG9Yd2pJbmZvUgtNYWluWHdqSW5mbxI2CgpBdXhYd2pJbmZv",
            "GAggAygLMhYuQlRTUExVUy5UUHJvdG9Yd2pJbmZvUgpBdXhYd2pJbmZvEhYK",
            "Bkd1aWRObxgJIAEoDFIGR3VpZE5vEhoKCEd1aWRUaW1lGAogASgMUghHdWlk",
            "VGltZRIgCgtGYWN0b3J5VGltZRgLIAEoDFILRmFjdG9yeVRpbWUSIAoLQ29w",
            "eUNvdW50ZXIYDCABKA1SC0NvcHlDb3VudGVyEhgKB0NOUFRpbWUYDSABKAxS",
            "B0NOUFRpbWUSIAoLQ05QTGFuZ3VhZ2UYDiABKA1SC0NOUExhbmd1YWdlEiAK",
            "C0NOUENvbXBhdGliGA8gASgNUgtDTlBDb21wYXRpYiIZChdUUGFja2V0R2V0",
            "QWRhcHRlckNvbmZpZyIrChVUUmVzcEdldEFkYXB0ZXJDb25maWcSEgoER3Vp",
            "ZBgBIAEoDFIER3VpZCotCg1UUHJvdG9YV0pUeXBlEg0KCVh3ak5vcm1hbBAA",
            "Eg0KCUNhaWxiYXRvchABYgZwcm90bzM="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketGetDeviceList__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketGetDeviceList__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetDeviceList, global::BTSPLUS.TPacketGetDeviceList.Builder>(
            internal__static_BTSPLUS_TPacketGetDeviceList__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoDevItem__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TProtoDevItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDevItem, global::BTSPLUS.TProtoDevItem.Builder>(
            internal__static_BTSPLUS_TProtoDevItem__Descriptor,
            new string[] { "DevType", "DevID", "Version", "OnLineStatus", });
        internal__static_BTSPLUS_TRespGetDeviceList__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TRespGetDeviceList__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetDeviceList, global::BTSPLUS.TRespGetDeviceList.Builder>(
            internal__static_BTSPLUS_TRespGetDeviceList__Descriptor,
            new string[] { "Devs", "AbnDevs", });
        internal__static_BTSPLUS_TRespUpdateDevStatus__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TRespUpdateDevStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespUpdateDevStatus, global::BTSPLUS.TRespUpdateDevStatus.Builder>(
            internal__static_BTSPLUS_TRespUpdateDevStatus__Descriptor,
            new string[] { "Status", });
        internal__static_BTSPLUS_TRespAbnormalDevStatus__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TRespAbnormalDevStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespAbnormalDevStatus, global::BTSPLUS.TRespAbnormalDevStatus.Builder>(
            internal__static_BTSPLUS_TRespAbnormalDevStatus__Descriptor,
            new string[] { "Status", });
        internal__static_BTSPLUS_TPacketDeleteOfflineDev__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TPacketDeleteOfflineDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketDeleteOfflineDev, global::BTSPLUS.TPacketDeleteOfflineDev.Builder>(
            internal__static_BTSPLUS_TPacketDeleteOfflineDev__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TRespDeleteOfflineDev__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TRespDeleteOfflineDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespDeleteOfflineDev, global::BTSPLUS.TRespDeleteOfflineDev.Builder>(
            internal__static_BTSPLUS_TRespDeleteOfflineDev__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TPacketSelectDev__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TPacketSelectDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSelectDev, global::BTSPLUS.TPacketSelectDev.Builder>(
            internal__static_BTSPLUS_TPacketSelectDev__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TRespSelectDev__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TRespSelectDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSelectDev, global::BTSPLUS.TRespSelectDev.Builder>(
            internal__static_BTSPLUS_TRespSelectDev__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TPacketGetDeviceInfo__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSPLUS_TPacketGetDeviceInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetDeviceInfo, global::BTSPLUS.TPacketGetDeviceInfo.Builder>(
            internal__static_BTSPLUS_TPacketGetDeviceInfo__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoXwjDataType__Descriptor = Descriptor.MessageTypes[10];
        internal__static_BTSPLUS_TProtoXwjDataType__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjDataType, global::BTSPLUS.TProtoXwjDataType.Builder>(
            internal__static_BTSPLUS_TProtoXwjDataType__Descriptor,
            new string[] { "DataType", });
        internal__static_BTSPLUS_TProtoXwjInfo__Descriptor = Descriptor.MessageTypes[11];
        internal__static_BTSPLUS_TProtoXwjInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjInfo, global::BTSPLUS.TProtoXwjInfo.Builder>(
            internal__static_BTSPLUS_TProtoXwjInfo__Descriptor,
            new string[] { "XwjNo", "XwjType", "Language", "GuidNo", "GuidTime", "SoftVersion", "FactorySN", "FactoryTime", "XwjChannel", "DataType", "ChgCurRange", "DchgCurRange", "VolRange", });
        internal__static_BTSPLUS_TProtoAuxChlItem__Descriptor = Descriptor.MessageTypes[12];
        internal__static_BTSPLUS_TProtoAuxChlItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAuxChlItem, global::BTSPLUS.TProtoAuxChlItem.Builder>(
            internal__static_BTSPLUS_TProtoAuxChlItem__Descriptor,
            new string[] { "AuxChlID", "DataType", "TypeID", });
        internal__static_BTSPLUS_TProtoAuxChlMap__Descriptor = Descriptor.MessageTypes[13];
        internal__static_BTSPLUS_TProtoAuxChlMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAuxChlMap, global::BTSPLUS.TProtoAuxChlMap.Builder>(
            internal__static_BTSPLUS_TProtoAuxChlMap__Descriptor,
            new string[] { "MainChlID", "AuxChl", });
        internal__static_BTSPLUS_TParallelMap__Descriptor = Descriptor.MessageTypes[14];
        internal__static_BTSPLUS_TParallelMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TParallelMap, global::BTSPLUS.TParallelMap.Builder>(
            internal__static_BTSPLUS_TParallelMap__Descriptor,
            new string[] { "MainCh", "ParallelCh", });
        internal__static_BTSPLUS_TThermostatMap__Descriptor = Descriptor.MessageTypes[15];
        internal__static_BTSPLUS_TThermostatMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TThermostatMap, global::BTSPLUS.TThermostatMap.Builder>(
            internal__static_BTSPLUS_TThermostatMap__Descriptor,
            new string[] { "DevType", "ThermostatID", "FloorID", "Chs", "DevIDs", });
        internal__static_BTSPLUS_TProtoExtAdapter__Descriptor = Descriptor.MessageTypes[16];
        internal__static_BTSPLUS_TProtoExtAdapter__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtAdapter, global::BTSPLUS.TProtoExtAdapter.Builder>(
            internal__static_BTSPLUS_TProtoExtAdapter__Descriptor,
            new string[] { "AdapterType", "AdapterZwjIP", "AdapterConfigFileGUID", });
        internal__static_BTSPLUS_TProtoExtDevConfigInfo__Descriptor = Descriptor.MessageTypes[17];
        internal__static_BTSPLUS_TProtoExtDevConfigInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevConfigInfo, global::BTSPLUS.TProtoExtDevConfigInfo.Builder>(
            internal__static_BTSPLUS_TProtoExtDevConfigInfo__Descriptor,
            new string[] { "ExtDevMapInfo", });
        internal__static_BTSPLUS_TProtoDeviceInfo__Descriptor = Descriptor.MessageTypes[18];
        internal__static_BTSPLUS_TProtoDeviceInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDeviceInfo, global::BTSPLUS.TProtoDeviceInfo.Builder>(
            internal__static_BTSPLUS_TProtoDeviceInfo__Descriptor,
            new string[] { "GuidNo", "SoftVersion", "ZwjFunc", "XwjInfo", "AuxChlMap", "Parallel", "Thermostat", "ExternalDev", "ExtAdapter", "ExtDevConfigInfo", });
        internal__static_BTSPLUS_TProtoXwjInfo83__Descriptor = Descriptor.MessageTypes[19];
        internal__static_BTSPLUS_TProtoXwjInfo83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjInfo83, global::BTSPLUS.TProtoXwjInfo83.Builder>(
            internal__static_BTSPLUS_TProtoXwjInfo83__Descriptor,
            new string[] { "XwjNo", "Function", "ChlType", "XwjChannel", "GuidNo", "GuidTime", "SoftVersion", "ChgRange", "DChgRange", "CurrRange", "VolRange", "TempRange", "InnerResRange", });
        internal__static_BTSPLUS_TProtoChlMap83__Descriptor = Descriptor.MessageTypes[20];
        internal__static_BTSPLUS_TProtoChlMap83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoChlMap83, global::BTSPLUS.TProtoChlMap83.Builder>(
            internal__static_BTSPLUS_TProtoChlMap83__Descriptor,
            new string[] { "UnitID", "ChlID", "RealChlID", "AuxID", "ChlType", });
        internal__static_BTSPLUS_TProtoParalInfo83__Descriptor = Descriptor.MessageTypes[21];
        internal__static_BTSPLUS_TProtoParalInfo83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoParalInfo83, global::BTSPLUS.TProtoParalInfo83.Builder>(
            internal__static_BTSPLUS_TProtoParalInfo83__Descriptor,
            new string[] { "ParalID", "UnitID", "ChlID", });
        internal__static_BTSPLUS_TProtoTempBox83__Descriptor = Descriptor.MessageTypes[22];
        internal__static_BTSPLUS_TProtoTempBox83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempBox83, global::BTSPLUS.TProtoTempBox83.Builder>(
            internal__static_BTSPLUS_TProtoTempBox83__Descriptor,
            new string[] { "TempBoxType", "UnitID", "ChlID", "TempBoxID", "FloorID", });
        internal__static_BTSPLUS_DevInfo83__Descriptor = Descriptor.MessageTypes[23];
        internal__static_BTSPLUS_DevInfo83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.DevInfo83, global::BTSPLUS.DevInfo83.Builder>(
            internal__static_BTSPLUS_DevInfo83__Descriptor,
            new string[] { "GuidNo", "SoftVersion", "ZwjFunc", "XwjInfo", "ChlMap", "ParalInfo", "TempBox", "ExtAdapter", });
        internal__static_BTSPLUS_TRespGetDeviceInfo__Descriptor = Descriptor.MessageTypes[24];
        internal__static_BTSPLUS_TRespGetDeviceInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetDeviceInfo, global::BTSPLUS.TRespGetDeviceInfo.Builder>(
            internal__static_BTSPLUS_TRespGetDeviceInfo__Descriptor,
            new string[] { "Version", "IP", "Remark", "DeviceInfo", "DeviceInfo83", });
        internal__static_BTSPLUS_TPacketGetVersionInfo__Descriptor = Descriptor.MessageTypes[25];
        internal__static_BTSPLUS_TPacketGetVersionInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetVersionInfo, global::BTSPLUS.TPacketGetVersionInfo.Builder>(
            internal__static_BTSPLUS_TPacketGetVersionInfo__Descriptor,
            new string[] { "ChlID", "TestID", });
        internal__static_BTSPLUS_TRespGetVersionInfo__Descriptor = Descriptor.MessageTypes[26];
        internal__static_BTSPLUS_TRespGetVersionInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetVersionInfo, global::BTSPLUS.TRespGetVersionInfo.Builder>(
            internal__static_BTSPLUS_TRespGetVersionInfo__Descriptor,
            new string[] { "ChlID", "TestID", "ServerVer", "CurServerVer", "ZwjVer", "ZwjSn", "MainXwjInfo", "AuxXwjInfo", "GuidNo", "GuidTime", "FactoryTime", "CopyCounter", "CNPTime", "CNPLanguage", "CNPCompatib", });
        internal__static_BTSPLUS_TPacketGetAdapterConfig__Descriptor = Descriptor.MessageTypes[27];
        internal__static_BTSPLUS_TPacketGetAdapterConfig__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetAdapterConfig, global::BTSPLUS.TPacketGetAdapterConfig.Builder>(
            internal__static_BTSPLUS_TPacketGetAdapterConfig__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TRespGetAdapterConfig__Descriptor = Descriptor.MessageTypes[28];
        internal__static_BTSPLUS_TRespGetAdapterConfig__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetAdapterConfig, global::BTSPLUS.TRespGetAdapterConfig.Builder>(
            internal__static_BTSPLUS_TRespGetAdapterConfig__Descriptor,
            new string[] { "Guid", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::BTSPLUS.DataType.RegisterAllExtensions(registry);
        global::BTSPLUS.StepInfo.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::BTSPLUS.DataType.Descriptor, 
        global::BTSPLUS.StepInfo.Descriptor, 
        }, assigner);
    }
    
    #endregion
    
  }
  #region Enums
  public enum TProtoXWJType {
    XwjNormal = 0,
    Cailbator = 1,
  }
  
  #endregion
  
}

#endregion Designer generated code
