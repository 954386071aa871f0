// Generated from Server.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Server {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketClientHeart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketClientHeart, global::BTSPLUS.TPacketClientHeart.Builder> internal__static_BTSPLUS_TPacketClientHeart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespClientHeart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespClientHeart, global::BTSPLUS.TRespClientHeart.Builder> internal__static_BTSPLUS_TRespClientHeart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketTftpFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketTftpFile, global::BTSPLUS.TPacketTftpFile.Builder> internal__static_BTSPLUS_TPacketTftpFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespTftpFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespTftpFile, global::BTSPLUS.TRespTftpFile.Builder> internal__static_BTSPLUS_TRespTftpFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketSetDevID__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSetDevID, global::BTSPLUS.TPacketSetDevID.Builder> internal__static_BTSPLUS_TPacketSetDevID__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespSetDevID__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetDevID, global::BTSPLUS.TRespSetDevID.Builder> internal__static_BTSPLUS_TRespSetDevID__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketRestart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRestart, global::BTSPLUS.TPacketRestart.Builder> internal__static_BTSPLUS_TPacketRestart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespRestart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRestart, global::BTSPLUS.TRespRestart.Builder> internal__static_BTSPLUS_TRespRestart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketRtc__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRtc, global::BTSPLUS.TPacketRtc.Builder> internal__static_BTSPLUS_TPacketRtc__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespRtc__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRtc, global::BTSPLUS.TRespRtc.Builder> internal__static_BTSPLUS_TRespRtc__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketThermostat__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketThermostat, global::BTSPLUS.TPacketThermostat.Builder> internal__static_BTSPLUS_TPacketThermostat__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespThermostat__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespThermostat, global::BTSPLUS.TRespThermostat.Builder> internal__static_BTSPLUS_TRespThermostat__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespPutFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespPutFile, global::BTSPLUS.TRespPutFile.Builder> internal__static_BTSPLUS_TRespPutFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespSetDbc__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetDbc, global::BTSPLUS.TRespSetDbc.Builder> internal__static_BTSPLUS_TRespSetDbc__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketXwjUpdateState__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketXwjUpdateState, global::BTSPLUS.TPacketXwjUpdateState.Builder> internal__static_BTSPLUS_TPacketXwjUpdateState__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketCali__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketCali, global::BTSPLUS.TPacketCali.Builder> internal__static_BTSPLUS_TPacketCali__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespCali__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespCali, global::BTSPLUS.TRespCali.Builder> internal__static_BTSPLUS_TRespCali__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespGetBmsSearch__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetBmsSearch, global::BTSPLUS.TRespGetBmsSearch.Builder> internal__static_BTSPLUS_TRespGetBmsSearch__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static Server() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxTZXJ2ZXIucHJvdG8SB0JUU1BMVVMaEERldmljZUluZm8ucHJvdG8aDlN0",
            "ZXBJbmZvLnByb3RvIi4KElRQYWNrZXRDbGllbnRIZWFydBIYCgdDb3VudGVy",
            "GAEgASgNUgdDb3VudGVyIvYCChBUUmVzcENsaWVudEhlYXJ0Eh4KCkRpc2tT",
            "dGF0dXMYASABKAVSCkRpc2tTdGF0dXMSIgoMTWVtb3J5U3RhdHVzGAIgASgF",
            "UgxNZW1vcnlTdGF0dXMSIgoMVGhyZWFkU3RhdHVzGAMgASgFUgxUaHJlYWRT",
            "dGF0dXMSIAoLTXlzcWxTdGF0dXMYBCABKAVSC015c3FsU3RhdHVzEhYKBkRi",
            "Um9vdBgFIAEoCVIGRGJSb290EiYKDkRiUm9vdEZyZWVEaXNrGAYgASgFUg5E",
            "YlJvb3RGcmVlRGlzaxIoCg9EYlJvb3RUb3RhbERpc2sYByABKAVSD0RiUm9v",
            "dFRvdGFsRGlzaxIYCgdOZGNSb290GAggASgJUgdOZGNSb290EigKD05kY1Jv",
            "b3RGcmVlRGlzaxgJIAEoBVIPTmRjUm9vdEZyZWVEaXNrEioKEE5kY1Jvb3RU",
            "b3RhbERpc2sYCiABKAVSEE5kY1Jvb3RUb3RhbERpc2siZQoPVFBhY2tldFRm",
            "dHBGaWxlEhoKCEZpbGVUeXBlGAEgASgNUghGaWxlVHlwZRIaCghGaWxlTmFt",
            "ZRgCIAEoDFIIRmlsZU5hbWUSGgoIVGZ0cFBvcnQYAyABKA1SCFRmdHBQb3J0",
            "IisKDVRSZXNwVGZ0cEZpbGUSGgoIRmlsZVR5cGUYASABKA1SCEZpbGVUeXBl",
            "Ii0KD1RQYWNrZXRTZXREZXZJRBIaCghOZXdEZXZJRBgBIAEoDVIITmV3RGV2",
            "SUQiDwoNVFJlc3BTZXREZXZJRCIQCg5UUGFja2V0UmVzdGFydCIOCgxUUmVz",
            "cFJlc3RhcnQiggEKClRQYWNrZXRSdGMSIAoLUHJvY2Vzc1R5cGUYASABKA1S",
            "C1Byb2Nlc3NUeXBlEhwKCVRpbWVTdGFtcBgCIAEoDVIJVGltZVN0YW1wEhgK",
            "B1J0Y1R5cGUYAyABKA1SB1J0Y1R5cGUSGgoIVGltZVpvbmUYBCABKAVSCFRp",
            "bWVab25lIgoKCFRSZXNwUnRjIv8BChFUUGFja2V0VGhlcm1vc3RhdBIYCgdE",
            "ZXZUeXBlGAEgASgNUgdEZXZUeXBlEhwKCU9wZXJhdGlvbhgCIAEoDVIJT3Bl",
            "cmF0aW9uEjcKClRoZXJtb3N0YXQYAyABKAsyFy5CVFNQTFVTLlRUaGVybW9z",
            "dGF0TWFwUgpUaGVybW9zdGF0EisKBERldnMYBCADKAsyFy5CVFNQTFVTLlRU",
            "aGVybW9zdGF0TWFwUgREZXZzEkwKEkV4dGVybmFsRGV2TWFwSW5mbxgFIAMo",
            "CzIcLkJUU1BMVVMuVEV4dGVybmFsRGV2TWFwSW5mb1ISRXh0ZXJuYWxEZXZN",
            "YXBJbmZvIq8BCg9UUmVzcFRoZXJtb3N0YXQSGAoHRGV2VHlwZRgBIAEoDVIH",
            "RGV2VHlwZRIcCglPcGVyYXRpb24YAiABKA1SCU9wZXJhdGlvbhI3CgpUaGVy",
            "bW9zdGF0GAMgASgLMhcuQlRTUExVUy5UVGhlcm1vc3RhdE1hcFIKVGhlcm1v",
            "c3RhdBIrCgREZXZzGAQgAygLMhcuQlRTUExVUy5UVGhlcm1vc3RhdE1hcFIE",
            "RGV2cyJqCgxUUmVzcFB1dEZpbGUSGgoIRmlsZVR5cGUYASABKA1SCEZpbGVU",
            "eXBlEh4KCkJsb2NrSW5kZXgYAiABKA1SCkJsb2NrSW5kZXgSHgoKQmxvY2tD",
            "b3VudBgDIAEoDVIKQmxvY2tDb3VudCINCgtUUmVzcFNldERiYyJ/ChVUUGFj",
            "a2V0WHdqVXBkYXRlU3RhdGUSGgoIWHdqQ291bnQYASABKA1SCFh3akNvdW50",
            "EiIKDEN1cnJYd2pJbmRleBgCIAEoDVIMQ3Vyclh3akluZGV4EiYKDlByb2Nl",
            "c3NQZXJjZW50GAMgASgNUg5Qcm9jZXNzUGVyY2VudCIfCgtUUGFja2V0Q2Fs",
            "aRIQCgNCdWYYASABKAxSA0J1ZiIdCglUUmVzcENhbGkSEAoDQnVmGAEgASgM",
            "UgNCdWYicwoRVFJlc3BHZXRCbXNTZWFyY2gSGgoIQnVzSW5kZXgYASABKA1S",
            "CEJ1c0luZGV4Eh4KClNlYXJjaFR5cGUYAiABKA1SClNlYXJjaFR5cGUSIgoM",
            "U2VhcmNoUmVzdWx0GAMgASgMUgxTZWFyY2hSZXN1bHRiBnByb3RvMw=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketClientHeart__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketClientHeart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketClientHeart, global::BTSPLUS.TPacketClientHeart.Builder>(
            internal__static_BTSPLUS_TPacketClientHeart__Descriptor,
            new string[] { "Counter", });
        internal__static_BTSPLUS_TRespClientHeart__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TRespClientHeart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespClientHeart, global::BTSPLUS.TRespClientHeart.Builder>(
            internal__static_BTSPLUS_TRespClientHeart__Descriptor,
            new string[] { "DiskStatus", "MemoryStatus", "ThreadStatus", "MysqlStatus", "DbRoot", "DbRootFreeDisk", "DbRootTotalDisk", "NdcRoot", "NdcRootFreeDisk", "NdcRootTotalDisk", });
        internal__static_BTSPLUS_TPacketTftpFile__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TPacketTftpFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketTftpFile, global::BTSPLUS.TPacketTftpFile.Builder>(
            internal__static_BTSPLUS_TPacketTftpFile__Descriptor,
            new string[] { "FileType", "FileName", "TftpPort", });
        internal__static_BTSPLUS_TRespTftpFile__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TRespTftpFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespTftpFile, global::BTSPLUS.TRespTftpFile.Builder>(
            internal__static_BTSPLUS_TRespTftpFile__Descriptor,
            new string[] { "FileType", });
        internal__static_BTSPLUS_TPacketSetDevID__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TPacketSetDevID__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSetDevID, global::BTSPLUS.TPacketSetDevID.Builder>(
            internal__static_BTSPLUS_TPacketSetDevID__Descriptor,
            new string[] { "NewDevID", });
        internal__static_BTSPLUS_TRespSetDevID__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TRespSetDevID__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetDevID, global::BTSPLUS.TRespSetDevID.Builder>(
            internal__static_BTSPLUS_TRespSetDevID__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TPacketRestart__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TPacketRestart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRestart, global::BTSPLUS.TPacketRestart.Builder>(
            internal__static_BTSPLUS_TPacketRestart__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TRespRestart__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TRespRestart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRestart, global::BTSPLUS.TRespRestart.Builder>(
            internal__static_BTSPLUS_TRespRestart__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TPacketRtc__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TPacketRtc__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRtc, global::BTSPLUS.TPacketRtc.Builder>(
            internal__static_BTSPLUS_TPacketRtc__Descriptor,
            new string[] { "ProcessType", "TimeStamp", "RtcType", "TimeZone", });
        internal__static_BTSPLUS_TRespRtc__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSPLUS_TRespRtc__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRtc, global::BTSPLUS.TRespRtc.Builder>(
            internal__static_BTSPLUS_TRespRtc__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TPacketThermostat__Descriptor = Descriptor.MessageTypes[10];
        internal__static_BTSPLUS_TPacketThermostat__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketThermostat, global::BTSPLUS.TPacketThermostat.Builder>(
            internal__static_BTSPLUS_TPacketThermostat__Descriptor,
            new string[] { "DevType", "Operation", "Thermostat", "Devs", "ExternalDevMapInfo", });
        internal__static_BTSPLUS_TRespThermostat__Descriptor = Descriptor.MessageTypes[11];
        internal__static_BTSPLUS_TRespThermostat__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespThermostat, global::BTSPLUS.TRespThermostat.Builder>(
            internal__static_BTSPLUS_TRespThermostat__Descriptor,
            new string[] { "DevType", "Operation", "Thermostat", "Devs", });
        internal__static_BTSPLUS_TRespPutFile__Descriptor = Descriptor.MessageTypes[12];
        internal__static_BTSPLUS_TRespPutFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespPutFile, global::BTSPLUS.TRespPutFile.Builder>(
            internal__static_BTSPLUS_TRespPutFile__Descriptor,
            new string[] { "FileType", "BlockIndex", "BlockCount", });
        internal__static_BTSPLUS_TRespSetDbc__Descriptor = Descriptor.MessageTypes[13];
        internal__static_BTSPLUS_TRespSetDbc__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetDbc, global::BTSPLUS.TRespSetDbc.Builder>(
            internal__static_BTSPLUS_TRespSetDbc__Descriptor,
            new string[] { });
        internal__static_BTSPLUS_TPacketXwjUpdateState__Descriptor = Descriptor.MessageTypes[14];
        internal__static_BTSPLUS_TPacketXwjUpdateState__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketXwjUpdateState, global::BTSPLUS.TPacketXwjUpdateState.Builder>(
            internal__static_BTSPLUS_TPacketXwjUpdateState__Descriptor,
            new string[] { "XwjCount", "CurrXwjIndex", "ProcessPercent", });
        internal__static_BTSPLUS_TPacketCali__Descriptor = Descriptor.MessageTypes[15];
        internal__static_BTSPLUS_TPacketCali__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketCali, global::BTSPLUS.TPacketCali.Builder>(
            internal__static_BTSPLUS_TPacketCali__Descriptor,
            new string[] { "Buf", });
        internal__static_BTSPLUS_TRespCali__Descriptor = Descriptor.MessageTypes[16];
        internal__static_BTSPLUS_TRespCali__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespCali, global::BTSPLUS.TRespCali.Builder>(
            internal__static_BTSPLUS_TRespCali__Descriptor,
            new string[] { "Buf", });
        internal__static_BTSPLUS_TRespGetBmsSearch__Descriptor = Descriptor.MessageTypes[17];
        internal__static_BTSPLUS_TRespGetBmsSearch__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetBmsSearch, global::BTSPLUS.TRespGetBmsSearch.Builder>(
            internal__static_BTSPLUS_TRespGetBmsSearch__Descriptor,
            new string[] { "BusIndex", "SearchType", "SearchResult", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::BTSPLUS.DeviceInfo.RegisterAllExtensions(registry);
        global::BTSPLUS.StepInfo.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
        global::BTSPLUS.DeviceInfo.Descriptor, 
        global::BTSPLUS.StepInfo.Descriptor, 
        }, assigner);
    }
    
    #endregion
    
  }
}

#endregion Designer generated code
