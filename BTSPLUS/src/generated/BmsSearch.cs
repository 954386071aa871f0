// Generated from BmsSearch.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class BmsSearch {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketGetBmsSearch__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetBmsSearch, global::BTSPLUS.TPacketGetBmsSearch.Builder> internal__static_BTSPLUS_TPacketGetBmsSearch__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TBmsSearchCANSetParm__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TBmsSearchCANSetParm, global::BTSPLUS.TBmsSearchCANSetParm.Builder> internal__static_BTSPLUS_TBmsSearchCANSetParm__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TCANActivateCfg__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TCANActivateCfg, global::BTSPLUS.TCANActivateCfg.Builder> internal__static_BTSPLUS_TCANActivateCfg__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static BmsSearch() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9CbXNTZWFyY2gucHJvdG8SB0JUU1BMVVMi3AEKE1RQYWNrZXRHZXRCbXNT",
            "ZWFyY2gSGgoIQnVzSW5kZXgYASABKA1SCEJ1c0luZGV4Eh4KClNlYXJjaFR5",
            "cGUYAiABKA1SClNlYXJjaFR5cGUSHAoJU2VhcmNoQ2ZnGAMgASgMUglTZWFy",
            "Y2hDZmcSPQoKU2VhcmNoUGFybRgEIAEoCzIdLkJUU1BMVVMuVEJtc1NlYXJj",
            "aENBTlNldFBhcm1SClNlYXJjaFBhcm0SLAoRR2V0U3ViUGFja2V0SW5kZXgY",
            "BSABKA1SEUdldFN1YlBhY2tldEluZGV4Io0DChRUQm1zU2VhcmNoQ0FOU2V0",
            "UGFybRIYCgdDQU5UeXBlGAEgASgNUgdDQU5UeXBlEigKD0NhbkZEQWNjZWxl",
            "cmF0ZRgCIAEoDVIPQ2FuRkRBY2NlbGVyYXRlEhgKB0JveFR5cGUYAyABKA1S",
            "B0JveFR5cGUSFgoGQm94Q2hsGAQgASgNUgZCb3hDaGwSJAoNRnJhbWVJbnRl",
            "cnZhbBgFIAEoDVINRnJhbWVJbnRlcnZhbBIeCgpTZWFyY2hUaW1lGAYgASgN",
            "UgpTZWFyY2hUaW1lEhgKB0NtZFR5cGUYByABKA1SB0NtZFR5cGUSOgoLQWN0",
            "aXZhdGVDZmcYCCADKAsyGC5CVFNQTFVTLlRDQU5BY3RpdmF0ZUNmZ1ILQWN0",
            "aXZhdGVDZmciHgoHQ0FOVFlQRRIHCgNDQU4QABIKCgZDQU5fRkQQASJDCgZF",
            "TkFCTEUSHAoYRU5BQkxFX0ZEX0FDQ0VMRVJBVEVfT0ZGEAASGwoXRU5BQkxF",
            "X0ZEX0FDQ0VMRVJBVEVfT04QASKbAQoPVENBTkFjdGl2YXRlQ2ZnEg4KAklE",
            "GAEgASgNUgJJRBIcCglGcmFtZVR5cGUYAiABKA1SCUZyYW1lVHlwZRIYCgdT",
            "ZW5kQnVmGAMgASgMUgdTZW5kQnVmEiIKDFRpbWVJbnRlcnZhbBgEIAEoDVIM",
            "VGltZUludGVydmFsEhwKCVNlbmRDb3VudBgFIAEoDVIJU2VuZENvdW50YgZw",
            "cm90bzM="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketGetBmsSearch__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketGetBmsSearch__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetBmsSearch, global::BTSPLUS.TPacketGetBmsSearch.Builder>(
            internal__static_BTSPLUS_TPacketGetBmsSearch__Descriptor,
            new string[] { "BusIndex", "SearchType", "SearchCfg", "SearchParm", "GetSubPacketIndex", });
        internal__static_BTSPLUS_TBmsSearchCANSetParm__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TBmsSearchCANSetParm__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TBmsSearchCANSetParm, global::BTSPLUS.TBmsSearchCANSetParm.Builder>(
            internal__static_BTSPLUS_TBmsSearchCANSetParm__Descriptor,
            new string[] { "CANType", "CanFDAccelerate", "BoxType", "BoxChl", "FrameInterval", "SearchTime", "CmdType", "ActivateCfg", });
        internal__static_BTSPLUS_TCANActivateCfg__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TCANActivateCfg__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TCANActivateCfg, global::BTSPLUS.TCANActivateCfg.Builder>(
            internal__static_BTSPLUS_TCANActivateCfg__Descriptor,
            new string[] { "ID", "FrameType", "SendBuf", "TimeInterval", "SendCount", });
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
