// Generated from ChStatus.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ChStatus {
  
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
    
    static ChStatus() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5DaFN0YXR1cy5wcm90bxIHQlRTUExVUypMCglUQ2hTdGF0dXMSCgoGY3NO",
            "b25lEAASCQoFY3NDaGcQARILCgdjc1BhdXNlEAISDQoJY3NQcm90ZWN0EAMS",
            "DAoIY3NGaW5pc2gQBGIGcHJvdG8z"));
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
  public enum TChStatus {
    csNone = 0,
    csChg = 1,
    csPause = 2,
    csProtect = 3,
    csFinish = 4,
  }
  
  #endregion
  
}

#endregion Designer generated code
