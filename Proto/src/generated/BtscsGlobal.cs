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
            "RBgBIAEoBVIGVW5pdElEEhQKBUNobElEGAIgASgEUgVDaGxJRGIGcHJvdG8z"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_UnitChl64Info__Descriptor = Descriptor.MessageTypes[0];
        internal__static_UnitChl64Info__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::UnitChl64Info, global::UnitChl64Info.Builder>(
            internal__static_UnitChl64Info__Descriptor,
            new string[] { "UnitID", "ChlID", });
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
