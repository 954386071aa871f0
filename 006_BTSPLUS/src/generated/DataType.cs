// Generated from DataType.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class DataType {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static DataType() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5EYXRhVHlwZS5wcm90bxIHQlRTUExVUyogCglURGF0YVR5cGUSCgoGZHRO",
            "b25lEAASBwoDQ2hsEAFiBnByb3RvMw=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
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
  #region Enums
  public enum TDataType {
    dtNone = 0,
    Chl = 1,
  }
  
  #endregion
  
}

#endregion Designer generated code
