// Generated from PlusCmds.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PlusCmds {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketSendStep__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSendStep, global::BTSPLUS.TPacketSendStep.Builder> internal__static_BTSPLUS_TPacketSendStep__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketStartConfirm__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStartConfirm, global::BTSPLUS.TPacketStartConfirm.Builder> internal__static_BTSPLUS_TPacketStartConfirm__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketMove__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketMove, global::BTSPLUS.TPacketMove.Builder> internal__static_BTSPLUS_TPacketMove__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketStepReset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStepReset, global::BTSPLUS.TPacketStepReset.Builder> internal__static_BTSPLUS_TPacketStepReset__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketHisContinue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketHisContinue, global::BTSPLUS.TPacketHisContinue.Builder> internal__static_BTSPLUS_TPacketHisContinue__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static PlusCmds() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5QbHVzQ21kcy5wcm90bxIHQlRTUExVUxoNQ2hsQ3RybC5wcm90bxoOU3Rl",
            "cERhdGEucHJvdG8iWwoPVFBhY2tldFNlbmRTdGVwEhIKBEd1aWQYASABKAxS",
            "BEd1aWQSNAoIU3RlcERhdGEYAiABKAsyGC5CVFNQTFVTLlRQYWNrZXRTdGVw",
            "RGF0YVIIU3RlcERhdGEiLQoTVFBhY2tldFN0YXJ0Q29uZmlybRIWCgZUZXN0",
            "SWQYASABKA1SBlRlc3RJZCKrAQoLVFBhY2tldE1vdmUSIAoLRnJvbURldlR5",
            "cGUYASABKA1SC0Zyb21EZXZUeXBlEhwKCUZyb21EZXZJRBgCIAEoDVIJRnJv",
            "bURldklEEhoKCEZyb21DaE5vGAMgASgNUghGcm9tQ2hObxISCgRDaE5vGAQg",
            "ASgNUgRDaE5vEhgKB01vdmVBdXgYBSABKAhSB01vdmVBdXgSEgoER3VpZBgG",
            "IAEoDFIER3VpZCI6ChBUUGFja2V0U3RlcFJlc2V0EhIKBENoTm8YASABKA1S",
            "BENoTm8SEgoER3VpZBgCIAEoDFIER3VpZCLFAgoSVFBhY2tldEhpc0NvbnRp",
            "bnVlEhIKBENoTm8YASABKA1SBENoTm8SFgoGVGVzdElkGAIgASgNUgZUZXN0",
            "SWQSHgoKSGlzRGV2VHlwZRgDIAEoDVIKSGlzRGV2VHlwZRIaCghIaXNEZXZJ",
            "RBgEIAEoDVIISGlzRGV2SUQSGAoHSGlzQ2hObxgFIAEoDVIHSGlzQ2hObxIc",
            "CglIaXNUZXN0SWQYBiABKA1SCUhpc1Rlc3RJZBI3CgxDb250aW51ZVR5cGUY",
            "ByABKA4yEy5CVFNQTFVTLlRSZXN1bVR5cGVSDENvbnRpbnVlVHlwZRIsCgZM",
            "YXN0RGYYCCABKAsyFC5CVFNQTFVTLlRQcm90b09uZURmUgZMYXN0RGYSFAoF",
            "RXNCdWYYCSABKAxSBUVzQnVmEhIKBEd1aWQYCiABKAxSBEd1aWRiBnByb3Rv",
            "Mw=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketSendStep__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketSendStep__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSendStep, global::BTSPLUS.TPacketSendStep.Builder>(
            internal__static_BTSPLUS_TPacketSendStep__Descriptor,
            new string[] { "Guid", "StepData", });
        internal__static_BTSPLUS_TPacketStartConfirm__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TPacketStartConfirm__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStartConfirm, global::BTSPLUS.TPacketStartConfirm.Builder>(
            internal__static_BTSPLUS_TPacketStartConfirm__Descriptor,
            new string[] { "TestId", });
        internal__static_BTSPLUS_TPacketMove__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TPacketMove__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketMove, global::BTSPLUS.TPacketMove.Builder>(
            internal__static_BTSPLUS_TPacketMove__Descriptor,
            new string[] { "FromDevType", "FromDevID", "FromChNo", "ChNo", "MoveAux", "Guid", });
        internal__static_BTSPLUS_TPacketStepReset__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TPacketStepReset__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStepReset, global::BTSPLUS.TPacketStepReset.Builder>(
            internal__static_BTSPLUS_TPacketStepReset__Descriptor,
            new string[] { "ChNo", "Guid", });
        internal__static_BTSPLUS_TPacketHisContinue__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TPacketHisContinue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketHisContinue, global::BTSPLUS.TPacketHisContinue.Builder>(
            internal__static_BTSPLUS_TPacketHisContinue__Descriptor,
            new string[] { "ChNo", "TestId", "HisDevType", "HisDevID", "HisChNo", "HisTestId", "ContinueType", "LastDf", "EsBuf", "Guid", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::BTSPLUS.ChlCtrl.RegisterAllExtensions(registry);
        global::BTSPLUS.StepData.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::BTSPLUS.ChlCtrl.Descriptor, 
        global::BTSPLUS.StepData.Descriptor, 
        }, assigner);
    }
    
    #endregion
    
  }
}

#endregion Designer generated code
