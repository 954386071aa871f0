// Generated from PLCStatusTFE.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PLCStatusTFE {
  
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_PLCStatusTFEInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::PLCStatusTFEInfo, global::PLCStatusTFEInfo.Builder> internal__static_PLCStatusTFEInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static PLCStatusTFE() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJQTENTdGF0dXNURkUucHJvdG8izgsKEFBMQ1N0YXR1c1RGRUluZm8SJAoN",
            "Q29ubmVjdFN0YXR1cxgBIAEoDVINQ29ubmVjdFN0YXR1cxIgCgtTdGF0dXNV",
            "cHBlchgCIAEoDVILU3RhdHVzVXBwZXISIgoMU3RhdHVzTWlkZGxlGAMgASgN",
            "UgxTdGF0dXNNaWRkbGUSIAoLU3RhdHVzTG93ZXIYBCABKA1SC1N0YXR1c0xv",
            "d2VyEhIKBEF1dG8YBSABKA1SBEF1dG8SEgoERG9vchgGIAEoDVIERG9vchIU",
            "CgVTbW9rZRgHIAEoDVIFU21va2USHgoKU21va2VVcHBlchgIIAEoDVIKU21v",
            "a2VVcHBlchIgCgtTbW9rZU1pZGRsZRgJIAEoDVILU21va2VNaWRkbGUSHgoK",
            "U21va2VMb3dlchgKIAEoDVIKU21va2VMb3dlchIeCgpUcmF5MVVwcGVyGAsg",
            "ASgNUgpUcmF5MVVwcGVyEh4KClRyYXkyVXBwZXIYDCABKA1SClRyYXkyVXBw",
            "ZXISHgoKVHJheTNVcHBlchgNIAEoDVIKVHJheTNVcHBlchIeCgpUcmF5NFVw",
            "cGVyGA4gASgNUgpUcmF5NFVwcGVyEiAKC1RyYXkxTWlkZGxlGA8gASgNUgtU",
            "cmF5MU1pZGRsZRIgCgtUcmF5Mk1pZGRsZRgQIAEoDVILVHJheTJNaWRkbGUS",
            "IAoLVHJheTNNaWRkbGUYESABKA1SC1RyYXkzTWlkZGxlEiAKC1RyYXk0TWlk",
            "ZGxlGBIgASgNUgtUcmF5NE1pZGRsZRIeCgpUcmF5MUxvd2VyGBMgASgNUgpU",
            "cmF5MUxvd2VyEh4KClRyYXkyTG93ZXIYFCABKA1SClRyYXkyTG93ZXISHgoK",
            "VHJheTNMb3dlchgVIAEoDVIKVHJheTNMb3dlchIeCgpUcmF5NExvd2VyGBYg",
            "ASgNUgpUcmF5NExvd2VyEiYKDlByZXNzdXJlMVVwcGVyGBcgASgCUg5QcmVz",
            "c3VyZTFVcHBlchImCg5QcmVzc3VyZTJVcHBlchgYIAEoAlIOUHJlc3N1cmUy",
            "VXBwZXISJgoOUHJlc3N1cmUzVXBwZXIYGSABKAJSDlByZXNzdXJlM1VwcGVy",
            "EiYKDlByZXNzdXJlNFVwcGVyGBogASgCUg5QcmVzc3VyZTRVcHBlchIoCg9Q",
            "cmVzc3VyZTFNaWRkbGUYGyABKAJSD1ByZXNzdXJlMU1pZGRsZRIoCg9QcmVz",
            "c3VyZTJNaWRkbGUYHCABKAJSD1ByZXNzdXJlMk1pZGRsZRIoCg9QcmVzc3Vy",
            "ZTNNaWRkbGUYHSABKAJSD1ByZXNzdXJlM01pZGRsZRIoCg9QcmVzc3VyZTRN",
            "aWRkbGUYHiABKAJSD1ByZXNzdXJlNE1pZGRsZRImCg5QcmVzc3VyZTFMb3dl",
            "chgfIAEoAlIOUHJlc3N1cmUxTG93ZXISJgoOUHJlc3N1cmUyTG93ZXIYICAB",
            "KAJSDlByZXNzdXJlMkxvd2VyEiYKDlByZXNzdXJlM0xvd2VyGCEgASgCUg5Q",
            "cmVzc3VyZTNMb3dlchImCg5QcmVzc3VyZTRMb3dlchgiIAEoAlIOUHJlc3N1",
            "cmU0TG93ZXISHAoJVGVtcEFsYXJtGCMgASgNUglUZW1wQWxhcm0SKgoQSGln",
            "aFZhY2N1bW1VcHBlchgkIAEoAlIQSGlnaFZhY2N1bW1VcHBlchIsChFIaWdo",
            "VmFjY3VtbU1pZGRsZRglIAEoAlIRSGlnaFZhY2N1bW1NaWRkbGUSKgoQSGln",
            "aFZhY2N1bW1Mb3dlchgmIAEoAlIQSGlnaFZhY2N1bW1Mb3dlchImCg5Mb3dW",
            "YWN1dW1VcHBlchgnIAEoAlIOTG93VmFjdXVtVXBwZXISKAoPTG93VmFjdXVt",
            "TWlkZGxlGCggASgCUg9Mb3dWYWN1dW1NaWRkbGUSJgoOTG93VmFjdXVtTG93",
            "ZXIYKSABKAJSDkxvd1ZhY3V1bUxvd2VyYgZwcm90bzM="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_PLCStatusTFEInfo__Descriptor = Descriptor.MessageTypes[0];
        internal__static_PLCStatusTFEInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::PLCStatusTFEInfo, global::PLCStatusTFEInfo.Builder>(
            internal__static_PLCStatusTFEInfo__Descriptor,
            new string[] { "ConnectStatus", "StatusUpper", "StatusMiddle", "StatusLower", "Auto", "Door", "Smoke", "SmokeUpper", "SmokeMiddle", "SmokeLower", "Tray1Upper", "Tray2Upper", "Tray3Upper", "Tray4Upper", "Tray1Middle", "Tray2Middle", "Tray3Middle", "Tray4Middle", "Tray1Lower", "Tray2Lower", "Tray3Lower", "Tray4Lower", "Pressure1Upper", "Pressure2Upper", "Pressure3Upper", "Pressure4Upper", "Pressure1Middle", "Pressure2Middle", "Pressure3Middle", "Pressure4Middle", "Pressure1Lower", "Pressure2Lower", "Pressure3Lower", "Pressure4Lower", "TempAlarm", "HighVaccummUpper", "HighVaccummMiddle", "HighVaccummLower", "LowVacuumUpper", "LowVacuumMiddle", "LowVacuumLower", });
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
