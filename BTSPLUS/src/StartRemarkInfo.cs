/*
 * Builds the Protocol Buffers runtime description of three message types: TPacketRemarkInfo,
 * TStartSingleChlInfo and TRespRemarkInfo. The static constructor decodes an embedded serialized
 * file descriptor and passes it, with the Wrappers descriptor it depends on, to the library
 * builder. The builder calls back an assigner delegate, which stores the root descriptor, picks
 * each message type by index and builds its field accessor table. It then returns an extension
 * registry.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class StartRemarkInfo {
    /// <summary>
    /// Each message type has a descriptor and accessor table pair, which stays null until the
    /// assigner in the static constructor fills it in.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketRemarkInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRemarkInfo, global::BTSPLUS.TPacketRemarkInfo.Builder> internal__static_BTSPLUS_TPacketRemarkInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TStartSingleChlInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartSingleChlInfo, global::BTSPLUS.TStartSingleChlInfo.Builder> internal__static_BTSPLUS_TStartSingleChlInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespRemarkInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRemarkInfo, global::BTSPLUS.TRespRemarkInfo.Builder> internal__static_BTSPLUS_TRespRemarkInfo__FieldAccessorTable;

    #region Extension registration
    /// <summary>
    /// Has no body, so this file adds no extensions of its own; the assigner still calls it so the
    /// registry covers this file and its dependency alike.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Assigned only inside the assigner delegate, from the root the builder passes in.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Touching this property triggers the static constructor first, so it returns the built
    /// descriptor rather than null.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Descriptor construction code
    static StartRemarkInfo() {
      // The chunks are concatenated and then decoded from Base64 into the raw serialized
      // descriptor bytes the builder parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVTdGFydFJlbWFya0luZm8ucHJvdG8SB0JUU1BMVVMaHmdvb2dsZS9wcm90",
            "b2J1Zi93cmFwcGVycy5wcm90byKlAwoRVFBhY2tldFJlbWFya0luZm8SEgoE",
            "R3VpZBgBIAEoDFIER3VpZBIWCgZSZW1hcmsYAyABKAlSBlJlbWFyaxIOCgJT",
            "bhgEIAEoCVICU24SFgoGVGVzdFNuGAUgASgJUgZUZXN0U24SGgoIU3RlcE5h",
            "bWUYBiABKAlSCFN0ZXBOYW1lEhoKCFRlc3ROYW1lGAcgASgJUghUZXN0TmFt",
            "ZRIYCgdDcmVhdG9yGAggASgJUgdDcmVhdG9yEiAKC0JhdHRlcnlNYXNzGAkg",
            "ASgNUgtCYXR0ZXJ5TWFzcxIcCglFc0RldlR5cGUYCiABKA1SCUVzRGV2VHlw",
            "ZRIYCgdFc0RldklEGAsgASgNUgdFc0RldklEEhgKB0VzQ2hsSUQYDCABKA1S",
            "B0VzQ2hsSUQSGgoIRVNUZXN0SUQYDSABKA1SCEVTVGVzdElEEiIKDEJhdHRl",
            "cnlNYXNzRhgOIAEoAVIMQmF0dGVyeU1hc3NGEjYKB0NobEluZm8YDyADKAsy",
            "HC5CVFNQTFVTLlRTdGFydFNpbmdsZUNobEluZm9SB0NobEluZm8inwEKE1RT",
            "dGFydFNpbmdsZUNobEluZm8SFAoFQ2hsSUQYASABKA1SBUNobElEEhYKBlJl",
            "bWFyaxgCIAEoCVIGUmVtYXJrEhgKB0NyZWF0b3IYAyABKAlSB0NyZWF0b3IS",
            "QAoMQmF0dGVyeU1hc3NGGAQgASgLMhwuZ29vZ2xlLnByb3RvYnVmLkRvdWJs",
            "ZVZhbHVlUgxCYXR0ZXJ5TWFzc0YiJQoPVFJlc3BSZW1hcmtJbmZvEhIKBEd1",
            "aWQYASABKAxSBEd1aWRiBnByb3RvMw=="));
      // Invoked by the builder once the descriptor is parsed; everything in this class that
      // depends on the descriptor is set here.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Indexes 0, 1 and 2 follow the order of message types inside the serialized descriptor,
        // so reordering them would mismatch types and tables.
        internal__static_BTSPLUS_TPacketRemarkInfo__Descriptor = Descriptor.MessageTypes[0];
        // The fourteen property names are matched to descriptor fields in order, so the array
        // order must follow the field order.
        internal__static_BTSPLUS_TPacketRemarkInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRemarkInfo, global::BTSPLUS.TPacketRemarkInfo.Builder>(internal__static_BTSPLUS_TPacketRemarkInfo__Descriptor,
                new string[] { "Guid", "Remark", "Sn", "TestSn", "StepName", "TestName", "Creator", "BatteryMass", "EsDevType", "EsDevID", "EsChlID", "ESTestID", "BatteryMassF", "ChlInfo", });
        internal__static_BTSPLUS_TStartSingleChlInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TStartSingleChlInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartSingleChlInfo, global::BTSPLUS.TStartSingleChlInfo.Builder>(internal__static_BTSPLUS_TStartSingleChlInfo__Descriptor,
                new string[] { "ChlID", "Remark", "Creator", "BatteryMassF", });
        internal__static_BTSPLUS_TRespRemarkInfo__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TRespRemarkInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRemarkInfo, global::BTSPLUS.TRespRemarkInfo.Builder>(internal__static_BTSPLUS_TRespRemarkInfo__Descriptor,
                new string[] { "Guid", });
        // The returned registry is handed back to the builder along with the completed descriptor.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Wrappers is registered because it is the one dependency passed to the builder below.
        global::google.protobuf.Wrappers.RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array supplies the imported descriptor that the serialized data refers to
      // by name.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::google.protobuf.Wrappers.Descriptor,
          }, assigner);
    }
    #endregion
  }
}

#endregion Designer generated code
