// Generated from PlcStatusInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PlcStatusInfo {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketPlcStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPlcStatus, global::BTSPLUS.TPacketPlcStatus.Builder> internal__static_BTSPLUS_TPacketPlcStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcStatus_N2__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_N2, global::BTSPLUS.TProtoPlcStatus_N2.Builder> internal__static_BTSPLUS_TProtoPlcStatus_N2__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcStatus_N128__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_N128, global::BTSPLUS.TProtoPlcStatus_N128.Builder> internal__static_BTSPLUS_TProtoPlcStatus_N128__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcStatus_MTW__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_MTW, global::BTSPLUS.TProtoPlcStatus_MTW.Builder> internal__static_BTSPLUS_TProtoPlcStatus_MTW__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcStatus_AU__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_AU, global::BTSPLUS.TProtoPlcStatus_AU.Builder> internal__static_BTSPLUS_TProtoPlcStatus_AU__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcStatus_Air__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_Air, global::BTSPLUS.TProtoPlcStatus_Air.Builder> internal__static_BTSPLUS_TProtoPlcStatus_Air__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAUStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAUStatus, global::BTSPLUS.TProtoAUStatus.Builder> internal__static_BTSPLUS_TProtoAUStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAUStatusItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAUStatusItem, global::BTSPLUS.TProtoAUStatusItem.Builder> internal__static_BTSPLUS_TProtoAUStatusItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAirStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAirStatus, global::BTSPLUS.TProtoAirStatus.Builder> internal__static_BTSPLUS_TProtoAirStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoMTWStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMTWStatus, global::BTSPLUS.TProtoMTWStatus.Builder> internal__static_BTSPLUS_TProtoMTWStatus__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static PlcStatusInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNQbGNTdGF0dXNJbmZvLnByb3RvEgdCVFNQTFVTGh5nb29nbGUvcHJvdG9i",
            "dWYvd3JhcHBlcnMucHJvdG8iuQIKEFRQYWNrZXRQbGNTdGF0dXMSGAoHUGxj",
            "VHlwZRgBIAEoDVIHUGxjVHlwZRIeCgpDb21tU3RhdHVzGAIgASgNUgpDb21t",
            "U3RhdHVzEisKAk4yGAMgASgLMhsuQlRTUExVUy5UUHJvdG9QbGNTdGF0dXNf",
            "TjJSAk4yEjEKBE4xMjgYBCABKAsyHS5CVFNQTFVTLlRQcm90b1BsY1N0YXR1",
            "c19OMTI4UgROMTI4Ei4KA01UVxgFIAEoCzIcLkJUU1BMVVMuVFByb3RvUGxj",
            "U3RhdHVzX01UV1IDTVRXEisKAkFVGAYgASgLMhsuQlRTUExVUy5UUHJvdG9Q",
            "bGNTdGF0dXNfQVVSAkFVEi4KA0FpchgHIAEoCzIcLkJUU1BMVVMuVFByb3Rv",
            "UGxjU3RhdHVzX0FpclIDQWlyIhQKElRQcm90b1BsY1N0YXR1c19OMiIWChRU",
            "UHJvdG9QbGNTdGF0dXNfTjEyOCIVChNUUHJvdG9QbGNTdGF0dXNfTVRXIhQK",
            "ElRQcm90b1BsY1N0YXR1c19BVSIVChNUUHJvdG9QbGNTdGF0dXNfQWlyIssC",
            "Cg5UUHJvdG9BVVN0YXR1cxIaCghGaXhMZXZlbBgBIAEoDVIIRml4TGV2ZWwS",
            "MwoGU3RhdHVzGAIgAygLMhsuQlRTUExVUy5UUHJvdG9BVVN0YXR1c0l0ZW1S",
            "BlN0YXR1cxISCgRUZW1wGAMgAygCUgRUZW1wEhwKCVJlYWxQcmVzcxgEIAMo",
            "AlIJUmVhbFByZXNzEhoKCFNldFByZXNzGAUgAygCUghTZXRQcmVzcxIgCgtG",
            "aXhDb21lRnJvbRgGIAMoDVILRml4Q29tZUZyb20SGAoHQmFyQ29kZRgHIAMo",
            "DFIHQmFyQ29kZRIgCgtCYXRTZXJpYWxObxgIIAMoDVILQmF0U2VyaWFsTm8S",
            "IgoMTG9jYXRpb25BZGRyGAkgAygNUgxMb2NhdGlvbkFkZHISGAoHU2V0VGVt",
            "cBgKIAMoAlIHU2V0VGVtcCIUChJUUHJvdG9BVVN0YXR1c0l0ZW0ipwgKD1RQ",
            "cm90b0FpclN0YXR1cxIaCghGaXhMZXZlbBgBIAEoDVIIRml4TGV2ZWwSFgoG",
            "SW5UcmF5GAIgAygNUgZJblRyYXkSGAoHSGFzVHJheRgDIAMoDVIHSGFzVHJh",
            "eRJECg5DeWxpbmRlckZvcmVJbhgEIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVIOQ3lsaW5kZXJGb3JlSW4SRAoOQ3lsaW5kZXJCYWNrSW4Y",
            "BSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDkN5bGluZGVy",
            "QmFja0luEkIKDVNtb2tlUGFydGljbHMYBiABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuVUludDMyVmFsdWVSDVNtb2tlUGFydGljbHMSPAoKU21va2VTY29wZRgH",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIKU21va2VTY29w",
            "ZRI6CglEb29yU3RhdGUYCCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSCURvb3JTdGF0ZRJMChJDeWxpbmRlclBvd2VyU3RhdGUYCSABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSEkN5bGluZGVyUG93ZXJT",
            "dGF0ZRI+CgtXenlBaXJTdGF0ZRgKIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVILV3p5QWlyU3RhdGUSPgoLTG93QWlyU3RhdGUYCyABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSC0xvd0FpclN0YXRlEkAK",
            "DEhpZ2hBaXJTdGF0ZRgMIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVIMSGlnaEFpclN0YXRlEjoKCUlzVHJheVRvcBgNIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIJSXNUcmF5VG9wEjoKCUF1dG9TdGF0",
            "ZRgOIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIJQXV0b1N0",
            "YXRlEjwKCkxpZ2h0U3RhdGUYDyABKAsyHC5nb29nbGUucHJvdG9idWYuVUlu",
            "dDMyVmFsdWVSCkxpZ2h0U3RhdGUSQAoMU3ByYXlSZXF1ZXN0GBAgASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgxTcHJheVJlcXVlc3QSIAoL",
            "TmVnQWlyVmFsdWUYESADKAJSC05lZ0FpclZhbHVlEhgKB0VudlRlbXAYEiAD",
            "KAJSB0VudlRlbXASHgoKT3B0aW9uVHlwZRgTIAMoDVIKT3B0aW9uVHlwZRIY",
            "CgdFcnJDb2RlGBQgAygNUgdFcnJDb2RlItUbCg9UUHJvdG9NVFdTdGF0dXMS",
            "GgoIRml4TGV2ZWwYASABKA1SCEZpeExldmVsEhoKCFNldFByZXNzGAIgAygC",
            "UghTZXRQcmVzcxIcCglSZWFsUHJlc3MYAyADKAJSCVJlYWxQcmVzcxI8CgpB",
            "dXRvU3RhdHVzGAQgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "UgpBdXRvU3RhdHVzEjoKCUZpeFNoaWVsZBgFIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5VSW50MzJWYWx1ZVIJRml4U2hpZWxkEjwKClNtb2tlQWxhcm0YBiAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSClNtb2tlQWxhcm0S",
            "OgoJRml4U3RhdHVzGAcgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUglGaXhTdGF0dXMSOAoITWF0ZXJpYWwYCCABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSCE1hdGVyaWFsEkAKDEZpeFRlbXBSYW5nZRgJ",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIMRml4VGVtcFJh",
            "bmdlEjYKB1JlcXVlc3QYCiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSB1JlcXVlc3QSIAoLUHJlc3NDaGFuZ2UYCyADKA1SC1ByZXNzQ2hh",
            "bmdlEh4KCldvcmtGaW5pc2gYDCADKA1SCldvcmtGaW5pc2gSFAoFSGVhcnQY",
            "DSADKA1SBUhlYXJ0EhwKCVJ1blN0YXR1cxgOIAMoDVIJUnVuU3RhdHVzEj4K",
            "C0NhbGlUcmlnZ2VyGA8gASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUgtDYWxpVHJpZ2dlchI8CgpDYWxpRmluaXNoGBAgASgLMhwuZ29vZ2xl",
            "LnByb3RvYnVmLlVJbnQzMlZhbHVlUgpDYWxpRmluaXNoEkAKDFByZXNzRXJy",
            "U3RvcBgRIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIMUHJl",
            "c3NFcnJTdG9wEhQKBU1vdmUyGBIgAygNUgVNb3ZlMhIcCglGYW5TdGF0dXMY",
            "EyADKA1SCUZhblN0YXR1cxI4CghGb3JlY2FzdBgUIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5VSW50MzJWYWx1ZVIIRm9yZWNhc3QSRAoOU3BvdENoZWNrU3Rh",
            "cnQYFSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDlNwb3RD",
            "aGVja1N0YXJ0EkYKD1Nwb3RDaGVja1Jlc3VsdBgWIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5VSW50MzJWYWx1ZVIPU3BvdENoZWNrUmVzdWx0EkQKDlNwb3RD",
            "aGVja0RvaW5nGBcgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "Ug5TcG90Q2hlY2tEb2luZxJCCg1UZW1wSGVhcnRTdG9wGBggASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg1UZW1wSGVhcnRTdG9wEj4KC0Zp",
            "eFBvbGFyaXR5GBkgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "UgtGaXhQb2xhcml0eRJIChBGaXhBYm5vcm1hbEFsYXJtGBogASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUhBGaXhBYm5vcm1hbEFsYXJtEkwK",
            "ElBhcnRpY2xlU21va2VBbGFybRgbIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVISUGFydGljbGVTbW9rZUFsYXJtEkAKDENPU21va2VBbGFy",
            "bRgcIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIMQ09TbW9r",
            "ZUFsYXJtEjoKCUFsbG93RmVlZBgdIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVIJQWxsb3dGZWVkEj4KC1ZvbEN1ckNoZWNrGB4gASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgtWb2xDdXJDaGVjaxI4CghG",
            "aXJlMTIzMBgfIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVII",
            "RmlyZTEyMzASRAoORmlyZVNwcmF5U3RhcnQYICABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSDkZpcmVTcHJheVN0YXJ0EhgKB0VudlRlbXAY",
            "ISADKAJSB0VudlRlbXASSgoRU3lzQWlyUHJlc3NTdGF0dXMYIiABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSEVN5c0FpclByZXNzU3RhdHVz",
            "ElIKFVNtb2tlRXhoYXVzdEZhblN0YXR1cxgjIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5VSW50MzJWYWx1ZVIVU21va2VFeGhhdXN0RmFuU3RhdHVzEkwKEkxp",
            "Z2h0QWN0aXZhdFN0YXR1cxgkIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50",
            "MzJWYWx1ZVISTGlnaHRBY3RpdmF0U3RhdHVzEkQKDlVyZ2VudFBvd2Vyb2Zm",
            "GCUgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg5VcmdlbnRQ",
            "b3dlcm9mZhJGCg9OZWVkbGVCZWRTdGF0dXMYJiABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSD05lZWRsZUJlZFN0YXR1cxImCg5OZWVkbGVC",
            "ZWRFdmVudBgnIAMoDVIOTmVlZGxlQmVkRXZlbnQSPAoKVHJheVN0YXR1cxgo",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIKVHJheVN0YXR1",
            "cxI6CglGaXJlU3BhcnkYKSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSCUZpcmVTcGFyeRJECg5GaXJlU3BhcnlGYXVsdBgqIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIORmlyZVNwYXJ5RmF1bHQSOgoJ",
            "Q29tU3RhdHVzGCsgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "UglDb21TdGF0dXMSRAoOTmVlZGxlQmVkQ2xvc2UYLCABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSDk5lZWRsZUJlZENsb3NlEjoKCUZpcmVM",
            "ZXZlbBgtIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIJRmly",
            "ZUxldmVsEj4KC1ZvbFN1ZGRlbmx5GC4gASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlVJbnQzMlZhbHVlUgtWb2xTdWRkZW5seRJOChNTaW5nbGVDZWxsVGVtcEFs",
            "YXJtGC8gASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUhNTaW5n",
            "bGVDZWxsVGVtcEFsYXJtEkwKEk11bHRpQ2VsbFRlbXBBbGFybRgwIAEoCzIc",
            "Lmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVISTXVsdGlDZWxsVGVtcEFs",
            "YXJtElgKGFNpbmdsZUNlbGxFYXJseVRlbXBBbGFybRgxIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIYU2luZ2xlQ2VsbEVhcmx5VGVtcEFs",
            "YXJtEkAKDEZpeEFibm9yU3RvcBgyIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVIMRml4QWJub3JTdG9wEjIKBU1vdmUxGDMgASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgVNb3ZlMRI2CgdUdXJuQ2FwGDQg",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgdUdXJuQ2FwEj4K",
            "C0dsb2JhbFZvbFVwGDUgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUgtHbG9iYWxWb2xVcBI8CgpBY2Nlc3NEb29yGDYgASgLMhwuZ29vZ2xl",
            "LnByb3RvYnVmLlVJbnQzMlZhbHVlUgpBY2Nlc3NEb29yEkAKDFRlbXBDaGFu",
            "Z2VPSxg3IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIMVGVt",
            "cENoYW5nZU9LEkIKDVByZXNzQ2hhbmdlT0sYOCABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSDVByZXNzQ2hhbmdlT0sSRgoPUHVzaFBvbGxJ",
            "blBsYWNlGDkgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg9Q",
            "dXNoUG9sbEluUGxhY2USQgoNUHVzaFBvbGxSZXNldBg6IAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVINUHVzaFBvbGxSZXNldBIYCgdMYW1U",
            "ZW1wGDsgAygCUgdMYW1UZW1wEiYKDkluc3BlY3Rpb25UZW1wGDwgAygCUg5J",
            "bnNwZWN0aW9uVGVtcGIGcHJvdG8z"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketPlcStatus__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketPlcStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPlcStatus, global::BTSPLUS.TPacketPlcStatus.Builder>(
            internal__static_BTSPLUS_TPacketPlcStatus__Descriptor,
            new string[] { "PlcType", "CommStatus", "N2", "N128", "MTW", "AU", "Air", });
        internal__static_BTSPLUS_TProtoPlcStatus_N2__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TProtoPlcStatus_N2__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_N2, global::BTSPLUS.TProtoPlcStatus_N2.Builder>(
            internal__static_BTSPLUS_TProtoPlcStatus_N2__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoPlcStatus_N128__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TProtoPlcStatus_N128__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_N128, global::BTSPLUS.TProtoPlcStatus_N128.Builder>(
            internal__static_BTSPLUS_TProtoPlcStatus_N128__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoPlcStatus_MTW__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TProtoPlcStatus_MTW__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_MTW, global::BTSPLUS.TProtoPlcStatus_MTW.Builder>(
            internal__static_BTSPLUS_TProtoPlcStatus_MTW__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoPlcStatus_AU__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TProtoPlcStatus_AU__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_AU, global::BTSPLUS.TProtoPlcStatus_AU.Builder>(
            internal__static_BTSPLUS_TProtoPlcStatus_AU__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoPlcStatus_Air__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TProtoPlcStatus_Air__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_Air, global::BTSPLUS.TProtoPlcStatus_Air.Builder>(
            internal__static_BTSPLUS_TProtoPlcStatus_Air__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoAUStatus__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TProtoAUStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAUStatus, global::BTSPLUS.TProtoAUStatus.Builder>(
            internal__static_BTSPLUS_TProtoAUStatus__Descriptor,
            new string[] { "FixLevel", "Status", "Temp", "RealPress", "SetPress", "FixComeFrom", "BarCode", "BatSerialNo", "LocationAddr", "SetTemp", });
        internal__static_BTSPLUS_TProtoAUStatusItem__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TProtoAUStatusItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAUStatusItem, global::BTSPLUS.TProtoAUStatusItem.Builder>(
            internal__static_BTSPLUS_TProtoAUStatusItem__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoAirStatus__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TProtoAirStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAirStatus, global::BTSPLUS.TProtoAirStatus.Builder>(
            internal__static_BTSPLUS_TProtoAirStatus__Descriptor,
            new string[] { "FixLevel", "InTray", "HasTray", "CylinderForeIn", "CylinderBackIn", "SmokeParticls", "SmokeScope", "DoorState", "CylinderPowerState", "WzyAirState", "LowAirState", "HighAirState", "IsTrayTop", "AutoState", "LightState", "SprayRequest", "NegAirValue", "EnvTemp", "OptionType", "ErrCode", });
        internal__static_BTSPLUS_TProtoMTWStatus__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSPLUS_TProtoMTWStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMTWStatus, global::BTSPLUS.TProtoMTWStatus.Builder>(
            internal__static_BTSPLUS_TProtoMTWStatus__Descriptor,
            new string[] { "FixLevel", "SetPress", "RealPress", "AutoStatus", "FixShield", "SmokeAlarm", "FixStatus", "Material", "FixTempRange", "Request", "PressChange", "WorkFinish", "Heart", "RunStatus", "CaliTrigger", "CaliFinish", "PressErrStop", "Move2", "FanStatus", "Forecast", "SpotCheckStart", "SpotCheckResult", "SpotCheckDoing", "TempHeartStop", "FixPolarity", "FixAbnormalAlarm", "ParticleSmokeAlarm", "COSmokeAlarm", "AllowFeed", "VolCurCheck", "Fire1230", "FireSprayStart", "EnvTemp", "SysAirPressStatus", "SmokeExhaustFanStatus", "LightActivatStatus", "UrgentPoweroff", "NeedleBedStatus", "NeedleBedEvent", "TrayStatus", "FireSpary", "FireSparyFault", "ComStatus", "NeedleBedClose", "FireLevel", "VolSuddenly", "SingleCellTempAlarm", "MultiCellTempAlarm", "SingleCellEarlyTempAlarm", "FixAbnorStop", "Move1", "TurnCap", "GlobalVolUp", "AccessDoor", "TempChangeOK", "PressChangeOK", "PushPollInPlace", "PushPollReset", "LamTemp", "InspectionTemp", });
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
}

#endregion Designer generated code
