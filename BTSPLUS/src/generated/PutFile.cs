// Generated from PutFile.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PutFile {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketPutFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPutFile, global::BTSPLUS.TPacketPutFile.Builder> internal__static_BTSPLUS_TPacketPutFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoXwjUpgradeInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjUpgradeInfo, global::BTSPLUS.TProtoXwjUpgradeInfo.Builder> internal__static_BTSPLUS_TProtoXwjUpgradeInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevJSONInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevJSONInfo, global::BTSPLUS.TProtoExtDevJSONInfo.Builder> internal__static_BTSPLUS_TProtoExtDevJSONInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static PutFile() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1QdXRGaWxlLnByb3RvEgdCVFNQTFVTIq0CCg5UUGFja2V0UHV0RmlsZRIa",
            "CghGaWxlVHlwZRgBIAEoDVIIRmlsZVR5cGUSHgoKQmxvY2tDb3VudBgCIAEo",
            "DVIKQmxvY2tDb3VudBIeCgpCbG9ja0luZGV4GAMgASgNUgpCbG9ja0luZGV4",
            "Ej0KClh3alVwZ3JhZGUYBCABKAsyHS5CVFNQTFVTLlRQcm90b1h3alVwZ3Jh",
            "ZGVJbmZvUgpYd2pVcGdyYWRlEj0KCkV4dERldkpTT04YBSABKAsyHS5CVFNQ",
            "TFVTLlRQcm90b0V4dERldkpTT05JbmZvUgpFeHREZXZKU09OIkEKCVRZUEVf",
            "RklMRRIQCgxUWVBFX0VYRUNVVEUQABIUChBUWVBFX0VYRUNVVEVfQ0hMEAES",
            "DAoIVFlQRV9QTEMQBCJyChRUUHJvdG9Yd2pVcGdyYWRlSW5mbxIQCgNCdWYY",
            "ASABKAxSA0J1ZhIUCgVYd2pJRBgCIAMoDVIFWHdqSUQSFAoFQ3JjMzIYAyAB",
            "KA1SBUNyYzMyEhwKCVRvdGFsU2l6ZRgEIAEoDVIJVG90YWxTaXplIlwKFFRQ",
            "cm90b0V4dERldkpTT05JbmZvEhAKA0J1ZhgBIAEoDFIDQnVmEhQKBUNyYzMy",
            "GAIgASgNUgVDcmMzMhIcCglUb3RhbFNpemUYAyABKA1SCVRvdGFsU2l6ZWIG",
            "cHJvdG8z"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketPutFile__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketPutFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPutFile, global::BTSPLUS.TPacketPutFile.Builder>(
            internal__static_BTSPLUS_TPacketPutFile__Descriptor,
            new string[] { "FileType", "BlockCount", "BlockIndex", "XwjUpgrade", "ExtDevJSON", });
        internal__static_BTSPLUS_TProtoXwjUpgradeInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TProtoXwjUpgradeInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjUpgradeInfo, global::BTSPLUS.TProtoXwjUpgradeInfo.Builder>(
            internal__static_BTSPLUS_TProtoXwjUpgradeInfo__Descriptor,
            new string[] { "Buf", "XwjID", "Crc32", "TotalSize", });
        internal__static_BTSPLUS_TProtoExtDevJSONInfo__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TProtoExtDevJSONInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevJSONInfo, global::BTSPLUS.TProtoExtDevJSONInfo.Builder>(
            internal__static_BTSPLUS_TProtoExtDevJSONInfo__Descriptor,
            new string[] { "Buf", "Crc32", "TotalSize", });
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
