// Generated from SetDbc.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SetDbc {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketSetDbc__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSetDbc, global::BTSPLUS.TPacketSetDbc.Builder> internal__static_BTSPLUS_TPacketSetDbc__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_DBCItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.DBCItem, global::BTSPLUS.DBCItem.Builder> internal__static_BTSPLUS_DBCItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_SmbusItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.SmbusItem, global::BTSPLUS.SmbusItem.Builder> internal__static_BTSPLUS_SmbusItem__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static SetDbc() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxTZXREYmMucHJvdG8SB0JUU1BMVVMi0wIKDVRQYWNrZXRTZXREYmMSFAoF",
            "Q2FuSUQYASABKA1SBUNhbklEEhgKB1JlYWxDaGwYAiABKAVSB1JlYWxDaGwS",
            "GgoIU25lZFR5cGUYAyABKA1SCFNuZWRUeXBlEiAKC0NhbkRiY0NvdW50GAQg",
            "ASgNUgtDYW5EYmNDb3VudBIkCg1SczQ4NURiY0NvdW50GAUgASgNUg1SczQ4",
            "NURiY0NvdW50EhwKCVNtYnVzUGF0aBgGIAEoCVIJU21idXNQYXRoEioKB0RC",
            "Q0RhdGEYByADKAsyEC5CVFNQTFVTLkRCQ0l0ZW1SB0RCQ0RhdGESNAoMUnM0",
            "ODVCaW5EYXRhGAggAygLMhAuQlRTUExVUy5EQkNJdGVtUgxSczQ4NUJpbkRh",
            "dGESLgoIU21idXNCaW4YCSADKAsyEi5CVFNQTFVTLlNtYnVzSXRlbVIIU21i",
            "dXNCaW4ivQEKB0RCQ0l0ZW0SGgoIRGJjSW5kZXgYASABKA1SCERiY0luZGV4",
            "Eg4KAklEGAIgASgNUgJJRBIcCglGcmFtZVR5cGUYAyABKA1SCUZyYW1lVHlw",
            "ZRISCgREYXRhGAQgASgMUgREYXRhEhoKCEludGVydmFsGAUgASgNUghJbnRl",
            "cnZhbBIcCglTZW5kQ291bnQYBiABKA1SCVNlbmRDb3VudBIaCghDdHJsSnVt",
            "cBgHIAEoDVIIQ3RybEp1bXAihQEKCVNtYnVzSXRlbRIOCgJJRBgBIAEoDVIC",
            "SUQSEgoERGF0YRgCIAEoDFIERGF0YRIaCghJbnRlcnZhbBgDIAEoDVIISW50",
            "ZXJ2YWwSHAoJU2VuZENvdW50GAQgASgNUglTZW5kQ291bnQSGgoIQ3RybEp1",
            "bXAYBSABKA1SCEN0cmxKdW1wYgZwcm90bzM="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketSetDbc__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketSetDbc__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSetDbc, global::BTSPLUS.TPacketSetDbc.Builder>(
            internal__static_BTSPLUS_TPacketSetDbc__Descriptor,
            new string[] { "CanID", "RealChl", "SnedType", "CanDbcCount", "Rs485DbcCount", "SmbusPath", "DBCData", "Rs485BinData", "SmbusBin", });
        internal__static_BTSPLUS_DBCItem__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_DBCItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.DBCItem, global::BTSPLUS.DBCItem.Builder>(
            internal__static_BTSPLUS_DBCItem__Descriptor,
            new string[] { "DbcIndex", "ID", "FrameType", "Data", "Interval", "SendCount", "CtrlJump", });
        internal__static_BTSPLUS_SmbusItem__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_SmbusItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.SmbusItem, global::BTSPLUS.SmbusItem.Builder>(
            internal__static_BTSPLUS_SmbusItem__Descriptor,
            new string[] { "ID", "Data", "Interval", "SendCount", "CtrlJump", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        }, assigner);
    }
    
    #endregion
    
  }
}

#endregion Designer generated code
