// Generated from SendDBC.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class SendDBC {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendDBC__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBC, global::BTSCS.ProtocSendDBC.Builder> internal__static_BTSCS_ProtocSendDBC__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_DBCItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.DBCItem, global::BTSCS.DBCItem.Builder> internal__static_BTSCS_DBCItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_SmbusItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.SmbusItem, global::BTSCS.SmbusItem.Builder> internal__static_BTSCS_SmbusItem__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static SendDBC() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1TZW5kREJDLnByb3RvEgVCVFNDUyKVAwoNUHJvdG9jU2VuZERCQxIYCgdE",
            "ZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIW",
            "CgZVbml0SUQYAyABKAVSBlVuaXRJRBIUCgVDYW5JRBgEIAEoDVIFQ2FuSUQS",
            "GAoHUmVhbENobBgFIAEoBVIHUmVhbENobBIaCghTbmVkVHlwZRgGIAEoDVII",
            "U25lZFR5cGUSIAoLQ2FuRGJjQ291bnQYByABKA1SC0NhbkRiY0NvdW50EiQK",
            "DVJzNDg1RGJjQ291bnQYCCABKA1SDVJzNDg1RGJjQ291bnQSHAoJU21idXNQ",
            "YXRoGAkgASgJUglTbWJ1c1BhdGgSKAoHREJDRGF0YRgKIAMoCzIOLkJUU0NT",
            "LkRCQ0l0ZW1SB0RCQ0RhdGESMgoMUnM0ODVCaW5EYXRhGAsgAygLMg4uQlRT",
            "Q1MuREJDSXRlbVIMUnM0ODVCaW5EYXRhEiwKCFNtYnVzQmluGAwgAygLMhAu",
            "QlRTQ1MuU21idXNJdGVtUghTbWJ1c0JpbiK9AQoHREJDSXRlbRIaCghEYmNJ",
            "bmRleBgBIAEoDVIIRGJjSW5kZXgSDgoCSUQYAiABKA1SAklEEhwKCUZyYW1l",
            "VHlwZRgDIAEoDVIJRnJhbWVUeXBlEhIKBERhdGEYBCABKAxSBERhdGESGgoI",
            "SW50ZXJ2YWwYBSABKA1SCEludGVydmFsEhwKCVNlbmRDb3VudBgGIAEoDVIJ",
            "U2VuZENvdW50EhoKCEN0cmxKdW1wGAcgASgNUghDdHJsSnVtcCKFAQoJU21i",
            "dXNJdGVtEg4KAklEGAEgASgNUgJJRBISCgREYXRhGAIgASgMUgREYXRhEhoK",
            "CEludGVydmFsGAMgASgNUghJbnRlcnZhbBIcCglTZW5kQ291bnQYBCABKA1S",
            "CVNlbmRDb3VudBIaCghDdHJsSnVtcBgFIAEoDVIIQ3RybEp1bXBiBnByb3Rv",
            "Mw=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSCS_ProtocSendDBC__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSCS_ProtocSendDBC__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBC, global::BTSCS.ProtocSendDBC.Builder>(
            internal__static_BTSCS_ProtocSendDBC__Descriptor,
            new string[] { "DevType", "DevID", "UnitID", "CanID", "RealChl", "SnedType", "CanDbcCount", "Rs485DbcCount", "SmbusPath", "DBCData", "Rs485BinData", "SmbusBin", });
        internal__static_BTSCS_DBCItem__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSCS_DBCItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.DBCItem, global::BTSCS.DBCItem.Builder>(
            internal__static_BTSCS_DBCItem__Descriptor,
            new string[] { "DbcIndex", "ID", "FrameType", "Data", "Interval", "SendCount", "CtrlJump", });
        internal__static_BTSCS_SmbusItem__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSCS_SmbusItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.SmbusItem, global::BTSCS.SmbusItem.Builder>(
            internal__static_BTSCS_SmbusItem__Descriptor,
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
