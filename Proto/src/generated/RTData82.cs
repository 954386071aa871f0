// Generated from Btscs.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RTData82 : pb::GeneratedMessage<RTData82, RTData82.Builder> {
    private static readonly RTData82 defaultInstance = new RTData82().MakeReadOnly();
    private static readonly string[] _rTData82FieldNames = new string[] { "AuxChlID", "CCap", "CEng", "ChlID", "CurStepRange", "Curr", "Cycle", "DCCap", "DCEng", "DataFlag", "DfSeqIDCurr", "IR", "PrtCode", "ReserveStopCycle", "ReserveStopStep", "ReserveStopType", "SeqID", "StepID", "StepType", "Temp", "TestID", "TestTime", "TotalCap", "TotalEng", "TotalTime", "Volt", "WorkType" };
    private static readonly uint[] _rTData82FieldTags = new uint[] { 16, 109, 120, 8, 136, 85, 32, 117, 128, 24, 176, 88, 144, 192, 184, 200, 168, 40, 48, 96, 152, 64, 209, 217, 160, 77, 56 };
    
    static RTData82() {
      object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
    }
    
    public const int ChlIDFieldNumber = 1;
    private bool hasChlID;
    private uint chlID_;
    public const int AuxChlIDFieldNumber = 2;
    private bool hasAuxChlID;
    private uint auxChlID_;
    public const int DataFlagFieldNumber = 3;
    private bool hasDataFlag;
    private uint dataFlag_;
    public const int CycleFieldNumber = 4;
    private bool hasCycle;
    private uint cycle_;
    public const int StepIDFieldNumber = 5;
    private bool hasStepID;
    private uint stepID_;
    public const int StepTypeFieldNumber = 6;
    private bool hasStepType;
    private uint stepType_;
    public const int WorkTypeFieldNumber = 7;
    private bool hasWorkType;
    private uint workType_;
    public const int TestTimeFieldNumber = 8;
    private bool hasTestTime;
    private uint testTime_;
    public const int VoltFieldNumber = 9;
    private bool hasVolt;
    private float volt_;
    public const int CurrFieldNumber = 10;
    private bool hasCurr;
    private float curr_;
    public const int IRFieldNumber = 11;
    private bool hasIR;
    private uint iR_;
    public const int TempFieldNumber = 12;
    private bool hasTemp;
    private int temp_;
    public const int CCapFieldNumber = 13;
    private bool hasCCap;
    private float cCap_;
    public const int DCCapFieldNumber = 14;
    private bool hasDCCap;
    private float dCCap_;
    public const int CEngFieldNumber = 15;
    private bool hasCEng;
    private ulong cEng_;
    public const int DCEngFieldNumber = 16;
    private bool hasDCEng;
    private ulong dCEng_;
    public const int CurStepRangeFieldNumber = 17;
    private bool hasCurStepRange;
    private uint curStepRange_;
    public const int PrtCodeFieldNumber = 18;
    private bool hasPrtCode;
    private uint prtCode_;
    public const int TestIDFieldNumber = 19;
    private bool hasTestID;
    private uint testID_;
    public const int TotalTimeFieldNumber = 20;
    private bool hasTotalTime;
    private uint totalTime_;
    public const int SeqIDFieldNumber = 21;
    private bool hasSeqID;
    private ulong seqID_;
    public const int DfSeqIDCurrFieldNumber = 22;
    private bool hasDfSeqIDCurr;
    private ulong dfSeqIDCurr_;
    public const int ReserveStopStepFieldNumber = 23;
    private bool hasReserveStopStep;
    private uint reserveStopStep_;
    public const int ReserveStopCycleFieldNumber = 24;
    private bool hasReserveStopCycle;
    private uint reserveStopCycle_;
    public const int ReserveStopTypeFieldNumber = 25;
    private bool hasReserveStopType;
    private uint reserveStopType_;
    public const int TotalCapFieldNumber = 26;
    private bool hasTotalCap;
    private double totalCap_;
    public const int TotalEngFieldNumber = 27;
    private bool hasTotalEng;
    private double totalEng_;
    private int memoizedSerializedSize = -1;

    private RTData82() { }
    
    public static RTData82 DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RTData82 DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override RTData82 ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_RTData82__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<RTData82, RTData82.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_RTData82__FieldAccessorTable; }
    }
    
    public bool HasChlID {
      get { return hasChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }
    
    public bool HasAuxChlID {
      get { return hasAuxChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint AuxChlID {
      get { return auxChlID_; }
    }
    
    public bool HasDataFlag {
      get { return hasDataFlag; }
    }
    [global::System.CLSCompliant(false)]
    public uint DataFlag {
      get { return dataFlag_; }
    }
    
    public bool HasCycle {
      get { return hasCycle; }
    }
    [global::System.CLSCompliant(false)]
    public uint Cycle {
      get { return cycle_; }
    }
    
    public bool HasStepID {
      get { return hasStepID; }
    }
    [global::System.CLSCompliant(false)]
    public uint StepID {
      get { return stepID_; }
    }
    
    public bool HasStepType {
      get { return hasStepType; }
    }
    [global::System.CLSCompliant(false)]
    public uint StepType {
      get { return stepType_; }
    }
    
    public bool HasWorkType {
      get { return hasWorkType; }
    }
    [global::System.CLSCompliant(false)]
    public uint WorkType {
      get { return workType_; }
    }
    
    public bool HasTestTime {
      get { return hasTestTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint TestTime {
      get { return testTime_; }
    }
    
    public bool HasVolt {
      get { return hasVolt; }
    }
    public float Volt {
      get { return volt_; }
    }
    
    public bool HasCurr {
      get { return hasCurr; }
    }
    public float Curr {
      get { return curr_; }
    }
    
    public bool HasIR {
      get { return hasIR; }
    }
    [global::System.CLSCompliant(false)]
    public uint IR {
      get { return iR_; }
    }
    
    public bool HasTemp {
      get { return hasTemp; }
    }
    public int Temp {
      get { return temp_; }
    }
    
    public bool HasCCap {
      get { return hasCCap; }
    }
    public float CCap {
      get { return cCap_; }
    }
    
    public bool HasDCCap {
      get { return hasDCCap; }
    }
    public float DCCap {
      get { return dCCap_; }
    }
    
    public bool HasCEng {
      get { return hasCEng; }
    }
    [global::System.CLSCompliant(false)]
    public ulong CEng {
      get { return cEng_; }
    }
    
    public bool HasDCEng {
      get { return hasDCEng; }
    }
    [global::System.CLSCompliant(false)]
    public ulong DCEng {
      get { return dCEng_; }
    }
    
    public bool HasCurStepRange {
      get { return hasCurStepRange; }
    }
    [global::System.CLSCompliant(false)]
    public uint CurStepRange {
      get { return curStepRange_; }
    }
    
    public bool HasPrtCode {
      get { return hasPrtCode; }
    }
    [global::System.CLSCompliant(false)]
    public uint PrtCode {
      get { return prtCode_; }
    }
    
    public bool HasTestID {
      get { return hasTestID; }
    }
    [global::System.CLSCompliant(false)]
    public uint TestID {
      get { return testID_; }
    }
    
    public bool HasTotalTime {
      get { return hasTotalTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint TotalTime {
      get { return totalTime_; }
    }
    
    public bool HasSeqID {
      get { return hasSeqID; }
    }
    [global::System.CLSCompliant(false)]
    public ulong SeqID {
      get { return seqID_; }
    }
    
    public bool HasDfSeqIDCurr {
      get { return hasDfSeqIDCurr; }
    }
    [global::System.CLSCompliant(false)]
    public ulong DfSeqIDCurr {
      get { return dfSeqIDCurr_; }
    }
    
    public bool HasReserveStopStep {
      get { return hasReserveStopStep; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReserveStopStep {
      get { return reserveStopStep_; }
    }
    
    public bool HasReserveStopCycle {
      get { return hasReserveStopCycle; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReserveStopCycle {
      get { return reserveStopCycle_; }
    }
    
    public bool HasReserveStopType {
      get { return hasReserveStopType; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReserveStopType {
      get { return reserveStopType_; }
    }
    
    public bool HasTotalCap {
      get { return hasTotalCap; }
    }
    public double TotalCap {
      get { return totalCap_; }
    }
    
    public bool HasTotalEng {
      get { return hasTotalEng; }
    }
    public double TotalEng {
      get { return totalEng_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _rTData82FieldNames;
      if (hasChlID) {
        output.WriteUInt32(1, field_names[3], ChlID);
      }
      if (hasAuxChlID) {
        output.WriteUInt32(2, field_names[0], AuxChlID);
      }
      if (hasDataFlag) {
        output.WriteUInt32(3, field_names[9], DataFlag);
      }
      if (hasCycle) {
        output.WriteUInt32(4, field_names[6], Cycle);
      }
      if (hasStepID) {
        output.WriteUInt32(5, field_names[17], StepID);
      }
      if (hasStepType) {
        output.WriteUInt32(6, field_names[18], StepType);
      }
      if (hasWorkType) {
        output.WriteUInt32(7, field_names[26], WorkType);
      }
      if (hasTestTime) {
        output.WriteUInt32(8, field_names[21], TestTime);
      }
      if (hasVolt) {
        output.WriteFloat(9, field_names[25], Volt);
      }
      if (hasCurr) {
        output.WriteFloat(10, field_names[5], Curr);
      }
      if (hasIR) {
        output.WriteUInt32(11, field_names[11], IR);
      }
      if (hasTemp) {
        output.WriteInt32(12, field_names[19], Temp);
      }
      if (hasCCap) {
        output.WriteFloat(13, field_names[1], CCap);
      }
      if (hasDCCap) {
        output.WriteFloat(14, field_names[7], DCCap);
      }
      if (hasCEng) {
        output.WriteUInt64(15, field_names[2], CEng);
      }
      if (hasDCEng) {
        output.WriteUInt64(16, field_names[8], DCEng);
      }
      if (hasCurStepRange) {
        output.WriteUInt32(17, field_names[4], CurStepRange);
      }
      if (hasPrtCode) {
        output.WriteUInt32(18, field_names[12], PrtCode);
      }
      if (hasTestID) {
        output.WriteUInt32(19, field_names[20], TestID);
      }
      if (hasTotalTime) {
        output.WriteUInt32(20, field_names[24], TotalTime);
      }
      if (hasSeqID) {
        output.WriteUInt64(21, field_names[16], SeqID);
      }
      if (hasDfSeqIDCurr) {
        output.WriteUInt64(22, field_names[10], DfSeqIDCurr);
      }
      if (hasReserveStopStep) {
        output.WriteUInt32(23, field_names[14], ReserveStopStep);
      }
      if (hasReserveStopCycle) {
        output.WriteUInt32(24, field_names[13], ReserveStopCycle);
      }
      if (hasReserveStopType) {
        output.WriteUInt32(25, field_names[15], ReserveStopType);
      }
      if (hasTotalCap) {
        output.WriteDouble(26, field_names[22], TotalCap);
      }
      if (hasTotalEng) {
        output.WriteDouble(27, field_names[23], TotalEng);
      }
      UnknownFields.WriteTo(output);
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChlID);
      }
      if (hasAuxChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, AuxChlID);
      }
      if (hasDataFlag) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, DataFlag);
      }
      if (hasCycle) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, Cycle);
      }
      if (hasStepID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, StepID);
      }
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, StepType);
      }
      if (hasWorkType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, WorkType);
      }
      if (hasTestTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, TestTime);
      }
      if (hasVolt) {
        size += pb::CodedOutputStream.ComputeFloatSize(9, Volt);
      }
      if (hasCurr) {
        size += pb::CodedOutputStream.ComputeFloatSize(10, Curr);
      }
      if (hasIR) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, IR);
      }
      if (hasTemp) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, Temp);
      }
      if (hasCCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(13, CCap);
      }
      if (hasDCCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(14, DCCap);
      }
      if (hasCEng) {
        size += pb::CodedOutputStream.ComputeUInt64Size(15, CEng);
      }
      if (hasDCEng) {
        size += pb::CodedOutputStream.ComputeUInt64Size(16, DCEng);
      }
      if (hasCurStepRange) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, CurStepRange);
      }
      if (hasPrtCode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, PrtCode);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, TestID);
      }
      if (hasTotalTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, TotalTime);
      }
      if (hasSeqID) {
        size += pb::CodedOutputStream.ComputeUInt64Size(21, SeqID);
      }
      if (hasDfSeqIDCurr) {
        size += pb::CodedOutputStream.ComputeUInt64Size(22, DfSeqIDCurr);
      }
      if (hasReserveStopStep) {
        size += pb::CodedOutputStream.ComputeUInt32Size(23, ReserveStopStep);
      }
      if (hasReserveStopCycle) {
        size += pb::CodedOutputStream.ComputeUInt32Size(24, ReserveStopCycle);
      }
      if (hasReserveStopType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(25, ReserveStopType);
      }
      if (hasTotalCap) {
        size += pb::CodedOutputStream.ComputeDoubleSize(26, TotalCap);
      }
      if (hasTotalEng) {
        size += pb::CodedOutputStream.ComputeDoubleSize(27, TotalEng);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static RTData82 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RTData82 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RTData82 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RTData82 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RTData82 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RTData82 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static RTData82 ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static RTData82 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static RTData82 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RTData82 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private RTData82 MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(RTData82 prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<RTData82, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private RTData82 result;
      public Builder() {
        result = RTData82.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(RTData82 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private RTData82 PrepareBuilder() {
        if (resultIsReadOnly) {
          RTData82 original = result;
          result = new RTData82();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override RTData82 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = RTData82.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.RTData82.Descriptor; }
      }
      
      public override RTData82 DefaultInstanceForType {
        get { return global::BTSCS.RTData82.DefaultInstance; }
      }
      
      public override RTData82 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is RTData82) {
          return MergeFrom((RTData82) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(RTData82 other) {
        if (other == global::BTSCS.RTData82.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasAuxChlID) {
          AuxChlID = other.AuxChlID;
        }
        if (other.HasDataFlag) {
          DataFlag = other.DataFlag;
        }
        if (other.HasCycle) {
          Cycle = other.Cycle;
        }
        if (other.HasStepID) {
          StepID = other.StepID;
        }
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        if (other.HasWorkType) {
          WorkType = other.WorkType;
        }
        if (other.HasTestTime) {
          TestTime = other.TestTime;
        }
        if (other.HasVolt) {
          Volt = other.Volt;
        }
        if (other.HasCurr) {
          Curr = other.Curr;
        }
        if (other.HasIR) {
          IR = other.IR;
        }
        if (other.HasTemp) {
          Temp = other.Temp;
        }
        if (other.HasCCap) {
          CCap = other.CCap;
        }
        if (other.HasDCCap) {
          DCCap = other.DCCap;
        }
        if (other.HasCEng) {
          CEng = other.CEng;
        }
        if (other.HasDCEng) {
          DCEng = other.DCEng;
        }
        if (other.HasCurStepRange) {
          CurStepRange = other.CurStepRange;
        }
        if (other.HasPrtCode) {
          PrtCode = other.PrtCode;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        if (other.HasTotalTime) {
          TotalTime = other.TotalTime;
        }
        if (other.HasSeqID) {
          SeqID = other.SeqID;
        }
        if (other.HasDfSeqIDCurr) {
          DfSeqIDCurr = other.DfSeqIDCurr;
        }
        if (other.HasReserveStopStep) {
          ReserveStopStep = other.ReserveStopStep;
        }
        if (other.HasReserveStopCycle) {
          ReserveStopCycle = other.ReserveStopCycle;
        }
        if (other.HasReserveStopType) {
          ReserveStopType = other.ReserveStopType;
        }
        if (other.HasTotalCap) {
          TotalCap = other.TotalCap;
        }
        if (other.HasTotalEng) {
          TotalEng = other.TotalEng;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_rTData82FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _rTData82FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 16: {
              result.hasAuxChlID = input.ReadUInt32(ref result.auxChlID_);
              break;
            }
            case 24: {
              result.hasDataFlag = input.ReadUInt32(ref result.dataFlag_);
              break;
            }
            case 32: {
              result.hasCycle = input.ReadUInt32(ref result.cycle_);
              break;
            }
            case 40: {
              result.hasStepID = input.ReadUInt32(ref result.stepID_);
              break;
            }
            case 48: {
              result.hasStepType = input.ReadUInt32(ref result.stepType_);
              break;
            }
            case 56: {
              result.hasWorkType = input.ReadUInt32(ref result.workType_);
              break;
            }
            case 64: {
              result.hasTestTime = input.ReadUInt32(ref result.testTime_);
              break;
            }
            case 77: {
              result.hasVolt = input.ReadFloat(ref result.volt_);
              break;
            }
            case 85: {
              result.hasCurr = input.ReadFloat(ref result.curr_);
              break;
            }
            case 88: {
              result.hasIR = input.ReadUInt32(ref result.iR_);
              break;
            }
            case 96: {
              result.hasTemp = input.ReadInt32(ref result.temp_);
              break;
            }
            case 109: {
              result.hasCCap = input.ReadFloat(ref result.cCap_);
              break;
            }
            case 117: {
              result.hasDCCap = input.ReadFloat(ref result.dCCap_);
              break;
            }
            case 120: {
              result.hasCEng = input.ReadUInt64(ref result.cEng_);
              break;
            }
            case 128: {
              result.hasDCEng = input.ReadUInt64(ref result.dCEng_);
              break;
            }
            case 136: {
              result.hasCurStepRange = input.ReadUInt32(ref result.curStepRange_);
              break;
            }
            case 144: {
              result.hasPrtCode = input.ReadUInt32(ref result.prtCode_);
              break;
            }
            case 152: {
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
            case 160: {
              result.hasTotalTime = input.ReadUInt32(ref result.totalTime_);
              break;
            }
            case 168: {
              result.hasSeqID = input.ReadUInt64(ref result.seqID_);
              break;
            }
            case 176: {
              result.hasDfSeqIDCurr = input.ReadUInt64(ref result.dfSeqIDCurr_);
              break;
            }
            case 184: {
              result.hasReserveStopStep = input.ReadUInt32(ref result.reserveStopStep_);
              break;
            }
            case 192: {
              result.hasReserveStopCycle = input.ReadUInt32(ref result.reserveStopCycle_);
              break;
            }
            case 200: {
              result.hasReserveStopType = input.ReadUInt32(ref result.reserveStopType_);
              break;
            }
            case 209: {
              result.hasTotalCap = input.ReadDouble(ref result.totalCap_);
              break;
            }
            case 217: {
              result.hasTotalEng = input.ReadDouble(ref result.totalEng_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasChlID {
        get { return result.hasChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }
      
      public bool HasAuxChlID {
        get { return result.hasAuxChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint AuxChlID {
        get { return result.AuxChlID; }
        set { SetAuxChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetAuxChlID(uint value) {
        PrepareBuilder();
        result.hasAuxChlID = true;
        result.auxChlID_ = value;
        return this;
      }
      public Builder ClearAuxChlID() {
        PrepareBuilder();
        result.hasAuxChlID = false;
        result.auxChlID_ = 0;
        return this;
      }
      
      public bool HasDataFlag {
        get { return result.hasDataFlag; }
      }
      [global::System.CLSCompliant(false)]
      public uint DataFlag {
        get { return result.DataFlag; }
        set { SetDataFlag(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDataFlag(uint value) {
        PrepareBuilder();
        result.hasDataFlag = true;
        result.dataFlag_ = value;
        return this;
      }
      public Builder ClearDataFlag() {
        PrepareBuilder();
        result.hasDataFlag = false;
        result.dataFlag_ = 0;
        return this;
      }
      
      public bool HasCycle {
        get { return result.hasCycle; }
      }
      [global::System.CLSCompliant(false)]
      public uint Cycle {
        get { return result.Cycle; }
        set { SetCycle(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCycle(uint value) {
        PrepareBuilder();
        result.hasCycle = true;
        result.cycle_ = value;
        return this;
      }
      public Builder ClearCycle() {
        PrepareBuilder();
        result.hasCycle = false;
        result.cycle_ = 0;
        return this;
      }
      
      public bool HasStepID {
        get { return result.hasStepID; }
      }
      [global::System.CLSCompliant(false)]
      public uint StepID {
        get { return result.StepID; }
        set { SetStepID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStepID(uint value) {
        PrepareBuilder();
        result.hasStepID = true;
        result.stepID_ = value;
        return this;
      }
      public Builder ClearStepID() {
        PrepareBuilder();
        result.hasStepID = false;
        result.stepID_ = 0;
        return this;
      }
      
      public bool HasStepType {
        get { return result.hasStepType; }
      }
      [global::System.CLSCompliant(false)]
      public uint StepType {
        get { return result.StepType; }
        set { SetStepType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStepType(uint value) {
        PrepareBuilder();
        result.hasStepType = true;
        result.stepType_ = value;
        return this;
      }
      public Builder ClearStepType() {
        PrepareBuilder();
        result.hasStepType = false;
        result.stepType_ = 0;
        return this;
      }
      
      public bool HasWorkType {
        get { return result.hasWorkType; }
      }
      [global::System.CLSCompliant(false)]
      public uint WorkType {
        get { return result.WorkType; }
        set { SetWorkType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetWorkType(uint value) {
        PrepareBuilder();
        result.hasWorkType = true;
        result.workType_ = value;
        return this;
      }
      public Builder ClearWorkType() {
        PrepareBuilder();
        result.hasWorkType = false;
        result.workType_ = 0;
        return this;
      }
      
      public bool HasTestTime {
        get { return result.hasTestTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint TestTime {
        get { return result.TestTime; }
        set { SetTestTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTestTime(uint value) {
        PrepareBuilder();
        result.hasTestTime = true;
        result.testTime_ = value;
        return this;
      }
      public Builder ClearTestTime() {
        PrepareBuilder();
        result.hasTestTime = false;
        result.testTime_ = 0;
        return this;
      }
      
      public bool HasVolt {
        get { return result.hasVolt; }
      }
      public float Volt {
        get { return result.Volt; }
        set { SetVolt(value); }
      }
      public Builder SetVolt(float value) {
        PrepareBuilder();
        result.hasVolt = true;
        result.volt_ = value;
        return this;
      }
      public Builder ClearVolt() {
        PrepareBuilder();
        result.hasVolt = false;
        result.volt_ = 0F;
        return this;
      }
      
      public bool HasCurr {
        get { return result.hasCurr; }
      }
      public float Curr {
        get { return result.Curr; }
        set { SetCurr(value); }
      }
      public Builder SetCurr(float value) {
        PrepareBuilder();
        result.hasCurr = true;
        result.curr_ = value;
        return this;
      }
      public Builder ClearCurr() {
        PrepareBuilder();
        result.hasCurr = false;
        result.curr_ = 0F;
        return this;
      }
      
      public bool HasIR {
        get { return result.hasIR; }
      }
      [global::System.CLSCompliant(false)]
      public uint IR {
        get { return result.IR; }
        set { SetIR(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIR(uint value) {
        PrepareBuilder();
        result.hasIR = true;
        result.iR_ = value;
        return this;
      }
      public Builder ClearIR() {
        PrepareBuilder();
        result.hasIR = false;
        result.iR_ = 0;
        return this;
      }
      
      public bool HasTemp {
        get { return result.hasTemp; }
      }
      public int Temp {
        get { return result.Temp; }
        set { SetTemp(value); }
      }
      public Builder SetTemp(int value) {
        PrepareBuilder();
        result.hasTemp = true;
        result.temp_ = value;
        return this;
      }
      public Builder ClearTemp() {
        PrepareBuilder();
        result.hasTemp = false;
        result.temp_ = 0;
        return this;
      }
      
      public bool HasCCap {
        get { return result.hasCCap; }
      }
      public float CCap {
        get { return result.CCap; }
        set { SetCCap(value); }
      }
      public Builder SetCCap(float value) {
        PrepareBuilder();
        result.hasCCap = true;
        result.cCap_ = value;
        return this;
      }
      public Builder ClearCCap() {
        PrepareBuilder();
        result.hasCCap = false;
        result.cCap_ = 0F;
        return this;
      }
      
      public bool HasDCCap {
        get { return result.hasDCCap; }
      }
      public float DCCap {
        get { return result.DCCap; }
        set { SetDCCap(value); }
      }
      public Builder SetDCCap(float value) {
        PrepareBuilder();
        result.hasDCCap = true;
        result.dCCap_ = value;
        return this;
      }
      public Builder ClearDCCap() {
        PrepareBuilder();
        result.hasDCCap = false;
        result.dCCap_ = 0F;
        return this;
      }
      
      public bool HasCEng {
        get { return result.hasCEng; }
      }
      [global::System.CLSCompliant(false)]
      public ulong CEng {
        get { return result.CEng; }
        set { SetCEng(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCEng(ulong value) {
        PrepareBuilder();
        result.hasCEng = true;
        result.cEng_ = value;
        return this;
      }
      public Builder ClearCEng() {
        PrepareBuilder();
        result.hasCEng = false;
        result.cEng_ = 0UL;
        return this;
      }
      
      public bool HasDCEng {
        get { return result.hasDCEng; }
      }
      [global::System.CLSCompliant(false)]
      public ulong DCEng {
        get { return result.DCEng; }
        set { SetDCEng(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDCEng(ulong value) {
        PrepareBuilder();
        result.hasDCEng = true;
        result.dCEng_ = value;
        return this;
      }
      public Builder ClearDCEng() {
        PrepareBuilder();
        result.hasDCEng = false;
        result.dCEng_ = 0UL;
        return this;
      }
      
      public bool HasCurStepRange {
        get { return result.hasCurStepRange; }
      }
      [global::System.CLSCompliant(false)]
      public uint CurStepRange {
        get { return result.CurStepRange; }
        set { SetCurStepRange(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCurStepRange(uint value) {
        PrepareBuilder();
        result.hasCurStepRange = true;
        result.curStepRange_ = value;
        return this;
      }
      public Builder ClearCurStepRange() {
        PrepareBuilder();
        result.hasCurStepRange = false;
        result.curStepRange_ = 0;
        return this;
      }
      
      public bool HasPrtCode {
        get { return result.hasPrtCode; }
      }
      [global::System.CLSCompliant(false)]
      public uint PrtCode {
        get { return result.PrtCode; }
        set { SetPrtCode(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPrtCode(uint value) {
        PrepareBuilder();
        result.hasPrtCode = true;
        result.prtCode_ = value;
        return this;
      }
      public Builder ClearPrtCode() {
        PrepareBuilder();
        result.hasPrtCode = false;
        result.prtCode_ = 0;
        return this;
      }
      
      public bool HasTestID {
        get { return result.hasTestID; }
      }
      [global::System.CLSCompliant(false)]
      public uint TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTestID(uint value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }
      public Builder ClearTestID() {
        PrepareBuilder();
        result.hasTestID = false;
        result.testID_ = 0;
        return this;
      }
      
      public bool HasTotalTime {
        get { return result.hasTotalTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint TotalTime {
        get { return result.TotalTime; }
        set { SetTotalTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTotalTime(uint value) {
        PrepareBuilder();
        result.hasTotalTime = true;
        result.totalTime_ = value;
        return this;
      }
      public Builder ClearTotalTime() {
        PrepareBuilder();
        result.hasTotalTime = false;
        result.totalTime_ = 0;
        return this;
      }
      
      public bool HasSeqID {
        get { return result.hasSeqID; }
      }
      [global::System.CLSCompliant(false)]
      public ulong SeqID {
        get { return result.SeqID; }
        set { SetSeqID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSeqID(ulong value) {
        PrepareBuilder();
        result.hasSeqID = true;
        result.seqID_ = value;
        return this;
      }
      public Builder ClearSeqID() {
        PrepareBuilder();
        result.hasSeqID = false;
        result.seqID_ = 0UL;
        return this;
      }
      
      public bool HasDfSeqIDCurr {
        get { return result.hasDfSeqIDCurr; }
      }
      [global::System.CLSCompliant(false)]
      public ulong DfSeqIDCurr {
        get { return result.DfSeqIDCurr; }
        set { SetDfSeqIDCurr(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDfSeqIDCurr(ulong value) {
        PrepareBuilder();
        result.hasDfSeqIDCurr = true;
        result.dfSeqIDCurr_ = value;
        return this;
      }
      public Builder ClearDfSeqIDCurr() {
        PrepareBuilder();
        result.hasDfSeqIDCurr = false;
        result.dfSeqIDCurr_ = 0UL;
        return this;
      }
      
      public bool HasReserveStopStep {
        get { return result.hasReserveStopStep; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReserveStopStep {
        get { return result.ReserveStopStep; }
        set { SetReserveStopStep(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReserveStopStep(uint value) {
        PrepareBuilder();
        result.hasReserveStopStep = true;
        result.reserveStopStep_ = value;
        return this;
      }
      public Builder ClearReserveStopStep() {
        PrepareBuilder();
        result.hasReserveStopStep = false;
        result.reserveStopStep_ = 0;
        return this;
      }
      
      public bool HasReserveStopCycle {
        get { return result.hasReserveStopCycle; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReserveStopCycle {
        get { return result.ReserveStopCycle; }
        set { SetReserveStopCycle(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReserveStopCycle(uint value) {
        PrepareBuilder();
        result.hasReserveStopCycle = true;
        result.reserveStopCycle_ = value;
        return this;
      }
      public Builder ClearReserveStopCycle() {
        PrepareBuilder();
        result.hasReserveStopCycle = false;
        result.reserveStopCycle_ = 0;
        return this;
      }
      
      public bool HasReserveStopType {
        get { return result.hasReserveStopType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReserveStopType {
        get { return result.ReserveStopType; }
        set { SetReserveStopType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReserveStopType(uint value) {
        PrepareBuilder();
        result.hasReserveStopType = true;
        result.reserveStopType_ = value;
        return this;
      }
      public Builder ClearReserveStopType() {
        PrepareBuilder();
        result.hasReserveStopType = false;
        result.reserveStopType_ = 0;
        return this;
      }
      
      public bool HasTotalCap {
        get { return result.hasTotalCap; }
      }
      public double TotalCap {
        get { return result.TotalCap; }
        set { SetTotalCap(value); }
      }
      public Builder SetTotalCap(double value) {
        PrepareBuilder();
        result.hasTotalCap = true;
        result.totalCap_ = value;
        return this;
      }
      public Builder ClearTotalCap() {
        PrepareBuilder();
        result.hasTotalCap = false;
        result.totalCap_ = 0D;
        return this;
      }
      
      public bool HasTotalEng {
        get { return result.hasTotalEng; }
      }
      public double TotalEng {
        get { return result.TotalEng; }
        set { SetTotalEng(value); }
      }
      public Builder SetTotalEng(double value) {
        PrepareBuilder();
        result.hasTotalEng = true;
        result.totalEng_ = value;
        return this;
      }
      public Builder ClearTotalEng() {
        PrepareBuilder();
        result.hasTotalEng = false;
        result.totalEng_ = 0D;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
