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
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAirWholeStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAirWholeStatus, global::BTSPLUS.TProtoAirWholeStatus.Builder> internal__static_BTSPLUS_TProtoAirWholeStatus__FieldAccessorTable;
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
            "UHJvdG9QbGNTdGF0dXNfTjEyOCJBChNUUHJvdG9QbGNTdGF0dXNfTVRXEioK",
            "A0ZpeBgBIAMoCzIYLkJUU1BMVVMuVFByb3RvTVRXU3RhdHVzUgNGaXgicgoS",
            "VFByb3RvUGxjU3RhdHVzX0FVEikKA0ZpeBgBIAMoCzIXLkJUU1BMVVMuVFBy",
            "b3RvQVVTdGF0dXNSA0ZpeBIxCgdDb2xkRml4GAIgAygLMhcuQlRTUExVUy5U",
            "UHJvdG9BVVN0YXR1c1IHQ29sZEZpeCJ2ChNUUHJvdG9QbGNTdGF0dXNfQWly",
            "EjMKBVdob2xlGAEgASgLMh0uQlRTUExVUy5UUHJvdG9BaXJXaG9sZVN0YXR1",
            "c1IFV2hvbGUSKgoDRml4GAIgAygLMhguQlRTUExVUy5UUHJvdG9BaXJTdGF0",
            "dXNSA0ZpeCKcBQoUVFByb3RvQWlyV2hvbGVTdGF0dXMSQgoNTmVhckZpcmVB",
            "bGFybRgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVINTmVh",
            "ckZpcmVBbGFybRI+CgtGaXhBYm5vcm1hbBgCIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5VSW50MzJWYWx1ZVILRml4QWJub3JtYWwSRgoPV2hvbGVEb29yU3Rh",
            "dHVzGAMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg9XaG9s",
            "ZURvb3JTdGF0dXMSPAoKV2hvbGVIZWFydBgEIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5VSW50MzJWYWx1ZVIKV2hvbGVIZWFydBJECg5XaG9sZUF1dG9TdGF0",
            "ZRgFIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIOV2hvbGVB",
            "dXRvU3RhdGUSQAoMV2hvbGVQcm90ZWN0GAYgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUgxXaG9sZVByb3RlY3QSOgoJU3lzdGVtUnVuGAcg",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglTeXN0ZW1SdW4S",
            "MAoETW9kZRgIIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIE",
            "TW9kZRI8CgpBbGFybVJlc2V0GAkgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJ",
            "bnQzMlZhbHVlUgpBbGFybVJlc2V0EkYKD09ubGluZURldGVjdGlvbhgKIAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIPT25saW5lRGV0ZWN0",
            "aW9uIssCCg5UUHJvdG9BVVN0YXR1cxIaCghGaXhMZXZlbBgBIAEoDVIIRml4",
            "TGV2ZWwSMwoGU3RhdHVzGAIgAygLMhsuQlRTUExVUy5UUHJvdG9BVVN0YXR1",
            "c0l0ZW1SBlN0YXR1cxISCgRUZW1wGAMgAygCUgRUZW1wEhwKCVJlYWxQcmVz",
            "cxgEIAMoAlIJUmVhbFByZXNzEhoKCFNldFByZXNzGAUgAygCUghTZXRQcmVz",
            "cxIgCgtGaXhDb21lRnJvbRgGIAMoDVILRml4Q29tZUZyb20SGAoHQmFyQ29k",
            "ZRgHIAMoDFIHQmFyQ29kZRIgCgtCYXRTZXJpYWxObxgIIAMoDVILQmF0U2Vy",
            "aWFsTm8SIgoMTG9jYXRpb25BZGRyGAkgAygNUgxMb2NhdGlvbkFkZHISGAoH",
            "U2V0VGVtcBgKIAMoAlIHU2V0VGVtcCK4DgoSVFByb3RvQVVTdGF0dXNJdGVt",
            "EjoKCVJ1blN0YXR1cxgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVIJUnVuU3RhdHVzEjYKB1JlcXVlc3QYAiABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSB1JlcXVlc3QSPAoKV29ya0ZpbmlzaBgDIAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIKV29ya0ZpbmlzaBI2",
            "CgdSZXFTdG9wGAQgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "UgdSZXFTdG9wEjIKBU1vdmUyGAUgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJ",
            "bnQzMlZhbHVlUgVNb3ZlMhI+CgtTbW9rZUFsYXJtMRgGIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVILU21va2VBbGFybTESOAoITWF0ZXJp",
            "YWwYByABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCE1hdGVy",
            "aWFsEkAKDEZpeFRlbXBSYW5nZRgIIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVIMRml4VGVtcFJhbmdlEjwKClByZXNzQWxhcm0YCSABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSClByZXNzQWxhcm0SMgoF",
            "QWxsTkcYCiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSBUFs",
            "bE5HEj4KC1ByZXNzQ2hhbmdlGAsgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJ",
            "bnQzMlZhbHVlUgtQcmVzc0NoYW5nZRI8CgpBdXRvU3RhdHVzGAwgASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgpBdXRvU3RhdHVzEjoKCVBv",
            "d2VyQ2FsaRgNIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIJ",
            "UG93ZXJDYWxpEj4KC1Rlc3RpbmdBZGRyGA4gASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUgtUZXN0aW5nQWRkchI+CgtCYXJDb2RlQmluZBgP",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVILQmFyQ29kZUJp",
            "bmQSOgoJRml4U2hpZWxkGBAgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQz",
            "MlZhbHVlUglGaXhTaGllbGQSQgoNU21va2VBbGFybU9wcBgRIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVINU21va2VBbGFybU9wcBI6CglG",
            "aXhTdGF0dXMYEiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVS",
            "CUZpeFN0YXR1cxJGCg9GaXhUZW1wUmFuZ2VPcHAYEyABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSD0ZpeFRlbXBSYW5nZU9wcBIyCgVIZWFy",
            "dBgUIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIFSGVhcnQS",
            "OgoJRm9ybTVWZXJyGBUgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUglGb3JtNVZlcnISOgoJRmlyZUFsYXJtGBYgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlVJbnQzMlZhbHVlUglGaXJlQWxhcm0SQAoMRml4RG9vckNsb3Nl",
            "GBcgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgxGaXhEb29y",
            "Q2xvc2USNgoHRml4T3BlbhgYIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50",
            "MzJWYWx1ZVIHRml4T3BlbhI8CgpXaG9sZUVycm9yGBkgASgLMhwuZ29vZ2xl",
            "LnByb3RvYnVmLlVJbnQzMlZhbHVlUgpXaG9sZUVycm9yEj4KC1Ntb2tlQWxh",
            "cm0yGBogASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgtTbW9r",
            "ZUFsYXJtMhJACgxNRVNGaXJlQWxhcm0YGyABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuVUludDMyVmFsdWVSDE1FU0ZpcmVBbGFybRI+CgtGaXhSZXFTcHJheRgc",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVILRml4UmVxU3By",
            "YXkSNgoHVHVybkNhcBgdIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVIHVHVybkNhcBI6CglGYW5TdGF0dXMYHiABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSCUZhblN0YXR1cyKnCAoPVFByb3RvQWlyU3Rh",
            "dHVzEhoKCEZpeExldmVsGAEgASgNUghGaXhMZXZlbBIWCgZJblRyYXkYAiAD",
            "KA1SBkluVHJheRIYCgdIYXNUcmF5GAMgAygNUgdIYXNUcmF5EkQKDkN5bGlu",
            "ZGVyRm9yZUluGAQgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "Ug5DeWxpbmRlckZvcmVJbhJECg5DeWxpbmRlckJhY2tJbhgFIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIOQ3lsaW5kZXJCYWNrSW4SQgoN",
            "U21va2VQYXJ0aWNscxgGIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVINU21va2VQYXJ0aWNscxI8CgpTbW9rZVNjb3BlGAcgASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgpTbW9rZVNjb3BlEjoKCURvb3JT",
            "dGF0ZRgIIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIJRG9v",
            "clN0YXRlEkwKEkN5bGluZGVyUG93ZXJTdGF0ZRgJIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5VSW50MzJWYWx1ZVISQ3lsaW5kZXJQb3dlclN0YXRlEj4KC1d6",
            "eUFpclN0YXRlGAogASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "UgtXenlBaXJTdGF0ZRI+CgtMb3dBaXJTdGF0ZRgLIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5VSW50MzJWYWx1ZVILTG93QWlyU3RhdGUSQAoMSGlnaEFpclN0",
            "YXRlGAwgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgxIaWdo",
            "QWlyU3RhdGUSOgoJSXNUcmF5VG9wGA0gASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlVJbnQzMlZhbHVlUglJc1RyYXlUb3ASOgoJQXV0b1N0YXRlGA4gASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglBdXRvU3RhdGUSPAoKTGln",
            "aHRTdGF0ZRgPIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIK",
            "TGlnaHRTdGF0ZRJACgxTcHJheVJlcXVlc3QYECABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSDFNwcmF5UmVxdWVzdBIgCgtOZWdBaXJWYWx1",
            "ZRgRIAMoAlILTmVnQWlyVmFsdWUSGAoHRW52VGVtcBgSIAMoAlIHRW52VGVt",
            "cBIeCgpPcHRpb25UeXBlGBMgAygNUgpPcHRpb25UeXBlEhgKB0VyckNvZGUY",
            "FCADKA1SB0VyckNvZGUi1RsKD1RQcm90b01UV1N0YXR1cxIaCghGaXhMZXZl",
            "bBgBIAEoDVIIRml4TGV2ZWwSGgoIU2V0UHJlc3MYAiADKAJSCFNldFByZXNz",
            "EhwKCVJlYWxQcmVzcxgDIAMoAlIJUmVhbFByZXNzEjwKCkF1dG9TdGF0dXMY",
            "BCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCkF1dG9TdGF0",
            "dXMSOgoJRml4U2hpZWxkGAUgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQz",
            "MlZhbHVlUglGaXhTaGllbGQSPAoKU21va2VBbGFybRgGIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIKU21va2VBbGFybRI6CglGaXhTdGF0",
            "dXMYByABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCUZpeFN0",
            "YXR1cxI4CghNYXRlcmlhbBgIIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50",
            "MzJWYWx1ZVIITWF0ZXJpYWwSQAoMRml4VGVtcFJhbmdlGAkgASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgxGaXhUZW1wUmFuZ2USNgoHUmVx",
            "dWVzdBgKIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIHUmVx",
            "dWVzdBIgCgtQcmVzc0NoYW5nZRgLIAMoDVILUHJlc3NDaGFuZ2USHgoKV29y",
            "a0ZpbmlzaBgMIAMoDVIKV29ya0ZpbmlzaBIUCgVIZWFydBgNIAMoDVIFSGVh",
            "cnQSHAoJUnVuU3RhdHVzGA4gAygNUglSdW5TdGF0dXMSPgoLQ2FsaVRyaWdn",
            "ZXIYDyABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSC0NhbGlU",
            "cmlnZ2VyEjwKCkNhbGlGaW5pc2gYECABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "VUludDMyVmFsdWVSCkNhbGlGaW5pc2gSQAoMUHJlc3NFcnJTdG9wGBEgASgL",
            "MhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgxQcmVzc0VyclN0b3AS",
            "FAoFTW92ZTIYEiADKA1SBU1vdmUyEhwKCUZhblN0YXR1cxgTIAMoDVIJRmFu",
            "U3RhdHVzEjgKCEZvcmVjYXN0GBQgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJ",
            "bnQzMlZhbHVlUghGb3JlY2FzdBJECg5TcG90Q2hlY2tTdGFydBgVIAEoCzIc",
            "Lmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIOU3BvdENoZWNrU3RhcnQS",
            "RgoPU3BvdENoZWNrUmVzdWx0GBYgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJ",
            "bnQzMlZhbHVlUg9TcG90Q2hlY2tSZXN1bHQSRAoOU3BvdENoZWNrRG9pbmcY",
            "FyABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDlNwb3RDaGVj",
            "a0RvaW5nEkIKDVRlbXBIZWFydFN0b3AYGCABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuVUludDMyVmFsdWVSDVRlbXBIZWFydFN0b3ASPgoLRml4UG9sYXJpdHkY",
            "GSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSC0ZpeFBvbGFy",
            "aXR5EkgKEEZpeEFibm9ybWFsQWxhcm0YGiABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuVUludDMyVmFsdWVSEEZpeEFibm9ybWFsQWxhcm0STAoSUGFydGljbGVT",
            "bW9rZUFsYXJtGBsgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "UhJQYXJ0aWNsZVNtb2tlQWxhcm0SQAoMQ09TbW9rZUFsYXJtGBwgASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgxDT1Ntb2tlQWxhcm0SOgoJ",
            "QWxsb3dGZWVkGB0gASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "UglBbGxvd0ZlZWQSPgoLVm9sQ3VyQ2hlY2sYHiABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSC1ZvbEN1ckNoZWNrEjgKCEZpcmUxMjMwGB8g",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUghGaXJlMTIzMBJE",
            "Cg5GaXJlU3ByYXlTdGFydBggIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50",
            "MzJWYWx1ZVIORmlyZVNwcmF5U3RhcnQSGAoHRW52VGVtcBghIAMoAlIHRW52",
            "VGVtcBJKChFTeXNBaXJQcmVzc1N0YXR1cxgiIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5VSW50MzJWYWx1ZVIRU3lzQWlyUHJlc3NTdGF0dXMSUgoVU21va2VF",
            "eGhhdXN0RmFuU3RhdHVzGCMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQz",
            "MlZhbHVlUhVTbW9rZUV4aGF1c3RGYW5TdGF0dXMSTAoSTGlnaHRBY3RpdmF0",
            "U3RhdHVzGCQgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUhJM",
            "aWdodEFjdGl2YXRTdGF0dXMSRAoOVXJnZW50UG93ZXJvZmYYJSABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDlVyZ2VudFBvd2Vyb2ZmEkYK",
            "D05lZWRsZUJlZFN0YXR1cxgmIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50",
            "MzJWYWx1ZVIPTmVlZGxlQmVkU3RhdHVzEiYKDk5lZWRsZUJlZEV2ZW50GCcg",
            "AygNUg5OZWVkbGVCZWRFdmVudBI8CgpUcmF5U3RhdHVzGCggASgLMhwuZ29v",
            "Z2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgpUcmF5U3RhdHVzEjoKCUZpcmVT",
            "cGFyeRgpIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIJRmly",
            "ZVNwYXJ5EkQKDkZpcmVTcGFyeUZhdWx0GCogASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUg5GaXJlU3BhcnlGYXVsdBI6CglDb21TdGF0dXMY",
            "KyABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCUNvbVN0YXR1",
            "cxJECg5OZWVkbGVCZWRDbG9zZRgsIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVIOTmVlZGxlQmVkQ2xvc2USOgoJRmlyZUxldmVsGC0gASgL",
            "MhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglGaXJlTGV2ZWwSPgoL",
            "Vm9sU3VkZGVubHkYLiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFs",
            "dWVSC1ZvbFN1ZGRlbmx5Ek4KE1NpbmdsZUNlbGxUZW1wQWxhcm0YLyABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSE1NpbmdsZUNlbGxUZW1w",
            "QWxhcm0STAoSTXVsdGlDZWxsVGVtcEFsYXJtGDAgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlVJbnQzMlZhbHVlUhJNdWx0aUNlbGxUZW1wQWxhcm0SWAoYU2lu",
            "Z2xlQ2VsbEVhcmx5VGVtcEFsYXJtGDEgASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlVJbnQzMlZhbHVlUhhTaW5nbGVDZWxsRWFybHlUZW1wQWxhcm0SQAoMRml4",
            "QWJub3JTdG9wGDIgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "UgxGaXhBYm5vclN0b3ASMgoFTW92ZTEYMyABKAsyHC5nb29nbGUucHJvdG9i",
            "dWYuVUludDMyVmFsdWVSBU1vdmUxEjYKB1R1cm5DYXAYNCABKAsyHC5nb29n",
            "bGUucHJvdG9idWYuVUludDMyVmFsdWVSB1R1cm5DYXASPgoLR2xvYmFsVm9s",
            "VXAYNSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSC0dsb2Jh",
            "bFZvbFVwEjwKCkFjY2Vzc0Rvb3IYNiABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "VUludDMyVmFsdWVSCkFjY2Vzc0Rvb3ISQAoMVGVtcENoYW5nZU9LGDcgASgL",
            "MhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgxUZW1wQ2hhbmdlT0sS",
            "QgoNUHJlc3NDaGFuZ2VPSxg4IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50",
            "MzJWYWx1ZVINUHJlc3NDaGFuZ2VPSxJGCg9QdXNoUG9sbEluUGxhY2UYOSAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSD1B1c2hQb2xsSW5Q",
            "bGFjZRJCCg1QdXNoUG9sbFJlc2V0GDogASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlVJbnQzMlZhbHVlUg1QdXNoUG9sbFJlc2V0EhgKB0xhbVRlbXAYOyADKAJS",
            "B0xhbVRlbXASJgoOSW5zcGVjdGlvblRlbXAYPCADKAJSDkluc3BlY3Rpb25U",
            "ZW1wYgZwcm90bzM="));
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
            new string[] { "Fix", });
        internal__static_BTSPLUS_TProtoPlcStatus_AU__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TProtoPlcStatus_AU__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_AU, global::BTSPLUS.TProtoPlcStatus_AU.Builder>(
            internal__static_BTSPLUS_TProtoPlcStatus_AU__Descriptor,
            new string[] { "Fix", "ColdFix", });
        internal__static_BTSPLUS_TProtoPlcStatus_Air__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TProtoPlcStatus_Air__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_Air, global::BTSPLUS.TProtoPlcStatus_Air.Builder>(
            internal__static_BTSPLUS_TProtoPlcStatus_Air__Descriptor,
            new string[] { "Whole", "Fix", });
        internal__static_BTSPLUS_TProtoAirWholeStatus__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TProtoAirWholeStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAirWholeStatus, global::BTSPLUS.TProtoAirWholeStatus.Builder>(
            internal__static_BTSPLUS_TProtoAirWholeStatus__Descriptor,
            new string[] { "NearFireAlarm", "FixAbnormal", "WholeDoorStatus", "WholeHeart", "WholeAutoState", "WholeProtect", "SystemRun", "Mode", "AlarmReset", "OnlineDetection", });
        internal__static_BTSPLUS_TProtoAUStatus__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TProtoAUStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAUStatus, global::BTSPLUS.TProtoAUStatus.Builder>(
            internal__static_BTSPLUS_TProtoAUStatus__Descriptor,
            new string[] { "FixLevel", "Status", "Temp", "RealPress", "SetPress", "FixComeFrom", "BarCode", "BatSerialNo", "LocationAddr", "SetTemp", });
        internal__static_BTSPLUS_TProtoAUStatusItem__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TProtoAUStatusItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAUStatusItem, global::BTSPLUS.TProtoAUStatusItem.Builder>(
            internal__static_BTSPLUS_TProtoAUStatusItem__Descriptor,
            new string[] { "RunStatus", "Request", "WorkFinish", "ReqStop", "Move2", "SmokeAlarm1", "Material", "FixTempRange", "PressAlarm", "AllNG", "PressChange", "AutoStatus", "PowerCali", "TestingAddr", "BarCodeBind", "FixShield", "SmokeAlarmOpp", "FixStatus", "FixTempRangeOpp", "Heart", "Form5Verr", "FireAlarm", "FixDoorClose", "FixOpen", "WholeError", "SmokeAlarm2", "MESFireAlarm", "FixReqSpray", "TurnCap", "FanStatus", });
        internal__static_BTSPLUS_TProtoAirStatus__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSPLUS_TProtoAirStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAirStatus, global::BTSPLUS.TProtoAirStatus.Builder>(
            internal__static_BTSPLUS_TProtoAirStatus__Descriptor,
            new string[] { "FixLevel", "InTray", "HasTray", "CylinderForeIn", "CylinderBackIn", "SmokeParticls", "SmokeScope", "DoorState", "CylinderPowerState", "WzyAirState", "LowAirState", "HighAirState", "IsTrayTop", "AutoState", "LightState", "SprayRequest", "NegAirValue", "EnvTemp", "OptionType", "ErrCode", });
        internal__static_BTSPLUS_TProtoMTWStatus__Descriptor = Descriptor.MessageTypes[10];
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
