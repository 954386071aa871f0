// Generated from RtData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoMainRt : pb::GeneratedMessage<TProtoMainRt, TProtoMainRt.Builder>, ProtoInterface {
    private static readonly TProtoMainRt defaultInstance = new TProtoMainRt().MakeReadOnly();
    private static readonly string[] _tProtoMainRtFieldNames = new string[] { "ChConnect", "ChStatus", "ChgCap", "ChgEnergy", "CurRange", "Current", "CycleNo", "DchgCap", "DchgEEnergy", "ForbidResume", "IsCali", "LogInfo", "LogValue", "ReserveCycle", "ReserveStepNo", "ReserveTime", "ReserveTimeOut", "ReserveType", "StepNo", "StepRunTime", "StepType", "TestID", "TotalCap", "TotalEng", "TotolRunTime", "VoiceLightState", "Voltage" };
    private static readonly uint[] _tProtoMainRtFieldTags = new uint[] { 192, 40, 73, 89, 109, 69, 16, 81, 97, 200, 208, 112, 189, 144, 136, 168, 176, 152, 24, 48, 32, 128, 217, 225, 120, 160, 61 };
    
    static TProtoMainRt() {
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }
    
    public const int CycleNoFieldNumber = 2;
    private bool hasCycleNo;
    private uint cycleNo_;
    public const int StepNoFieldNumber = 3;
    private pbc::PopsicleList<uint> stepNo_ = new pbc::PopsicleList<uint>();
    public const int StepTypeFieldNumber = 4;
    private bool hasStepType;
    private global::BTSPLUS.TStepType stepType_;
    public const int ChStatusFieldNumber = 5;
    private bool hasChStatus;
    private global::BTSPLUS.TChStatus chStatus_;
    public const int StepRunTimeFieldNumber = 6;
    private bool hasStepRunTime;
    private ulong stepRunTime_;
    public const int VoltageFieldNumber = 7;
    private bool hasVoltage;
    private float voltage_;
    public const int CurrentFieldNumber = 8;
    private bool hasCurrent;
    private float current_;
    public const int ChgCapFieldNumber = 9;
    private bool hasChgCap;
    private double chgCap_;
    public const int DchgCapFieldNumber = 10;
    private bool hasDchgCap;
    private double dchgCap_;
    public const int ChgEnergyFieldNumber = 11;
    private bool hasChgEnergy;
    private double chgEnergy_;
    public const int DchgEEnergyFieldNumber = 12;
    private bool hasDchgEEnergy;
    private double dchgEEnergy_;
    public const int CurRangeFieldNumber = 13;
    private bool hasCurRange;
    private float curRange_;
    public const int LogInfoFieldNumber = 14;
    private bool hasLogInfo;
    private uint logInfo_;
    public const int TotolRunTimeFieldNumber = 15;
    private bool hasTotolRunTime;
    private ulong totolRunTime_;
    public const int TestIDFieldNumber = 16;
    private bool hasTestID;
    private uint testID_;
    public const int ReserveStepNoFieldNumber = 17;
    private bool hasReserveStepNo;
    private uint reserveStepNo_;
    public const int ReserveCycleFieldNumber = 18;
    private bool hasReserveCycle;
    private uint reserveCycle_;
    public const int ReserveTypeFieldNumber = 19;
    private bool hasReserveType;
    private uint reserveType_;
    public const int VoiceLightStateFieldNumber = 20;
    private bool hasVoiceLightState;
    private uint voiceLightState_;
    public const int ReserveTimeFieldNumber = 21;
    private bool hasReserveTime;
    private uint reserveTime_;
    public const int ReserveTimeOutFieldNumber = 22;
    private bool hasReserveTimeOut;
    private uint reserveTimeOut_;
    public const int LogValueFieldNumber = 23;
    private pbc::PopsicleList<float> logValue_ = new pbc::PopsicleList<float>();
    public const int ChConnectFieldNumber = 24;
    private bool hasChConnect;
    private uint chConnect_;
    public const int ForbidResumeFieldNumber = 25;
    private bool hasForbidResume;
    private uint forbidResume_;
    public const int IsCaliFieldNumber = 26;
    private bool hasIsCali;
    private uint isCali_;
    public const int TotalCapFieldNumber = 27;
    private bool hasTotalCap;
    private double totalCap_;
    public const int TotalEngFieldNumber = 28;
    private bool hasTotalEng;
    private double totalEng_;
    private int memoizedSerializedSize = -1;

    private TProtoMainRt() { }
    
    public static TProtoMainRt DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoMainRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoMainRt ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoMainRt__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoMainRt, TProtoMainRt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoMainRt__FieldAccessorTable; }
    }
    
    public bool HasCycleNo {
      get { return hasCycleNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint CycleNo {
      get { return cycleNo_; }
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> StepNoList {
      get { return pbc::Lists.AsReadOnly(stepNo_); }
    }
    public int StepNoCount {
      get { return stepNo_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetStepNo(int index) {
      return stepNo_[index];
    }
    
    public bool HasStepType {
      get { return hasStepType; }
    }
    public global::BTSPLUS.TStepType StepType {
      get { return stepType_; }
    }
    
    public bool HasChStatus {
      get { return hasChStatus; }
    }
    public global::BTSPLUS.TChStatus ChStatus {
      get { return chStatus_; }
    }
    
    public bool HasStepRunTime {
      get { return hasStepRunTime; }
    }
    [global::System.CLSCompliant(false)]
    public ulong StepRunTime {
      get { return stepRunTime_; }
    }
    
    public bool HasVoltage {
      get { return hasVoltage; }
    }
    public float Voltage {
      get { return voltage_; }
    }
    
    public bool HasCurrent {
      get { return hasCurrent; }
    }
    public float Current {
      get { return current_; }
    }
    
    public bool HasChgCap {
      get { return hasChgCap; }
    }
    public double ChgCap {
      get { return chgCap_; }
    }
    
    public bool HasDchgCap {
      get { return hasDchgCap; }
    }
    public double DchgCap {
      get { return dchgCap_; }
    }
    
    public bool HasChgEnergy {
      get { return hasChgEnergy; }
    }
    public double ChgEnergy {
      get { return chgEnergy_; }
    }
    
    public bool HasDchgEEnergy {
      get { return hasDchgEEnergy; }
    }
    public double DchgEEnergy {
      get { return dchgEEnergy_; }
    }
    
    public bool HasCurRange {
      get { return hasCurRange; }
    }
    public float CurRange {
      get { return curRange_; }
    }
    
    public bool HasLogInfo {
      get { return hasLogInfo; }
    }
    [global::System.CLSCompliant(false)]
    public uint LogInfo {
      get { return logInfo_; }
    }
    
    public bool HasTotolRunTime {
      get { return hasTotolRunTime; }
    }
    [global::System.CLSCompliant(false)]
    public ulong TotolRunTime {
      get { return totolRunTime_; }
    }
    
    public bool HasTestID {
      get { return hasTestID; }
    }
    [global::System.CLSCompliant(false)]
    public uint TestID {
      get { return testID_; }
    }
    
    public bool HasReserveStepNo {
      get { return hasReserveStepNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReserveStepNo {
      get { return reserveStepNo_; }
    }
    
    public bool HasReserveCycle {
      get { return hasReserveCycle; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReserveCycle {
      get { return reserveCycle_; }
    }
    
    public bool HasReserveType {
      get { return hasReserveType; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReserveType {
      get { return reserveType_; }
    }
    
    public bool HasVoiceLightState {
      get { return hasVoiceLightState; }
    }
    [global::System.CLSCompliant(false)]
    public uint VoiceLightState {
      get { return voiceLightState_; }
    }
    
    public bool HasReserveTime {
      get { return hasReserveTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReserveTime {
      get { return reserveTime_; }
    }
    
    public bool HasReserveTimeOut {
      get { return hasReserveTimeOut; }
    }
    [global::System.CLSCompliant(false)]
    public uint ReserveTimeOut {
      get { return reserveTimeOut_; }
    }
    
    public scg::IList<float> LogValueList {
      get { return pbc::Lists.AsReadOnly(logValue_); }
    }
    public int LogValueCount {
      get { return logValue_.Count; }
    }
    public float GetLogValue(int index) {
      return logValue_[index];
    }
    
    public bool HasChConnect {
      get { return hasChConnect; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChConnect {
      get { return chConnect_; }
    }
    
    public bool HasForbidResume {
      get { return hasForbidResume; }
    }
    [global::System.CLSCompliant(false)]
    public uint ForbidResume {
      get { return forbidResume_; }
    }
    
    public bool HasIsCali {
      get { return hasIsCali; }
    }
    [global::System.CLSCompliant(false)]
    public uint IsCali {
      get { return isCali_; }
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
      string[] field_names = _tProtoMainRtFieldNames;
      if (hasCycleNo) {
        output.WriteUInt32(2, field_names[6], CycleNo);
      }
      if (stepNo_.Count > 0) {
        output.WriteUInt32Array(3, field_names[18], stepNo_);
      }
      if (hasStepType) {
        output.WriteEnum(4, field_names[20], (int) StepType, StepType);
      }
      if (hasChStatus) {
        output.WriteEnum(5, field_names[1], (int) ChStatus, ChStatus);
      }
      if (hasStepRunTime) {
        output.WriteUInt64(6, field_names[19], StepRunTime);
      }
      if (hasVoltage) {
        output.WriteFloat(7, field_names[26], Voltage);
      }
      if (hasCurrent) {
        output.WriteFloat(8, field_names[5], Current);
      }
      if (hasChgCap) {
        output.WriteDouble(9, field_names[2], ChgCap);
      }
      if (hasDchgCap) {
        output.WriteDouble(10, field_names[7], DchgCap);
      }
      if (hasChgEnergy) {
        output.WriteDouble(11, field_names[3], ChgEnergy);
      }
      if (hasDchgEEnergy) {
        output.WriteDouble(12, field_names[8], DchgEEnergy);
      }
      if (hasCurRange) {
        output.WriteFloat(13, field_names[4], CurRange);
      }
      if (hasLogInfo) {
        output.WriteUInt32(14, field_names[11], LogInfo);
      }
      if (hasTotolRunTime) {
        output.WriteUInt64(15, field_names[24], TotolRunTime);
      }
      if (hasTestID) {
        output.WriteUInt32(16, field_names[21], TestID);
      }
      if (hasReserveStepNo) {
        output.WriteUInt32(17, field_names[14], ReserveStepNo);
      }
      if (hasReserveCycle) {
        output.WriteUInt32(18, field_names[13], ReserveCycle);
      }
      if (hasReserveType) {
        output.WriteUInt32(19, field_names[17], ReserveType);
      }
      if (hasVoiceLightState) {
        output.WriteUInt32(20, field_names[25], VoiceLightState);
      }
      if (hasReserveTime) {
        output.WriteUInt32(21, field_names[15], ReserveTime);
      }
      if (hasReserveTimeOut) {
        output.WriteUInt32(22, field_names[16], ReserveTimeOut);
      }
      if (logValue_.Count > 0) {
        output.WriteFloatArray(23, field_names[12], logValue_);
      }
      if (hasChConnect) {
        output.WriteUInt32(24, field_names[0], ChConnect);
      }
      if (hasForbidResume) {
        output.WriteUInt32(25, field_names[9], ForbidResume);
      }
      if (hasIsCali) {
        output.WriteUInt32(26, field_names[10], IsCali);
      }
      if (hasTotalCap) {
        output.WriteDouble(27, field_names[22], TotalCap);
      }
      if (hasTotalEng) {
        output.WriteDouble(28, field_names[23], TotalEng);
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
      if (hasCycleNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CycleNo);
      }
      {
        int dataSize = 0;
        foreach (uint element in StepNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * stepNo_.Count;
      }
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) StepType);
      }
      if (hasChStatus) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) ChStatus);
      }
      if (hasStepRunTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(6, StepRunTime);
      }
      if (hasVoltage) {
        size += pb::CodedOutputStream.ComputeFloatSize(7, Voltage);
      }
      if (hasCurrent) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, Current);
      }
      if (hasChgCap) {
        size += pb::CodedOutputStream.ComputeDoubleSize(9, ChgCap);
      }
      if (hasDchgCap) {
        size += pb::CodedOutputStream.ComputeDoubleSize(10, DchgCap);
      }
      if (hasChgEnergy) {
        size += pb::CodedOutputStream.ComputeDoubleSize(11, ChgEnergy);
      }
      if (hasDchgEEnergy) {
        size += pb::CodedOutputStream.ComputeDoubleSize(12, DchgEEnergy);
      }
      if (hasCurRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(13, CurRange);
      }
      if (hasLogInfo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, LogInfo);
      }
      if (hasTotolRunTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(15, TotolRunTime);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(16, TestID);
      }
      if (hasReserveStepNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, ReserveStepNo);
      }
      if (hasReserveCycle) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, ReserveCycle);
      }
      if (hasReserveType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, ReserveType);
      }
      if (hasVoiceLightState) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, VoiceLightState);
      }
      if (hasReserveTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(21, ReserveTime);
      }
      if (hasReserveTimeOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(22, ReserveTimeOut);
      }
      {
        int dataSize = 0;
        dataSize = 4 * logValue_.Count;
        size += dataSize;
        size += 2 * logValue_.Count;
      }
      if (hasChConnect) {
        size += pb::CodedOutputStream.ComputeUInt32Size(24, ChConnect);
      }
      if (hasForbidResume) {
        size += pb::CodedOutputStream.ComputeUInt32Size(25, ForbidResume);
      }
      if (hasIsCali) {
        size += pb::CodedOutputStream.ComputeUInt32Size(26, IsCali);
      }
      if (hasTotalCap) {
        size += pb::CodedOutputStream.ComputeDoubleSize(27, TotalCap);
      }
      if (hasTotalEng) {
        size += pb::CodedOutputStream.ComputeDoubleSize(28, TotalEng);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoMainRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoMainRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoMainRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoMainRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoMainRt MakeReadOnly() {
      stepNo_.MakeReadOnly();
      logValue_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoMainRt prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoMainRt, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoMainRt result;
      public Builder() {
        result = TProtoMainRt.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoMainRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoMainRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoMainRt original = result;
          result = new TProtoMainRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoMainRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoMainRt.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoMainRt.Descriptor; }
      }
      
      public override TProtoMainRt DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoMainRt.DefaultInstance; }
      }
      
      public override TProtoMainRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoMainRt) {
          return MergeFrom((TProtoMainRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoMainRt other) {
        if (other == global::BTSPLUS.TProtoMainRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCycleNo) {
          CycleNo = other.CycleNo;
        }
        if (other.stepNo_.Count != 0) {
          result.stepNo_.Add(other.stepNo_);
        }
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        if (other.HasChStatus) {
          ChStatus = other.ChStatus;
        }
        if (other.HasStepRunTime) {
          StepRunTime = other.StepRunTime;
        }
        if (other.HasVoltage) {
          Voltage = other.Voltage;
        }
        if (other.HasCurrent) {
          Current = other.Current;
        }
        if (other.HasChgCap) {
          ChgCap = other.ChgCap;
        }
        if (other.HasDchgCap) {
          DchgCap = other.DchgCap;
        }
        if (other.HasChgEnergy) {
          ChgEnergy = other.ChgEnergy;
        }
        if (other.HasDchgEEnergy) {
          DchgEEnergy = other.DchgEEnergy;
        }
        if (other.HasCurRange) {
          CurRange = other.CurRange;
        }
        if (other.HasLogInfo) {
          LogInfo = other.LogInfo;
        }
        if (other.HasTotolRunTime) {
          TotolRunTime = other.TotolRunTime;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        if (other.HasReserveStepNo) {
          ReserveStepNo = other.ReserveStepNo;
        }
        if (other.HasReserveCycle) {
          ReserveCycle = other.ReserveCycle;
        }
        if (other.HasReserveType) {
          ReserveType = other.ReserveType;
        }
        if (other.HasVoiceLightState) {
          VoiceLightState = other.VoiceLightState;
        }
        if (other.HasReserveTime) {
          ReserveTime = other.ReserveTime;
        }
        if (other.HasReserveTimeOut) {
          ReserveTimeOut = other.ReserveTimeOut;
        }
        if (other.logValue_.Count != 0) {
          result.logValue_.Add(other.logValue_);
        }
        if (other.HasChConnect) {
          ChConnect = other.ChConnect;
        }
        if (other.HasForbidResume) {
          ForbidResume = other.ForbidResume;
        }
        if (other.HasIsCali) {
          IsCali = other.IsCali;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoMainRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoMainRtFieldTags[field_ordinal];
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
            case 16: {
              result.hasCycleNo = input.ReadUInt32(ref result.cycleNo_);
              break;
            }
            case 26:
            case 24: {
              input.ReadUInt32Array(tag, field_name, result.stepNo_);
              break;
            }
            case 32: {
              object unknown;
              if(input.ReadEnum(ref result.stepType_, out unknown)) {
                result.hasStepType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
              }
              break;
            }
            case 40: {
              object unknown;
              if(input.ReadEnum(ref result.chStatus_, out unknown)) {
                result.hasChStatus = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(5, (ulong)(int)unknown);
              }
              break;
            }
            case 48: {
              result.hasStepRunTime = input.ReadUInt64(ref result.stepRunTime_);
              break;
            }
            case 61: {
              result.hasVoltage = input.ReadFloat(ref result.voltage_);
              break;
            }
            case 69: {
              result.hasCurrent = input.ReadFloat(ref result.current_);
              break;
            }
            case 73: {
              result.hasChgCap = input.ReadDouble(ref result.chgCap_);
              break;
            }
            case 81: {
              result.hasDchgCap = input.ReadDouble(ref result.dchgCap_);
              break;
            }
            case 89: {
              result.hasChgEnergy = input.ReadDouble(ref result.chgEnergy_);
              break;
            }
            case 97: {
              result.hasDchgEEnergy = input.ReadDouble(ref result.dchgEEnergy_);
              break;
            }
            case 109: {
              result.hasCurRange = input.ReadFloat(ref result.curRange_);
              break;
            }
            case 112: {
              result.hasLogInfo = input.ReadUInt32(ref result.logInfo_);
              break;
            }
            case 120: {
              result.hasTotolRunTime = input.ReadUInt64(ref result.totolRunTime_);
              break;
            }
            case 128: {
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
            case 136: {
              result.hasReserveStepNo = input.ReadUInt32(ref result.reserveStepNo_);
              break;
            }
            case 144: {
              result.hasReserveCycle = input.ReadUInt32(ref result.reserveCycle_);
              break;
            }
            case 152: {
              result.hasReserveType = input.ReadUInt32(ref result.reserveType_);
              break;
            }
            case 160: {
              result.hasVoiceLightState = input.ReadUInt32(ref result.voiceLightState_);
              break;
            }
            case 168: {
              result.hasReserveTime = input.ReadUInt32(ref result.reserveTime_);
              break;
            }
            case 176: {
              result.hasReserveTimeOut = input.ReadUInt32(ref result.reserveTimeOut_);
              break;
            }
            case 186:
            case 189: {
              input.ReadFloatArray(tag, field_name, result.logValue_);
              break;
            }
            case 192: {
              result.hasChConnect = input.ReadUInt32(ref result.chConnect_);
              break;
            }
            case 200: {
              result.hasForbidResume = input.ReadUInt32(ref result.forbidResume_);
              break;
            }
            case 208: {
              result.hasIsCali = input.ReadUInt32(ref result.isCali_);
              break;
            }
            case 217: {
              result.hasTotalCap = input.ReadDouble(ref result.totalCap_);
              break;
            }
            case 225: {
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
      
      
      public bool HasCycleNo {
        get { return result.hasCycleNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint CycleNo {
        get { return result.CycleNo; }
        set { SetCycleNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCycleNo(uint value) {
        PrepareBuilder();
        result.hasCycleNo = true;
        result.cycleNo_ = value;
        return this;
      }
      public Builder ClearCycleNo() {
        PrepareBuilder();
        result.hasCycleNo = false;
        result.cycleNo_ = 0;
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> StepNoList {
        get { return PrepareBuilder().stepNo_; }
      }
      public int StepNoCount {
        get { return result.StepNoCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetStepNo(int index) {
        return result.GetStepNo(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStepNo(int index, uint value) {
        PrepareBuilder();
        result.stepNo_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddStepNo(uint value) {
        PrepareBuilder();
        result.stepNo_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeStepNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.stepNo_.Add(values);
        return this;
      }
      public Builder ClearStepNo() {
        PrepareBuilder();
        result.stepNo_.Clear();
        return this;
      }
      
      public bool HasStepType {
        get { return result.hasStepType; }
      }
      public global::BTSPLUS.TStepType StepType {
        get { return result.StepType; }
        set { SetStepType(value); }
      }
      public Builder SetStepType(global::BTSPLUS.TStepType value) {
        PrepareBuilder();
        result.hasStepType = true;
        result.stepType_ = value;
        return this;
      }
      public Builder ClearStepType() {
        PrepareBuilder();
        result.hasStepType = false;
        result.stepType_ = global::BTSPLUS.TStepType.stNone;
        return this;
      }
      
      public bool HasChStatus {
        get { return result.hasChStatus; }
      }
      public global::BTSPLUS.TChStatus ChStatus {
        get { return result.ChStatus; }
        set { SetChStatus(value); }
      }
      public Builder SetChStatus(global::BTSPLUS.TChStatus value) {
        PrepareBuilder();
        result.hasChStatus = true;
        result.chStatus_ = value;
        return this;
      }
      public Builder ClearChStatus() {
        PrepareBuilder();
        result.hasChStatus = false;
        result.chStatus_ = global::BTSPLUS.TChStatus.csNone;
        return this;
      }
      
      public bool HasStepRunTime {
        get { return result.hasStepRunTime; }
      }
      [global::System.CLSCompliant(false)]
      public ulong StepRunTime {
        get { return result.StepRunTime; }
        set { SetStepRunTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStepRunTime(ulong value) {
        PrepareBuilder();
        result.hasStepRunTime = true;
        result.stepRunTime_ = value;
        return this;
      }
      public Builder ClearStepRunTime() {
        PrepareBuilder();
        result.hasStepRunTime = false;
        result.stepRunTime_ = 0UL;
        return this;
      }
      
      public bool HasVoltage {
        get { return result.hasVoltage; }
      }
      public float Voltage {
        get { return result.Voltage; }
        set { SetVoltage(value); }
      }
      public Builder SetVoltage(float value) {
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = value;
        return this;
      }
      public Builder ClearVoltage() {
        PrepareBuilder();
        result.hasVoltage = false;
        result.voltage_ = 0F;
        return this;
      }
      
      public bool HasCurrent {
        get { return result.hasCurrent; }
      }
      public float Current {
        get { return result.Current; }
        set { SetCurrent(value); }
      }
      public Builder SetCurrent(float value) {
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = value;
        return this;
      }
      public Builder ClearCurrent() {
        PrepareBuilder();
        result.hasCurrent = false;
        result.current_ = 0F;
        return this;
      }
      
      public bool HasChgCap {
        get { return result.hasChgCap; }
      }
      public double ChgCap {
        get { return result.ChgCap; }
        set { SetChgCap(value); }
      }
      public Builder SetChgCap(double value) {
        PrepareBuilder();
        result.hasChgCap = true;
        result.chgCap_ = value;
        return this;
      }
      public Builder ClearChgCap() {
        PrepareBuilder();
        result.hasChgCap = false;
        result.chgCap_ = 0D;
        return this;
      }
      
      public bool HasDchgCap {
        get { return result.hasDchgCap; }
      }
      public double DchgCap {
        get { return result.DchgCap; }
        set { SetDchgCap(value); }
      }
      public Builder SetDchgCap(double value) {
        PrepareBuilder();
        result.hasDchgCap = true;
        result.dchgCap_ = value;
        return this;
      }
      public Builder ClearDchgCap() {
        PrepareBuilder();
        result.hasDchgCap = false;
        result.dchgCap_ = 0D;
        return this;
      }
      
      public bool HasChgEnergy {
        get { return result.hasChgEnergy; }
      }
      public double ChgEnergy {
        get { return result.ChgEnergy; }
        set { SetChgEnergy(value); }
      }
      public Builder SetChgEnergy(double value) {
        PrepareBuilder();
        result.hasChgEnergy = true;
        result.chgEnergy_ = value;
        return this;
      }
      public Builder ClearChgEnergy() {
        PrepareBuilder();
        result.hasChgEnergy = false;
        result.chgEnergy_ = 0D;
        return this;
      }
      
      public bool HasDchgEEnergy {
        get { return result.hasDchgEEnergy; }
      }
      public double DchgEEnergy {
        get { return result.DchgEEnergy; }
        set { SetDchgEEnergy(value); }
      }
      public Builder SetDchgEEnergy(double value) {
        PrepareBuilder();
        result.hasDchgEEnergy = true;
        result.dchgEEnergy_ = value;
        return this;
      }
      public Builder ClearDchgEEnergy() {
        PrepareBuilder();
        result.hasDchgEEnergy = false;
        result.dchgEEnergy_ = 0D;
        return this;
      }
      
      public bool HasCurRange {
        get { return result.hasCurRange; }
      }
      public float CurRange {
        get { return result.CurRange; }
        set { SetCurRange(value); }
      }
      public Builder SetCurRange(float value) {
        PrepareBuilder();
        result.hasCurRange = true;
        result.curRange_ = value;
        return this;
      }
      public Builder ClearCurRange() {
        PrepareBuilder();
        result.hasCurRange = false;
        result.curRange_ = 0F;
        return this;
      }
      
      public bool HasLogInfo {
        get { return result.hasLogInfo; }
      }
      [global::System.CLSCompliant(false)]
      public uint LogInfo {
        get { return result.LogInfo; }
        set { SetLogInfo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLogInfo(uint value) {
        PrepareBuilder();
        result.hasLogInfo = true;
        result.logInfo_ = value;
        return this;
      }
      public Builder ClearLogInfo() {
        PrepareBuilder();
        result.hasLogInfo = false;
        result.logInfo_ = 0;
        return this;
      }
      
      public bool HasTotolRunTime {
        get { return result.hasTotolRunTime; }
      }
      [global::System.CLSCompliant(false)]
      public ulong TotolRunTime {
        get { return result.TotolRunTime; }
        set { SetTotolRunTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTotolRunTime(ulong value) {
        PrepareBuilder();
        result.hasTotolRunTime = true;
        result.totolRunTime_ = value;
        return this;
      }
      public Builder ClearTotolRunTime() {
        PrepareBuilder();
        result.hasTotolRunTime = false;
        result.totolRunTime_ = 0UL;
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
      
      public bool HasReserveStepNo {
        get { return result.hasReserveStepNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReserveStepNo {
        get { return result.ReserveStepNo; }
        set { SetReserveStepNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReserveStepNo(uint value) {
        PrepareBuilder();
        result.hasReserveStepNo = true;
        result.reserveStepNo_ = value;
        return this;
      }
      public Builder ClearReserveStepNo() {
        PrepareBuilder();
        result.hasReserveStepNo = false;
        result.reserveStepNo_ = 0;
        return this;
      }
      
      public bool HasReserveCycle {
        get { return result.hasReserveCycle; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReserveCycle {
        get { return result.ReserveCycle; }
        set { SetReserveCycle(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReserveCycle(uint value) {
        PrepareBuilder();
        result.hasReserveCycle = true;
        result.reserveCycle_ = value;
        return this;
      }
      public Builder ClearReserveCycle() {
        PrepareBuilder();
        result.hasReserveCycle = false;
        result.reserveCycle_ = 0;
        return this;
      }
      
      public bool HasReserveType {
        get { return result.hasReserveType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReserveType {
        get { return result.ReserveType; }
        set { SetReserveType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReserveType(uint value) {
        PrepareBuilder();
        result.hasReserveType = true;
        result.reserveType_ = value;
        return this;
      }
      public Builder ClearReserveType() {
        PrepareBuilder();
        result.hasReserveType = false;
        result.reserveType_ = 0;
        return this;
      }
      
      public bool HasVoiceLightState {
        get { return result.hasVoiceLightState; }
      }
      [global::System.CLSCompliant(false)]
      public uint VoiceLightState {
        get { return result.VoiceLightState; }
        set { SetVoiceLightState(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVoiceLightState(uint value) {
        PrepareBuilder();
        result.hasVoiceLightState = true;
        result.voiceLightState_ = value;
        return this;
      }
      public Builder ClearVoiceLightState() {
        PrepareBuilder();
        result.hasVoiceLightState = false;
        result.voiceLightState_ = 0;
        return this;
      }
      
      public bool HasReserveTime {
        get { return result.hasReserveTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReserveTime {
        get { return result.ReserveTime; }
        set { SetReserveTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReserveTime(uint value) {
        PrepareBuilder();
        result.hasReserveTime = true;
        result.reserveTime_ = value;
        return this;
      }
      public Builder ClearReserveTime() {
        PrepareBuilder();
        result.hasReserveTime = false;
        result.reserveTime_ = 0;
        return this;
      }
      
      public bool HasReserveTimeOut {
        get { return result.hasReserveTimeOut; }
      }
      [global::System.CLSCompliant(false)]
      public uint ReserveTimeOut {
        get { return result.ReserveTimeOut; }
        set { SetReserveTimeOut(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetReserveTimeOut(uint value) {
        PrepareBuilder();
        result.hasReserveTimeOut = true;
        result.reserveTimeOut_ = value;
        return this;
      }
      public Builder ClearReserveTimeOut() {
        PrepareBuilder();
        result.hasReserveTimeOut = false;
        result.reserveTimeOut_ = 0;
        return this;
      }
      
      public pbc::IPopsicleList<float> LogValueList {
        get { return PrepareBuilder().logValue_; }
      }
      public int LogValueCount {
        get { return result.LogValueCount; }
      }
      public float GetLogValue(int index) {
        return result.GetLogValue(index);
      }
      public Builder SetLogValue(int index, float value) {
        PrepareBuilder();
        result.logValue_[index] = value;
        return this;
      }
      public Builder AddLogValue(float value) {
        PrepareBuilder();
        result.logValue_.Add(value);
        return this;
      }
      public Builder AddRangeLogValue(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.logValue_.Add(values);
        return this;
      }
      public Builder ClearLogValue() {
        PrepareBuilder();
        result.logValue_.Clear();
        return this;
      }
      
      public bool HasChConnect {
        get { return result.hasChConnect; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChConnect {
        get { return result.ChConnect; }
        set { SetChConnect(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChConnect(uint value) {
        PrepareBuilder();
        result.hasChConnect = true;
        result.chConnect_ = value;
        return this;
      }
      public Builder ClearChConnect() {
        PrepareBuilder();
        result.hasChConnect = false;
        result.chConnect_ = 0;
        return this;
      }
      
      public bool HasForbidResume {
        get { return result.hasForbidResume; }
      }
      [global::System.CLSCompliant(false)]
      public uint ForbidResume {
        get { return result.ForbidResume; }
        set { SetForbidResume(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetForbidResume(uint value) {
        PrepareBuilder();
        result.hasForbidResume = true;
        result.forbidResume_ = value;
        return this;
      }
      public Builder ClearForbidResume() {
        PrepareBuilder();
        result.hasForbidResume = false;
        result.forbidResume_ = 0;
        return this;
      }
      
      public bool HasIsCali {
        get { return result.hasIsCali; }
      }
      [global::System.CLSCompliant(false)]
      public uint IsCali {
        get { return result.IsCali; }
        set { SetIsCali(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetIsCali(uint value) {
        PrepareBuilder();
        result.hasIsCali = true;
        result.isCali_ = value;
        return this;
      }
      public Builder ClearIsCali() {
        PrepareBuilder();
        result.hasIsCali = false;
        result.isCali_ = 0;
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
