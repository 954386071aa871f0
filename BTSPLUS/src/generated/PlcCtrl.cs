// Generated from PlcCtrl.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PlcCtrl {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketPlcCtrl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPlcCtrl, global::BTSPLUS.TPacketPlcCtrl.Builder> internal__static_BTSPLUS_TPacketPlcCtrl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcResult_N112__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcResult_N112, global::BTSPLUS.TProtoPlcResult_N112.Builder> internal__static_BTSPLUS_TProtoPlcResult_N112__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketPlcFormatResult__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPlcFormatResult, global::BTSPLUS.TPacketPlcFormatResult.Builder> internal__static_BTSPLUS_TPacketPlcFormatResult__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TReleaseAirPressureTimeOut__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TReleaseAirPressureTimeOut, global::BTSPLUS.TReleaseAirPressureTimeOut.Builder> internal__static_BTSPLUS_TReleaseAirPressureTimeOut__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TIdleVoltPress__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TIdleVoltPress, global::BTSPLUS.TIdleVoltPress.Builder> internal__static_BTSPLUS_TIdleVoltPress__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoFanCtrl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFanCtrl, global::BTSPLUS.TProtoFanCtrl.Builder> internal__static_BTSPLUS_TProtoFanCtrl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketGlobalPrt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGlobalPrt, global::BTSPLUS.TPacketGlobalPrt.Builder> internal__static_BTSPLUS_TPacketGlobalPrt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespGlobalPrt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGlobalPrt, global::BTSPLUS.TRespGlobalPrt.Builder> internal__static_BTSPLUS_TRespGlobalPrt__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static PlcCtrl() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1QbGNDdHJsLnByb3RvEgdCVFNQTFVTGh5nb29nbGUvcHJvdG9idWYvd3Jh",
            "cHBlcnMucHJvdG8itQEKDlRQYWNrZXRQbGNDdHJsEjEKCEN0cmxUeXBlGAEg",
            "ASgOMhUuQlRTUExVUy5UUGxjQ3RybFR5cGVSCEN0cmxUeXBlEhgKB1Byb2Nl",
            "c3MYAiABKA1SB1Byb2Nlc3MSFAoFTGV2ZWwYAyADKA1SBUxldmVsEiAKC0Zs",
            "b2F0VmFsdWVzGAQgAygCUgtGbG9hdFZhbHVlcxIeCgpCeXRlVmFsdWVzGAUg",
            "ASgMUgpCeXRlVmFsdWVzIl4KFFRQcm90b1BsY1Jlc3VsdF9OMTEyEhgKB0xl",
            "dmVsTm8YASABKA1SB0xldmVsTm8SFAoFQWxsTkcYAiABKA1SBUFsbE5HEhYK",
            "BlJlc3VsdBgDIAEoDFIGUmVzdWx0InEKFlRQYWNrZXRQbGNGb3JtYXRSZXN1",
            "bHQSGAoHUGxjVHlwZRgBIAEoDVIHUGxjVHlwZRI9CgpOMTEyUmVzdWx0GAIg",
            "ASgLMh0uQlRTUExVUy5UUHJvdG9QbGNSZXN1bHRfTjExMlIKTjExMlJlc3Vs",
            "dCJcChpUUmVsZWFzZUFpclByZXNzdXJlVGltZU91dBIOCgJQMRgBIAEoAlIC",
            "UDESDgoCUDIYAiABKAJSAlAyEg4KAlQxGAMgASgNUgJUMRIOCgJUMhgEIAEo",
            "DVICVDIiOgoOVElkbGVWb2x0UHJlc3MSFAoFUHJlc3MYASABKAJSBVByZXNz",
            "EhIKBFZvbHQYAiABKAJSBFZvbHQiSQoNVFByb3RvRmFuQ3RybBIaCghPcGVu",
            "VGltZRgBIAEoDVIIT3BlblRpbWUSHAoJQ2xvc2VUaW1lGAIgASgNUglDbG9z",
            "ZVRpbWUitAgKEFRQYWNrZXRHbG9iYWxQcnQSPgoLUHJvY2Vzc1R5cGUYASAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSC1Byb2Nlc3NUeXBl",
            "EkEKDUZpcmVUZW1wVXBwZXIYAiABKAsyGy5nb29nbGUucHJvdG9idWYuRmxv",
            "YXRWYWx1ZVINRmlyZVRlbXBVcHBlchJBCg1GaXJlVGVtcExvd2VyGAMgASgL",
            "MhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSDUZpcmVUZW1wTG93ZXIS",
            "RQoPRml4RXJyVm9sdFVwcGVyGAQgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZs",
            "b2F0VmFsdWVSD0ZpeEVyclZvbHRVcHBlchJFCg9GaXhFcnJWb2x0TG93ZXIY",
            "BSABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVIPRml4RXJyVm9s",
            "dExvd2VyEksKEkZpeEVyckF1eFZvbHRVcHBlchgGIAEoCzIbLmdvb2dsZS5w",
            "cm90b2J1Zi5GbG9hdFZhbHVlUhJGaXhFcnJBdXhWb2x0VXBwZXISSwoSRml4",
            "RXJyQXV4Vm9sdExvd2VyGAcgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0",
            "VmFsdWVSEkZpeEVyckF1eFZvbHRMb3dlchJhChlSZWxlYXNlQWlyUHJlc3N1",
            "cmVUaW1lT3V0GAggASgLMiMuQlRTUExVUy5UUmVsZWFzZUFpclByZXNzdXJl",
            "VGltZU91dFIZUmVsZWFzZUFpclByZXNzdXJlVGltZU91dBI9Cg1JZGxlVm9s",
            "dFByZXNzGAkgASgLMhcuQlRTUExVUy5USWRsZVZvbHRQcmVzc1INSWRsZVZv",
            "bHRQcmVzcxJECg5SZWNvcmRaZXJvVGltZRgKIAEoCzIcLmdvb2dsZS5wcm90",
            "b2J1Zi5VSW50MzJWYWx1ZVIOUmVjb3JkWmVyb1RpbWUSTgoTQ29tbUFibm9y",
            "bWFsVGltZW91dBgLIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVITQ29tbUFibm9ybWFsVGltZW91dBIwCgdGYW5DdHJsGAwgASgLMhYuQlRT",
            "UExVUy5UUHJvdG9GYW5DdHJsUgdGYW5DdHJsEloKGVN0ZXBTd2l0Y2hQcm90",
            "V2hlbkZhbkFib3IYDSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFs",
            "dWVSGVN0ZXBTd2l0Y2hQcm90V2hlbkZhbkFib3ISbAoiU3RlcFN3aXRjaENv",
            "dW50VGltZVdoZW5SZWN2WHdqRGF0YRgOIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVIiU3RlcFN3aXRjaENvdW50VGltZVdoZW5SZWN2WHdq",
            "RGF0YSJRCg5UUmVzcEdsb2JhbFBydBI/Cg1SZXNwR2xvYmFsUHJ0GAEgASgL",
            "MhkuQlRTUExVUy5UUGFja2V0R2xvYmFsUHJ0Ug1SZXNwR2xvYmFsUHJ0Kt4B",
            "CgxUUGxjQ3RybFR5cGUSCAoETnVsbBAAEg0KCUNUUkxfSElHSBABEgwKCENU",
            "UkxfTE9XEAISDAoIQ1RSTF9QT1MQAxIQCgxDVFJMX1dlYXRoZXIQBBISCg5D",
            "VFJMX1RlbXBSYW5nZRAFEhMKD0NUUkxfUHJlc3NQYXJhbRAGEhUKEVRGRV9G",
            "T1JNQVRJT05fRU5EEAcSFgoSVEZFX09ORV9SRVNVTFRfRU5EEAgSGwoXVEZF",
            "X0dFVF9SRVNFUlZFX0NIQU5ORUwQCRISCg5URkVfSU5fUFJPQ0VTUxAKKjcK",
            "DlRQbGNSZXN1bHRUeXBlEg8KC1JFU1VMVF9OT05FEAASFAoQRk9STUFUSU9O",
            "X1JFU1VMVBABYgZwcm90bzM="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketPlcCtrl__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketPlcCtrl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPlcCtrl, global::BTSPLUS.TPacketPlcCtrl.Builder>(
            internal__static_BTSPLUS_TPacketPlcCtrl__Descriptor,
            new string[] { "CtrlType", "Process", "Level", "FloatValues", "ByteValues", });
        internal__static_BTSPLUS_TProtoPlcResult_N112__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TProtoPlcResult_N112__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcResult_N112, global::BTSPLUS.TProtoPlcResult_N112.Builder>(
            internal__static_BTSPLUS_TProtoPlcResult_N112__Descriptor,
            new string[] { "LevelNo", "AllNG", "Result", });
        internal__static_BTSPLUS_TPacketPlcFormatResult__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TPacketPlcFormatResult__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPlcFormatResult, global::BTSPLUS.TPacketPlcFormatResult.Builder>(
            internal__static_BTSPLUS_TPacketPlcFormatResult__Descriptor,
            new string[] { "PlcType", "N112Result", });
        internal__static_BTSPLUS_TReleaseAirPressureTimeOut__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TReleaseAirPressureTimeOut__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TReleaseAirPressureTimeOut, global::BTSPLUS.TReleaseAirPressureTimeOut.Builder>(
            internal__static_BTSPLUS_TReleaseAirPressureTimeOut__Descriptor,
            new string[] { "P1", "P2", "T1", "T2", });
        internal__static_BTSPLUS_TIdleVoltPress__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TIdleVoltPress__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TIdleVoltPress, global::BTSPLUS.TIdleVoltPress.Builder>(
            internal__static_BTSPLUS_TIdleVoltPress__Descriptor,
            new string[] { "Press", "Volt", });
        internal__static_BTSPLUS_TProtoFanCtrl__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TProtoFanCtrl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoFanCtrl, global::BTSPLUS.TProtoFanCtrl.Builder>(
            internal__static_BTSPLUS_TProtoFanCtrl__Descriptor,
            new string[] { "OpenTime", "CloseTime", });
        internal__static_BTSPLUS_TPacketGlobalPrt__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TPacketGlobalPrt__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGlobalPrt, global::BTSPLUS.TPacketGlobalPrt.Builder>(
            internal__static_BTSPLUS_TPacketGlobalPrt__Descriptor,
            new string[] { "ProcessType", "FireTempUpper", "FireTempLower", "FixErrVoltUpper", "FixErrVoltLower", "FixErrAuxVoltUpper", "FixErrAuxVoltLower", "ReleaseAirPressureTimeOut", "IdleVoltPress", "RecordZeroTime", "CommAbnormalTimeout", "FanCtrl", "StepSwitchProtWhenFanAbor", "StepSwitchCountTimeWhenRecvXwjData", });
        internal__static_BTSPLUS_TRespGlobalPrt__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TRespGlobalPrt__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGlobalPrt, global::BTSPLUS.TRespGlobalPrt.Builder>(
            internal__static_BTSPLUS_TRespGlobalPrt__Descriptor,
            new string[] { "RespGlobalPrt", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::google.protobuf.Wrappers.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::google.protobuf.Wrappers.Descriptor, 
        }, assigner);
    }
    
    #endregion
    
  }
  #region Enums
  public enum TPlcCtrlType {
    Null = 0,
    CTRL_HIGH = 1,
    CTRL_LOW = 2,
    CTRL_POS = 3,
    CTRL_Weather = 4,
    CTRL_TempRange = 5,
    CTRL_PressParam = 6,
    TFE_FORMATION_END = 7,
    TFE_ONE_RESULT_END = 8,
    TFE_GET_RESERVE_CHANNEL = 9,
    TFE_IN_PROCESS = 10,
  }
  public enum TPlcResultType {
    RESULT_NONE = 0,
    FORMATION_RESULT = 1,
  }
  
  #endregion
  
}

#endregion Designer generated code
