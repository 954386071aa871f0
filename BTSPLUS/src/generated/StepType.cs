// Generated from StepType.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class StepType {
  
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
    
    static StepType() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5TdGVwVHlwZS5wcm90bxIHQlRTUExVUyreBwoJVFN0ZXBUeXBlEgoKBnN0",
            "Tm9uZRAAEgwKCHN0Q0NfQ2hnEAESDQoJc3RDQ19EQ2hnEAISDAoIc3RDVl9D",
            "aGcQAxINCglzdENWX0RDaGcQBBIOCgpzdENDQ1ZfQ2hnEAUSDwoLc3RDQ0NW",
            "X0RDaGcQBhIMCghzdENQX0NoZxAHEg0KCXN0Q1BfRENoZxAIEgwKCHN0Q1Jf",
            "Q2hnEAkSDQoJc3RDUl9EQ2hnEAoSDwoLc3RQQ0NDVl9DaGcQCxILCgdzdFB1",
            "bHNlEAwSCQoFc3RTaW0QDRILCgdzdFBhdXNlEA4SCwoHc3RDeWNsZRAPEgkK",
            "BXN0RW5kEBASCgoGc3RDdHJsEBESDAoIc3RGb2xsb3cQEhIJCgVzdE9DVhAT",
            "EgsKB3N0RGNGaXgQFBIKCgZzdENDQ1YQFRIMCghzdFN0YXRpYxAWEgsKB3N0",
            "Q2hlY2sQFxIPCgtzdFBvd0NoYXJnZRAYEg4KCnN0UG93RGNGaXgQGRIPCgtz",
            "dFJlc0NoYXJnZRAaEg4KCnN0UmVzRGNGaXgQGxILCgdzdEZycURDEBwSCwoH",
            "c3RQQ0NDVhAdEgsKB3N0RGNWb2wQHhIKCgZzdENDQ0QQHxINCglzdENvbnRy",
            "b2wQIBIICgRzdENjECESCAoEc3RDZBAiEgoKBnN0Q2N2YxAjEggKBHN0Q3YQ",
            "JBIMCghzdENDRENoZxAlEg0KCXN0Q0NTbG9wZRAmEhAKDHN0Q3ljbGVTdGFy",
            "dBAnEg0KCXN0U3ViU3RlcBAoEhgKFHN0SWRsZUFuZFdhaXRDb21tYW5kECkS",
            "CwoHc3RTdGFuZBAqEg8KC3N0Q2hhcmdlUHJvECsSCQoFc3RDaGcQLBIWChJz",
            "dENoZ0NvbnN0Q3VyclZvbHQQLRIKCgZzdERpc2MQLhIKCgZzdFJFU1QQLxIP",
            "CgtzdExPT1BfUkVTVBAwEg8KC3N0Q0NfQ0hBUkdFEDESEgoOc3RDQ19ESVND",
            "SEFSR0UQMhISCg5zdENDX0NWX0NIQVJHRRAzEg8KC3N0Q1ZfQ0hBUkdFEDQS",
            "DgoKc3RTVF9QVUxTRRA3EhEKDXN0U1RfU0lNVUxBVEUQOBIQCgxzdFR5cGVf",
            "Y3ljbGUQORISCg5zdEJUU19SRUNfUkVTVBA6EhIKDnN0QlRTX1JFQ19PUEVO",
            "EDsSGQoVc3RCVFNfUkVDX0NVUlJfQ0hBUkdFEDwSHAoYc3RCVFNfUkVDX0NV",
            "UlJfRElTQ0hBUkdFED0SGQoVc3RCVFNfUkVDX0NDQ1ZfQ0hBUkdFED4SHgoa",
            "c3RCVFNfUkVDX1NURVBfQ0NDVl9DSEFSR0UQP2IGcHJvdG8z"));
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
  public enum TStepType {
    stNone = 0,
    stCC_Chg = 1,
    stCC_DChg = 2,
    stCV_Chg = 3,
    stCV_DChg = 4,
    stCCCV_Chg = 5,
    stCCCV_DChg = 6,
    stCP_Chg = 7,
    stCP_DChg = 8,
    stCR_Chg = 9,
    stCR_DChg = 10,
    stPCCCV_Chg = 11,
    stPulse = 12,
    stSim = 13,
    stPause = 14,
    stCycle = 15,
    stEnd = 16,
    stCtrl = 17,
    stFollow = 18,
    stOCV = 19,
    stDcFix = 20,
    stCCCV = 21,
    stStatic = 22,
    stCheck = 23,
    stPowCharge = 24,
    stPowDcFix = 25,
    stResCharge = 26,
    stResDcFix = 27,
    stFrqDC = 28,
    stPCCCV = 29,
    stDcVol = 30,
    stCCCD = 31,
    stControl = 32,
    stCc = 33,
    stCd = 34,
    stCcvc = 35,
    stCv = 36,
    stCCDChg = 37,
    stCCSlope = 38,
    stCycleStart = 39,
    stSubStep = 40,
    stIdleAndWaitCommand = 41,
    stStand = 42,
    stChargePro = 43,
    stChg = 44,
    stChgConstCurrVolt = 45,
    stDisc = 46,
    stREST = 47,
    stLOOP_REST = 48,
    stCC_CHARGE = 49,
    stCC_DISCHARGE = 50,
    stCC_CV_CHARGE = 51,
    stCV_CHARGE = 52,
    stST_PULSE = 55,
    stST_SIMULATE = 56,
    stType_cycle = 57,
    stBTS_REC_REST = 58,
    stBTS_REC_OPEN = 59,
    stBTS_REC_CURR_CHARGE = 60,
    stBTS_REC_CURR_DISCHARGE = 61,
    stBTS_REC_CCCV_CHARGE = 62,
    stBTS_REC_STEP_CCCV_CHARGE = 63,
  }
  
  #endregion
  
}

#endregion Designer generated code
