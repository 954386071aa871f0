// Generated from BtscsGlobal.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class BtscsGlobal {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_UnitChl64Info__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::UnitChl64Info, global::UnitChl64Info.Builder> internal__static_UnitChl64Info__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_PLCStatusTFEInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::PLCStatusTFEInfo, global::PLCStatusTFEInfo.Builder> internal__static_PLCStatusTFEInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static BtscsGlobal() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFCdHNjc0dsb2JhbC5wcm90byI9Cg1Vbml0Q2hsNjRJbmZvEhYKBlVuaXRJ",
            "RBgBIAEoBVIGVW5pdElEEhQKBUNobElEGAIgASgEUgVDaGxJRCLOCwoQUExD",
            "U3RhdHVzVEZFSW5mbxIkCg1Db25uZWN0U3RhdHVzGAEgASgFUg1Db25uZWN0",
            "U3RhdHVzEiAKC1N0YXR1c1VwcGVyGAIgASgFUgtTdGF0dXNVcHBlchIiCgxT",
            "dGF0dXNNaWRkbGUYAyABKAVSDFN0YXR1c01pZGRsZRIgCgtTdGF0dXNMb3dl",
            "chgEIAEoBVILU3RhdHVzTG93ZXISEgoEQXV0bxgFIAEoBVIEQXV0bxISCgRE",
            "b29yGAYgASgFUgREb29yEhQKBVNtb2tlGAcgASgFUgVTbW9rZRIeCgpTbW9r",
            "ZVVwcGVyGAggASgFUgpTbW9rZVVwcGVyEiAKC1Ntb2tlTWlkZGxlGAkgASgF",
            "UgtTbW9rZU1pZGRsZRIeCgpTbW9rZUxvd2VyGAogASgFUgpTbW9rZUxvd2Vy",
            "Eh4KClRyYXkxVXBwZXIYCyABKAVSClRyYXkxVXBwZXISHgoKVHJheTJVcHBl",
            "chgMIAEoBVIKVHJheTJVcHBlchIeCgpUcmF5M1VwcGVyGA0gASgFUgpUcmF5",
            "M1VwcGVyEh4KClRyYXk0VXBwZXIYDiABKAVSClRyYXk0VXBwZXISIAoLVHJh",
            "eTFNaWRkbGUYDyABKAVSC1RyYXkxTWlkZGxlEiAKC1RyYXkyTWlkZGxlGBAg",
            "ASgFUgtUcmF5Mk1pZGRsZRIgCgtUcmF5M01pZGRsZRgRIAEoBVILVHJheTNN",
            "aWRkbGUSIAoLVHJheTRNaWRkbGUYEiABKAVSC1RyYXk0TWlkZGxlEh4KClRy",
            "YXkxTG93ZXIYEyABKAVSClRyYXkxTG93ZXISHgoKVHJheTJMb3dlchgUIAEo",
            "BVIKVHJheTJMb3dlchIeCgpUcmF5M0xvd2VyGBUgASgFUgpUcmF5M0xvd2Vy",
            "Eh4KClRyYXk0TG93ZXIYFiABKAVSClRyYXk0TG93ZXISJgoOUHJlc3N1cmUx",
            "VXBwZXIYFyABKAVSDlByZXNzdXJlMVVwcGVyEiYKDlByZXNzdXJlMlVwcGVy",
            "GBggASgFUg5QcmVzc3VyZTJVcHBlchImCg5QcmVzc3VyZTNVcHBlchgZIAEo",
            "BVIOUHJlc3N1cmUzVXBwZXISJgoOUHJlc3N1cmU0VXBwZXIYGiABKAVSDlBy",
            "ZXNzdXJlNFVwcGVyEigKD1ByZXNzdXJlMU1pZGRsZRgbIAEoBVIPUHJlc3N1",
            "cmUxTWlkZGxlEigKD1ByZXNzdXJlMk1pZGRsZRgcIAEoBVIPUHJlc3N1cmUy",
            "TWlkZGxlEigKD1ByZXNzdXJlM01pZGRsZRgdIAEoBVIPUHJlc3N1cmUzTWlk",
            "ZGxlEigKD1ByZXNzdXJlNE1pZGRsZRgeIAEoBVIPUHJlc3N1cmU0TWlkZGxl",
            "EiYKDlByZXNzdXJlMUxvd2VyGB8gASgFUg5QcmVzc3VyZTFMb3dlchImCg5Q",
            "cmVzc3VyZTJMb3dlchggIAEoBVIOUHJlc3N1cmUyTG93ZXISJgoOUHJlc3N1",
            "cmUzTG93ZXIYISABKAVSDlByZXNzdXJlM0xvd2VyEiYKDlByZXNzdXJlNExv",
            "d2VyGCIgASgFUg5QcmVzc3VyZTRMb3dlchIqChBIaWdoVmFjY3VtbVVwcGVy",
            "GCMgASgFUhBIaWdoVmFjY3VtbVVwcGVyEiwKEUhpZ2hWYWNjdW1tTWlkZGxl",
            "GCQgASgFUhFIaWdoVmFjY3VtbU1pZGRsZRIqChBIaWdoVmFjY3VtbUxvd2Vy",
            "GCUgASgFUhBIaWdoVmFjY3VtbUxvd2VyEiYKDkxvd1ZhY3V1bVVwcGVyGCYg",
            "ASgFUg5Mb3dWYWN1dW1VcHBlchIoCg9Mb3dWYWN1dW1NaWRkbGUYJyABKAVS",
            "D0xvd1ZhY3V1bU1pZGRsZRImCg5Mb3dWYWN1dW1Mb3dlchgoIAEoBVIOTG93",
            "VmFjdXVtTG93ZXISHAoJVGVtcEFsYXJtGCkgASgFUglUZW1wQWxhcm1iBnBy",
            "b3RvMw=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_UnitChl64Info__Descriptor = Descriptor.MessageTypes[0];
        internal__static_UnitChl64Info__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::UnitChl64Info, global::UnitChl64Info.Builder>(
            internal__static_UnitChl64Info__Descriptor,
            new string[] { "UnitID", "ChlID", });
        internal__static_PLCStatusTFEInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_PLCStatusTFEInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::PLCStatusTFEInfo, global::PLCStatusTFEInfo.Builder>(
            internal__static_PLCStatusTFEInfo__Descriptor,
            new string[] { "ConnectStatus", "StatusUpper", "StatusMiddle", "StatusLower", "Auto", "Door", "Smoke", "SmokeUpper", "SmokeMiddle", "SmokeLower", "Tray1Upper", "Tray2Upper", "Tray3Upper", "Tray4Upper", "Tray1Middle", "Tray2Middle", "Tray3Middle", "Tray4Middle", "Tray1Lower", "Tray2Lower", "Tray3Lower", "Tray4Lower", "Pressure1Upper", "Pressure2Upper", "Pressure3Upper", "Pressure4Upper", "Pressure1Middle", "Pressure2Middle", "Pressure3Middle", "Pressure4Middle", "Pressure1Lower", "Pressure2Lower", "Pressure3Lower", "Pressure4Lower", "HighVaccummUpper", "HighVaccummMiddle", "HighVaccummLower", "LowVacuumUpper", "LowVacuumMiddle", "LowVacuumLower", "TempAlarm", });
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
#endregion Designer generated code
