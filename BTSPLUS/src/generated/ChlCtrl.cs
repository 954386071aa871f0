// Generated from ChlCtrl.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ChlCtrl {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketStop__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStop, global::BTSPLUS.TPacketStop.Builder> internal__static_BTSPLUS_TPacketStop__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStop__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStop, global::BTSPLUS.TRespStop.Builder> internal__static_BTSPLUS_TRespStop__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketResume__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketResume, global::BTSPLUS.TPacketResume.Builder> internal__static_BTSPLUS_TPacketResume__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespResume__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespResume, global::BTSPLUS.TRespResume.Builder> internal__static_BTSPLUS_TRespResume__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketJump__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketJump, global::BTSPLUS.TPacketJump.Builder> internal__static_BTSPLUS_TPacketJump__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespJump__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespJump, global::BTSPLUS.TRespJump.Builder> internal__static_BTSPLUS_TRespJump__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketClear__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketClear, global::BTSPLUS.TPacketClear.Builder> internal__static_BTSPLUS_TPacketClear__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespClear__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespClear, global::BTSPLUS.TRespClear.Builder> internal__static_BTSPLUS_TRespClear__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespMove__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespMove, global::BTSPLUS.TRespMove.Builder> internal__static_BTSPLUS_TRespMove__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespESFileInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespESFileInfo, global::BTSPLUS.TRespESFileInfo.Builder> internal__static_BTSPLUS_TRespESFileInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketSetAuxMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSetAuxMap, global::BTSPLUS.TPacketSetAuxMap.Builder> internal__static_BTSPLUS_TPacketSetAuxMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespSetAuxMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetAuxMap, global::BTSPLUS.TRespSetAuxMap.Builder> internal__static_BTSPLUS_TRespSetAuxMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStepReset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStepReset, global::BTSPLUS.TRespStepReset.Builder> internal__static_BTSPLUS_TRespStepReset__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketParallel__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketParallel, global::BTSPLUS.TPacketParallel.Builder> internal__static_BTSPLUS_TPacketParallel__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespParallel__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespParallel, global::BTSPLUS.TRespParallel.Builder> internal__static_BTSPLUS_TRespParallel__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepReserve__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepReserve, global::BTSPLUS.TProtoStepReserve.Builder> internal__static_BTSPLUS_TProtoStepReserve__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketReserveSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketReserveSet, global::BTSPLUS.TPacketReserveSet.Builder> internal__static_BTSPLUS_TPacketReserveSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespReserveSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespReserveSet, global::BTSPLUS.TRespReserveSet.Builder> internal__static_BTSPLUS_TRespReserveSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketReserveGet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketReserveGet, global::BTSPLUS.TPacketReserveGet.Builder> internal__static_BTSPLUS_TPacketReserveGet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespReserveGet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespReserveGet, global::BTSPLUS.TRespReserveGet.Builder> internal__static_BTSPLUS_TRespReserveGet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoLightenOne__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLightenOne, global::BTSPLUS.TProtoLightenOne.Builder> internal__static_BTSPLUS_TProtoLightenOne__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketLighten__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketLighten, global::BTSPLUS.TPacketLighten.Builder> internal__static_BTSPLUS_TPacketLighten__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespLighten__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespLighten, global::BTSPLUS.TRespLighten.Builder> internal__static_BTSPLUS_TRespLighten__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoVWResetOne__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVWResetOne, global::BTSPLUS.TProtoVWResetOne.Builder> internal__static_BTSPLUS_TProtoVWResetOne__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketVoiceWarmReset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketVoiceWarmReset, global::BTSPLUS.TPacketVoiceWarmReset.Builder> internal__static_BTSPLUS_TPacketVoiceWarmReset__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespVoiceWarmReset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespVoiceWarmReset, global::BTSPLUS.TRespVoiceWarmReset.Builder> internal__static_BTSPLUS_TRespVoiceWarmReset__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoMainData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMainData, global::BTSPLUS.TProtoMainData.Builder> internal__static_BTSPLUS_TProtoMainData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoRunInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoRunInfo, global::BTSPLUS.TProtoRunInfo.Builder> internal__static_BTSPLUS_TProtoRunInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoTestInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTestInfo, global::BTSPLUS.TProtoTestInfo.Builder> internal__static_BTSPLUS_TProtoTestInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoOneDf__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoOneDf, global::BTSPLUS.TProtoOneDf.Builder> internal__static_BTSPLUS_TProtoOneDf__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TStartChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartChl, global::BTSPLUS.TStartChl.Builder> internal__static_BTSPLUS_TStartChl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TStartChlStep__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartChlStep, global::BTSPLUS.TStartChlStep.Builder> internal__static_BTSPLUS_TStartChlStep__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketStartInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStartInfo, global::BTSPLUS.TPacketStartInfo.Builder> internal__static_BTSPLUS_TPacketStartInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStartInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStartInfo, global::BTSPLUS.TRespStartInfo.Builder> internal__static_BTSPLUS_TRespStartInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStart, global::BTSPLUS.TRespStart.Builder> internal__static_BTSPLUS_TRespStart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStartConfirm__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStartConfirm, global::BTSPLUS.TRespStartConfirm.Builder> internal__static_BTSPLUS_TRespStartConfirm__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStepData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStepData, global::BTSPLUS.TRespStepData.Builder> internal__static_BTSPLUS_TRespStepData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespSetStepDBC__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetStepDBC, global::BTSPLUS.TRespSetStepDBC.Builder> internal__static_BTSPLUS_TRespSetStepDBC__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static ChlCtrl() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1DaGxDdHJsLnByb3RvEgdCVFNQTFVTGhBEZXZpY2VJbmZvLnByb3RvGg5T",
            "dGVwVHlwZS5wcm90byIhCgtUUGFja2V0U3RvcBISCgRDaE5vGAEgAygNUgRD",
            "aE5vIgsKCVRSZXNwU3RvcCIjCg1UUGFja2V0UmVzdW1lEhIKBENoTm8YASAD",
            "KA1SBENoTm8iDQoLVFJlc3BSZXN1bWUiOQoLVFBhY2tldEp1bXASEgoEQ2hO",
            "bxgBIAMoDVIEQ2hObxIWCgZTdGVwTm8YAiADKA1SBlN0ZXBObyILCglUUmVz",
            "cEp1bXAiIgoMVFBhY2tldENsZWFyEhIKBENoTm8YASADKA1SBENoTm8iDAoK",
            "VFJlc3BDbGVhciILCglUUmVzcE1vdmUiEQoPVFJlc3BFU0ZpbGVJbmZvIhIK",
            "EFRQYWNrZXRTZXRBdXhNYXAiEAoOVFJlc3BTZXRBdXhNYXAiEAoOVFJlc3BT",
            "dGVwUmVzZXQiYgoPVFBhY2tldFBhcmFsbGVsEhwKCU9wZXJhdGlvbhgBIAEo",
            "DVIJT3BlcmF0aW9uEjEKCFBhcmFsbGVsGAIgASgLMhUuQlRTUExVUy5UUGFy",
            "YWxsZWxNYXBSCFBhcmFsbGVsImAKDVRSZXNwUGFyYWxsZWwSHAoJT3BlcmF0",
            "aW9uGAEgASgNUglPcGVyYXRpb24SMQoIUGFyYWxsZWwYAiABKAsyFS5CVFNQ",
            "TFVTLlRQYXJhbGxlbE1hcFIIUGFyYWxsZWwiRQoRVFByb3RvU3RlcFJlc2Vy",
            "dmUSFgoGU3RlcE5vGAEgASgNUgZTdGVwTm8SGAoHQ3ljbGVObxgCIAEoDVIH",
            "Q3ljbGVObyLPAQoRVFBhY2tldFJlc2VydmVTZXQSHAoJT3BlcmF0aW9uGAEg",
            "ASgNUglPcGVyYXRpb24SEgoEQ2hObxgCIAMoDVIEQ2hObxI8CgtTdGVwUmVz",
            "ZXJ2ZRgDIAEoCzIaLkJUU1BMVVMuVFByb3RvU3RlcFJlc2VydmVSC1N0ZXBS",
            "ZXNlcnZlEhgKB1RpbWVPdXQYBCABKA1SB1RpbWVPdXQSMAoTSXNQcmVzZXRU",
            "aW1lUmVzZXJ2ZRgFIAEoDVITSXNQcmVzZXRUaW1lUmVzZXJ2ZSIvCg9UUmVz",
            "cFJlc2VydmVTZXQSHAoJT3BlcmF0aW9uGAEgASgNUglPcGVyYXRpb24iJwoR",
            "VFBhY2tldFJlc2VydmVHZXQSEgoEQ2hObxgBIAEoDVIEQ2hObyIRCg9UUmVz",
            "cFJlc2VydmVHZXQiPAoQVFByb3RvTGlnaHRlbk9uZRISCgRDaE5vGAEgASgN",
            "UgRDaE5vEhQKBVN0YXRlGAIgASgNUgVTdGF0ZSJBCg5UUGFja2V0TGlnaHRl",
            "bhIvCgVMaWdodBgBIAMoCzIZLkJUU1BMVVMuVFByb3RvTGlnaHRlbk9uZVIF",
            "TGlnaHQiDgoMVFJlc3BMaWdodGVuIjwKEFRQcm90b1ZXUmVzZXRPbmUSEgoE",
            "Q2hObxgBIAEoDVIEQ2hObxIUCgVTdGF0ZRgCIAEoDVIFU3RhdGUiSAoVVFBh",
            "Y2tldFZvaWNlV2FybVJlc2V0Ei8KBVZXU2V0GAEgAygLMhkuQlRTUExVUy5U",
            "UHJvdG9WV1Jlc2V0T25lUgVWV1NldCIVChNUUmVzcFZvaWNlV2FybVJlc2V0",
            "IuwBCg5UUHJvdG9NYWluRGF0YRIYCgdWb2x0YWdlGAEgASgBUgdWb2x0YWdl",
            "EhgKB0N1cnJlbnQYAiABKAFSB0N1cnJlbnQSFgoGQ2hnQ2FwGAMgASgBUgZD",
            "aGdDYXASGAoHRGNoZ0NhcBgEIAEoAVIHRGNoZ0NhcBIcCglDaGdFbmVyZ3kY",
            "BSABKAFSCUNoZ0VuZXJneRIeCgpEY2hnRW5lcmd5GAYgASgBUgpEY2hnRW5l",
            "cmd5EhoKCFRvdGFsQ2FwGAcgASgBUghUb3RhbENhcBIaCghUb3RhbEVuZxgI",
            "IAEoAVIIVG90YWxFbmcilQIKDVRQcm90b1J1bkluZm8SJAoNU3RlcFN3aXRj",
            "aE51bRgBIAEoDVINU3RlcFN3aXRjaE51bRIeCgpBbGxSdW5UaW1lGAIgASgB",
            "UgpBbGxSdW5UaW1lEhoKCFJlYWxUaW1lGAMgASgNUghSZWFsVGltZRIYCgdD",
            "eWNsZU5vGAQgASgNUgdDeWNsZU5vEh4KClJ1blN0ZXBDbnQYBSABKA1SClJ1",
            "blN0ZXBDbnQSFgoGU3RlcE5vGAYgAygNUgZTdGVwTm8SLgoIU3RlcFR5cGUY",
            "ByABKA4yEi5CVFNQTFVTLlRTdGVwVHlwZVIIU3RlcFR5cGUSIAoLU3RlcFJ1",
            "blRpbWUYCCABKAFSC1N0ZXBSdW5UaW1lIjAKDlRQcm90b1Rlc3RJbmZvEh4K",
            "CkRhdGFTZXJpYWwYASABKA1SCkRhdGFTZXJpYWwiqQEKC1RQcm90b09uZURm",
            "EjMKCE1haW5EYXRhGAEgASgLMhcuQlRTUExVUy5UUHJvdG9NYWluRGF0YVII",
            "TWFpbkRhdGESMAoHUnVuSW5mbxgCIAEoCzIWLkJUU1BMVVMuVFByb3RvUnVu",
            "SW5mb1IHUnVuSW5mbxIzCghUZXN0SW5mbxgDIAEoCzIXLkJUU1BMVVMuVFBy",
            "b3RvVGVzdEluZm9SCFRlc3RJbmZvIjkKCVRTdGFydENobBISCgRDaE5vGAEg",
            "ASgNUgRDaE5vEhgKB0JhcmNvZGUYAiABKAxSB0JhcmNvZGUiawoNVFN0YXJ0",
            "Q2hsU3RlcBIaCghTdGVwR3VpZBgBIAEoDFIIU3RlcEd1aWQSJAoDQ2hzGAIg",
            "AygLMhIuQlRTUExVUy5UU3RhcnRDaGxSA0NocxIYCgdJc0V4aXN0GAMgASgN",
            "UgdJc0V4aXN0IkgKEFRQYWNrZXRTdGFydEluZm8SNAoJQ2hBbmRTdGVwGAEg",
            "AygLMhYuQlRTUExVUy5UU3RhcnRDaGxTdGVwUglDaEFuZFN0ZXAiRgoOVFJl",
            "c3BTdGFydEluZm8SNAoJQ2hBbmRTdGVwGAEgAygLMhYuQlRTUExVUy5UU3Rh",
            "cnRDaGxTdGVwUglDaEFuZFN0ZXAiJAoKVFJlc3BTdGFydBIWCgZUZXN0SWQY",
            "ASABKA1SBlRlc3RJZCIrChFUUmVzcFN0YXJ0Q29uZmlybRIWCgZUZXN0SWQY",
            "ASABKA1SBlRlc3RJZCIPCg1UUmVzcFN0ZXBEYXRhIhEKD1RSZXNwU2V0U3Rl",
            "cERCQypCCgpUUmVzdW1UeXBlEg8KC1JFU1VNRV9OT05FEAASEgoOUkVTVU1F",
            "X1dPUktJTkcQARIPCgtSRVNVTUVfU1RPUBACYgZwcm90bzM="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketStop__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketStop__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStop, global::BTSPLUS.TPacketStop.Builder>(
            internal__static_BTSPLUS_TPacketStop__Descriptor,
            new string[] { "ChNo", });
        internal__static_BTSPLUS_TRespStop__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TRespStop__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStop, global::BTSPLUS.TRespStop.Builder>(
            internal__static_BTSPLUS_TRespStop__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TPacketResume__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TPacketResume__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketResume, global::BTSPLUS.TPacketResume.Builder>(
            internal__static_BTSPLUS_TPacketResume__Descriptor,
            new string[] { "ChNo", });
        internal__static_BTSPLUS_TRespResume__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TRespResume__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespResume, global::BTSPLUS.TRespResume.Builder>(
            internal__static_BTSPLUS_TRespResume__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TPacketJump__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TPacketJump__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketJump, global::BTSPLUS.TPacketJump.Builder>(
            internal__static_BTSPLUS_TPacketJump__Descriptor,
            new string[] { "ChNo", "StepNo", });
        internal__static_BTSPLUS_TRespJump__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TRespJump__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespJump, global::BTSPLUS.TRespJump.Builder>(
            internal__static_BTSPLUS_TRespJump__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TPacketClear__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TPacketClear__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketClear, global::BTSPLUS.TPacketClear.Builder>(
            internal__static_BTSPLUS_TPacketClear__Descriptor,
            new string[] { "ChNo", });
        internal__static_BTSPLUS_TRespClear__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TRespClear__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespClear, global::BTSPLUS.TRespClear.Builder>(
            internal__static_BTSPLUS_TRespClear__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TRespMove__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TRespMove__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespMove, global::BTSPLUS.TRespMove.Builder>(
            internal__static_BTSPLUS_TRespMove__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TRespESFileInfo__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSPLUS_TRespESFileInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespESFileInfo, global::BTSPLUS.TRespESFileInfo.Builder>(
            internal__static_BTSPLUS_TRespESFileInfo__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TPacketSetAuxMap__Descriptor = Descriptor.MessageTypes[10];
        internal__static_BTSPLUS_TPacketSetAuxMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSetAuxMap, global::BTSPLUS.TPacketSetAuxMap.Builder>(
            internal__static_BTSPLUS_TPacketSetAuxMap__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TRespSetAuxMap__Descriptor = Descriptor.MessageTypes[11];
        internal__static_BTSPLUS_TRespSetAuxMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetAuxMap, global::BTSPLUS.TRespSetAuxMap.Builder>(
            internal__static_BTSPLUS_TRespSetAuxMap__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TRespStepReset__Descriptor = Descriptor.MessageTypes[12];
        internal__static_BTSPLUS_TRespStepReset__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStepReset, global::BTSPLUS.TRespStepReset.Builder>(
            internal__static_BTSPLUS_TRespStepReset__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TPacketParallel__Descriptor = Descriptor.MessageTypes[13];
        internal__static_BTSPLUS_TPacketParallel__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketParallel, global::BTSPLUS.TPacketParallel.Builder>(
            internal__static_BTSPLUS_TPacketParallel__Descriptor,
            new string[] { "Operation", "Parallel", });
        internal__static_BTSPLUS_TRespParallel__Descriptor = Descriptor.MessageTypes[14];
        internal__static_BTSPLUS_TRespParallel__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespParallel, global::BTSPLUS.TRespParallel.Builder>(
            internal__static_BTSPLUS_TRespParallel__Descriptor,
            new string[] { "Operation", "Parallel", });
        internal__static_BTSPLUS_TProtoStepReserve__Descriptor = Descriptor.MessageTypes[15];
        internal__static_BTSPLUS_TProtoStepReserve__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepReserve, global::BTSPLUS.TProtoStepReserve.Builder>(
            internal__static_BTSPLUS_TProtoStepReserve__Descriptor,
            new string[] { "StepNo", "CycleNo", });
        internal__static_BTSPLUS_TPacketReserveSet__Descriptor = Descriptor.MessageTypes[16];
        internal__static_BTSPLUS_TPacketReserveSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketReserveSet, global::BTSPLUS.TPacketReserveSet.Builder>(
            internal__static_BTSPLUS_TPacketReserveSet__Descriptor,
            new string[] { "Operation", "ChNo", "StepReserve", "TimeOut", "IsPresetTimeReserve", });
        internal__static_BTSPLUS_TRespReserveSet__Descriptor = Descriptor.MessageTypes[17];
        internal__static_BTSPLUS_TRespReserveSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespReserveSet, global::BTSPLUS.TRespReserveSet.Builder>(
            internal__static_BTSPLUS_TRespReserveSet__Descriptor,
            new string[] { "Operation", });
        internal__static_BTSPLUS_TPacketReserveGet__Descriptor = Descriptor.MessageTypes[18];
        internal__static_BTSPLUS_TPacketReserveGet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketReserveGet, global::BTSPLUS.TPacketReserveGet.Builder>(
            internal__static_BTSPLUS_TPacketReserveGet__Descriptor,
            new string[] { "ChNo", });
        internal__static_BTSPLUS_TRespReserveGet__Descriptor = Descriptor.MessageTypes[19];
        internal__static_BTSPLUS_TRespReserveGet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespReserveGet, global::BTSPLUS.TRespReserveGet.Builder>(
            internal__static_BTSPLUS_TRespReserveGet__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoLightenOne__Descriptor = Descriptor.MessageTypes[20];
        internal__static_BTSPLUS_TProtoLightenOne__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLightenOne, global::BTSPLUS.TProtoLightenOne.Builder>(
            internal__static_BTSPLUS_TProtoLightenOne__Descriptor,
            new string[] { "ChNo", "State", });
        internal__static_BTSPLUS_TPacketLighten__Descriptor = Descriptor.MessageTypes[21];
        internal__static_BTSPLUS_TPacketLighten__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketLighten, global::BTSPLUS.TPacketLighten.Builder>(
            internal__static_BTSPLUS_TPacketLighten__Descriptor,
            new string[] { "Light", });
        internal__static_BTSPLUS_TRespLighten__Descriptor = Descriptor.MessageTypes[22];
        internal__static_BTSPLUS_TRespLighten__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespLighten, global::BTSPLUS.TRespLighten.Builder>(
            internal__static_BTSPLUS_TRespLighten__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoVWResetOne__Descriptor = Descriptor.MessageTypes[23];
        internal__static_BTSPLUS_TProtoVWResetOne__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVWResetOne, global::BTSPLUS.TProtoVWResetOne.Builder>(
            internal__static_BTSPLUS_TProtoVWResetOne__Descriptor,
            new string[] { "ChNo", "State", });
        internal__static_BTSPLUS_TPacketVoiceWarmReset__Descriptor = Descriptor.MessageTypes[24];
        internal__static_BTSPLUS_TPacketVoiceWarmReset__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketVoiceWarmReset, global::BTSPLUS.TPacketVoiceWarmReset.Builder>(
            internal__static_BTSPLUS_TPacketVoiceWarmReset__Descriptor,
            new string[] { "VWSet", });
        internal__static_BTSPLUS_TRespVoiceWarmReset__Descriptor = Descriptor.MessageTypes[25];
        internal__static_BTSPLUS_TRespVoiceWarmReset__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespVoiceWarmReset, global::BTSPLUS.TRespVoiceWarmReset.Builder>(
            internal__static_BTSPLUS_TRespVoiceWarmReset__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TProtoMainData__Descriptor = Descriptor.MessageTypes[26];
        internal__static_BTSPLUS_TProtoMainData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMainData, global::BTSPLUS.TProtoMainData.Builder>(
            internal__static_BTSPLUS_TProtoMainData__Descriptor,
            new string[] { "Voltage", "Current", "ChgCap", "DchgCap", "ChgEnergy", "DchgEnergy", "TotalCap", "TotalEng", });
        internal__static_BTSPLUS_TProtoRunInfo__Descriptor = Descriptor.MessageTypes[27];
        internal__static_BTSPLUS_TProtoRunInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoRunInfo, global::BTSPLUS.TProtoRunInfo.Builder>(
            internal__static_BTSPLUS_TProtoRunInfo__Descriptor,
            new string[] { "StepSwitchNum", "AllRunTime", "RealTime", "CycleNo", "RunStepCnt", "StepNo", "StepType", "StepRunTime", });
        internal__static_BTSPLUS_TProtoTestInfo__Descriptor = Descriptor.MessageTypes[28];
        internal__static_BTSPLUS_TProtoTestInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTestInfo, global::BTSPLUS.TProtoTestInfo.Builder>(
            internal__static_BTSPLUS_TProtoTestInfo__Descriptor,
            new string[] { "DataSerial", });
        internal__static_BTSPLUS_TProtoOneDf__Descriptor = Descriptor.MessageTypes[29];
        internal__static_BTSPLUS_TProtoOneDf__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoOneDf, global::BTSPLUS.TProtoOneDf.Builder>(
            internal__static_BTSPLUS_TProtoOneDf__Descriptor,
            new string[] { "MainData", "RunInfo", "TestInfo", });
        internal__static_BTSPLUS_TStartChl__Descriptor = Descriptor.MessageTypes[30];
        internal__static_BTSPLUS_TStartChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartChl, global::BTSPLUS.TStartChl.Builder>(
            internal__static_BTSPLUS_TStartChl__Descriptor,
            new string[] { "ChNo", "Barcode", });
        internal__static_BTSPLUS_TStartChlStep__Descriptor = Descriptor.MessageTypes[31];
        internal__static_BTSPLUS_TStartChlStep__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartChlStep, global::BTSPLUS.TStartChlStep.Builder>(
            internal__static_BTSPLUS_TStartChlStep__Descriptor,
            new string[] { "StepGuid", "Chs", "IsExist", });
        internal__static_BTSPLUS_TPacketStartInfo__Descriptor = Descriptor.MessageTypes[32];
        internal__static_BTSPLUS_TPacketStartInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStartInfo, global::BTSPLUS.TPacketStartInfo.Builder>(
            internal__static_BTSPLUS_TPacketStartInfo__Descriptor,
            new string[] { "ChAndStep", });
        internal__static_BTSPLUS_TRespStartInfo__Descriptor = Descriptor.MessageTypes[33];
        internal__static_BTSPLUS_TRespStartInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStartInfo, global::BTSPLUS.TRespStartInfo.Builder>(
            internal__static_BTSPLUS_TRespStartInfo__Descriptor,
            new string[] { "ChAndStep", });
        internal__static_BTSPLUS_TRespStart__Descriptor = Descriptor.MessageTypes[34];
        internal__static_BTSPLUS_TRespStart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStart, global::BTSPLUS.TRespStart.Builder>(
            internal__static_BTSPLUS_TRespStart__Descriptor,
            new string[] { "TestId", });
        internal__static_BTSPLUS_TRespStartConfirm__Descriptor = Descriptor.MessageTypes[35];
        internal__static_BTSPLUS_TRespStartConfirm__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStartConfirm, global::BTSPLUS.TRespStartConfirm.Builder>(
            internal__static_BTSPLUS_TRespStartConfirm__Descriptor,
            new string[] { "TestId", });
        internal__static_BTSPLUS_TRespStepData__Descriptor = Descriptor.MessageTypes[36];
        internal__static_BTSPLUS_TRespStepData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStepData, global::BTSPLUS.TRespStepData.Builder>(
            internal__static_BTSPLUS_TRespStepData__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TRespSetStepDBC__Descriptor = Descriptor.MessageTypes[37];
        internal__static_BTSPLUS_TRespSetStepDBC__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetStepDBC, global::BTSPLUS.TRespSetStepDBC.Builder>(
            internal__static_BTSPLUS_TRespSetStepDBC__Descriptor,
            new string[] { });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::BTSPLUS.DeviceInfo.RegisterAllExtensions(registry);
        global::BTSPLUS.StepType.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::BTSPLUS.DeviceInfo.Descriptor, 
        global::BTSPLUS.StepType.Descriptor, 
        }, assigner);
    }
    
    #endregion
    
  }
  #region Enums
  public enum TResumType {
    RESUME_NONE = 0,
    RESUME_WORKING = 1,
    RESUME_STOP = 2,
  }
  
  #endregion
  
}

#endregion Designer generated code
