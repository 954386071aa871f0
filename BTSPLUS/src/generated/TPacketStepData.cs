// Generated from StepData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TPacketStepData : pb::GeneratedMessage<TPacketStepData, TPacketStepData.Builder>, ProtoInterface {
    private static readonly TPacketStepData defaultInstance = new TPacketStepData().MakeReadOnly();
    private static readonly string[] _tPacketStepDataFieldNames = new string[] { "CycleEndNo", "CycleStartNo", "GlobalParam", "GlobalProtect", "GlobalRecord", "MultCap", "NominalCap", "RateMode", "StartStepID", "StepInfo" };
    private static readonly uint[] _tPacketStepDataFieldTags = new uint[] { 82, 74, 34, 26, 18, 50, 58, 40, 64, 10 };
    
    static TPacketStepData() {
      object.ReferenceEquals(global::BTSPLUS.StepData.Descriptor, null);
    }
    
    public const int StepInfoFieldNumber = 1;
    private pbc::PopsicleList<global::BTSPLUS.TStepInfo> stepInfo_ = new pbc::PopsicleList<global::BTSPLUS.TStepInfo>();
    public const int GlobalRecordFieldNumber = 2;
    private bool hasGlobalRecord;
    private global::BTSPLUS.TProtoStepRecord globalRecord_;
    public const int GlobalProtectFieldNumber = 3;
    private bool hasGlobalProtect;
    private global::BTSPLUS.TProtoStepProtect globalProtect_;
    public const int GlobalParamFieldNumber = 4;
    private bool hasGlobalParam;
    private global::BTSPLUS.TProtoStepGlobalProtect globalParam_;
    public const int RateModeFieldNumber = 5;
    private bool hasRateMode;
    private uint rateMode_;
    public const int MultCapFieldNumber = 6;
    private bool hasMultCap;
    private global::google.protobuf.DoubleValue multCap_;
    public const int NominalCapFieldNumber = 7;
    private bool hasNominalCap;
    private global::google.protobuf.DoubleValue nominalCap_;
    public const int StartStepIDFieldNumber = 8;
    private bool hasStartStepID;
    private uint startStepID_;
    public const int CycleStartNoFieldNumber = 9;
    private bool hasCycleStartNo;
    private string cycleStartNo_ = "";
    public const int CycleEndNoFieldNumber = 10;
    private bool hasCycleEndNo;
    private string cycleEndNo_ = "";
    private int memoizedSerializedSize = -1;

    private TPacketStepData() { }
    
    public static TPacketStepData DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TPacketStepData DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TPacketStepData ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TPacketStepData__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TPacketStepData, TPacketStepData.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TPacketStepData__FieldAccessorTable; }
    }
    
    public scg::IList<global::BTSPLUS.TStepInfo> StepInfoList {
      get { return stepInfo_; }
    }
    public int StepInfoCount {
      get { return stepInfo_.Count; }
    }
    public global::BTSPLUS.TStepInfo GetStepInfo(int index) {
      return stepInfo_[index];
    }
    
    public bool HasGlobalRecord {
      get { return hasGlobalRecord; }
    }
    public global::BTSPLUS.TProtoStepRecord GlobalRecord {
      get { return globalRecord_ ?? global::BTSPLUS.TProtoStepRecord.DefaultInstance; }
    }
    
    public bool HasGlobalProtect {
      get { return hasGlobalProtect; }
    }
    public global::BTSPLUS.TProtoStepProtect GlobalProtect {
      get { return globalProtect_ ?? global::BTSPLUS.TProtoStepProtect.DefaultInstance; }
    }
    
    public bool HasGlobalParam {
      get { return hasGlobalParam; }
    }
    public global::BTSPLUS.TProtoStepGlobalProtect GlobalParam {
      get { return globalParam_ ?? global::BTSPLUS.TProtoStepGlobalProtect.DefaultInstance; }
    }
    
    public bool HasRateMode {
      get { return hasRateMode; }
    }
    [global::System.CLSCompliant(false)]
    public uint RateMode {
      get { return rateMode_; }
    }
    
    public bool HasMultCap {
      get { return hasMultCap; }
    }
    public global::google.protobuf.DoubleValue MultCap {
      get { return multCap_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }
    
    public bool HasNominalCap {
      get { return hasNominalCap; }
    }
    public global::google.protobuf.DoubleValue NominalCap {
      get { return nominalCap_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }
    
    public bool HasStartStepID {
      get { return hasStartStepID; }
    }
    [global::System.CLSCompliant(false)]
    public uint StartStepID {
      get { return startStepID_; }
    }
    
    public bool HasCycleStartNo {
      get { return hasCycleStartNo; }
    }
    public string CycleStartNo {
      get { return cycleStartNo_; }
    }
    
    public bool HasCycleEndNo {
      get { return hasCycleEndNo; }
    }
    public string CycleEndNo {
      get { return cycleEndNo_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketStepDataFieldNames;
      if (stepInfo_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TStepInfo>(1, field_names[9], stepInfo_);
      }
      if (hasGlobalRecord) {
        output.WriteMessage(2, field_names[4], GlobalRecord);
      }
      if (hasGlobalProtect) {
        output.WriteMessage(3, field_names[3], GlobalProtect);
      }
      if (hasGlobalParam) {
        output.WriteMessage(4, field_names[2], GlobalParam);
      }
      if (hasRateMode) {
        output.WriteUInt32(5, field_names[7], RateMode);
      }
      if (hasMultCap) {
        output.WriteMessage(6, field_names[5], MultCap);
      }
      if (hasNominalCap) {
        output.WriteMessage(7, field_names[6], NominalCap);
      }
      if (hasStartStepID) {
        output.WriteUInt32(8, field_names[8], StartStepID);
      }
      if (hasCycleStartNo) {
        output.WriteString(9, field_names[1], CycleStartNo);
      }
      if (hasCycleEndNo) {
        output.WriteString(10, field_names[0], CycleEndNo);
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
      foreach (global::BTSPLUS.TStepInfo element in StepInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      if (hasGlobalRecord) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, GlobalRecord);
      }
      if (hasGlobalProtect) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, GlobalProtect);
      }
      if (hasGlobalParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, GlobalParam);
      }
      if (hasRateMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, RateMode);
      }
      if (hasMultCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, MultCap);
      }
      if (hasNominalCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, NominalCap);
      }
      if (hasStartStepID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, StartStepID);
      }
      if (hasCycleStartNo) {
        size += pb::CodedOutputStream.ComputeStringSize(9, CycleStartNo);
      }
      if (hasCycleEndNo) {
        size += pb::CodedOutputStream.ComputeStringSize(10, CycleEndNo);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TPacketStepData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketStepData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketStepData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketStepData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketStepData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketStepData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketStepData ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TPacketStepData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketStepData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketStepData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TPacketStepData MakeReadOnly() {
      stepInfo_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketStepData prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TPacketStepData, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TPacketStepData result;
      public Builder() {
        result = TPacketStepData.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketStepData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TPacketStepData PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStepData original = result;
          result = new TPacketStepData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TPacketStepData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TPacketStepData.DefaultInstance;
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
        get { return global::BTSPLUS.TPacketStepData.Descriptor; }
      }
      
      public override TPacketStepData DefaultInstanceForType {
        get { return global::BTSPLUS.TPacketStepData.DefaultInstance; }
      }
      
      public override TPacketStepData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStepData) {
          return MergeFrom((TPacketStepData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TPacketStepData other) {
        if (other == global::BTSPLUS.TPacketStepData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.stepInfo_.Count != 0) {
          result.stepInfo_.Add(other.stepInfo_);
        }
        if (other.HasGlobalRecord) {
          MergeGlobalRecord(other.GlobalRecord);
        }
        if (other.HasGlobalProtect) {
          MergeGlobalProtect(other.GlobalProtect);
        }
        if (other.HasGlobalParam) {
          MergeGlobalParam(other.GlobalParam);
        }
        if (other.HasRateMode) {
          RateMode = other.RateMode;
        }
        if (other.HasMultCap) {
          MergeMultCap(other.MultCap);
        }
        if (other.HasNominalCap) {
          MergeNominalCap(other.NominalCap);
        }
        if (other.HasStartStepID) {
          StartStepID = other.StartStepID;
        }
        if (other.HasCycleStartNo) {
          CycleStartNo = other.CycleStartNo;
        }
        if (other.HasCycleEndNo) {
          CycleEndNo = other.CycleEndNo;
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
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStepDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStepDataFieldTags[field_ordinal];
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
            case 10: {
              input.ReadMessageArray(tag, field_name, result.stepInfo_, global::BTSPLUS.TStepInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              global::BTSPLUS.TProtoStepRecord.Builder subBuilder = global::BTSPLUS.TProtoStepRecord.CreateBuilder();
              if (result.hasGlobalRecord) {
                subBuilder.MergeFrom(GlobalRecord);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalRecord = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::BTSPLUS.TProtoStepProtect.Builder subBuilder = global::BTSPLUS.TProtoStepProtect.CreateBuilder();
              if (result.hasGlobalProtect) {
                subBuilder.MergeFrom(GlobalProtect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalProtect = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::BTSPLUS.TProtoStepGlobalProtect.Builder subBuilder = global::BTSPLUS.TProtoStepGlobalProtect.CreateBuilder();
              if (result.hasGlobalParam) {
                subBuilder.MergeFrom(GlobalParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalParam = subBuilder.BuildPartial();
              break;
            }
            case 40: {
              result.hasRateMode = input.ReadUInt32(ref result.rateMode_);
              break;
            }
            case 50: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasMultCap) {
                subBuilder.MergeFrom(MultCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MultCap = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasNominalCap) {
                subBuilder.MergeFrom(NominalCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              NominalCap = subBuilder.BuildPartial();
              break;
            }
            case 64: {
              result.hasStartStepID = input.ReadUInt32(ref result.startStepID_);
              break;
            }
            case 74: {
              result.hasCycleStartNo = input.ReadString(ref result.cycleStartNo_);
              break;
            }
            case 82: {
              result.hasCycleEndNo = input.ReadString(ref result.cycleEndNo_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public pbc::IPopsicleList<global::BTSPLUS.TStepInfo> StepInfoList {
        get { return PrepareBuilder().stepInfo_; }
      }
      public int StepInfoCount {
        get { return result.StepInfoCount; }
      }
      public global::BTSPLUS.TStepInfo GetStepInfo(int index) {
        return result.GetStepInfo(index);
      }
      public Builder SetStepInfo(int index, global::BTSPLUS.TStepInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepInfo_[index] = value;
        return this;
      }
      public Builder SetStepInfo(int index, global::BTSPLUS.TStepInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStepInfo(global::BTSPLUS.TStepInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepInfo_.Add(value);
        return this;
      }
      public Builder AddStepInfo(global::BTSPLUS.TStepInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeStepInfo(scg::IEnumerable<global::BTSPLUS.TStepInfo> values) {
        PrepareBuilder();
        result.stepInfo_.Add(values);
        return this;
      }
      public Builder ClearStepInfo() {
        PrepareBuilder();
        result.stepInfo_.Clear();
        return this;
      }
      
      public bool HasGlobalRecord {
        get { return result.hasGlobalRecord; }
      }
      public global::BTSPLUS.TProtoStepRecord GlobalRecord {
        get { return result.GlobalRecord; }
        set { SetGlobalRecord(value); }
      }
      public Builder SetGlobalRecord(global::BTSPLUS.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalRecord = true;
        result.globalRecord_ = value;
        return this;
      }
      public Builder SetGlobalRecord(global::BTSPLUS.TProtoStepRecord.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalRecord = true;
        result.globalRecord_ = builderForValue.Build();
        return this;
      }
      public Builder MergeGlobalRecord(global::BTSPLUS.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalRecord &&
            result.globalRecord_ != global::BTSPLUS.TProtoStepRecord.DefaultInstance) {
            result.globalRecord_ = global::BTSPLUS.TProtoStepRecord.CreateBuilder(result.globalRecord_).MergeFrom(value).BuildPartial();
        } else {
          result.globalRecord_ = value;
        }
        result.hasGlobalRecord = true;
        return this;
      }
      public Builder ClearGlobalRecord() {
        PrepareBuilder();
        result.hasGlobalRecord = false;
        result.globalRecord_ = null;
        return this;
      }
      
      public bool HasGlobalProtect {
        get { return result.hasGlobalProtect; }
      }
      public global::BTSPLUS.TProtoStepProtect GlobalProtect {
        get { return result.GlobalProtect; }
        set { SetGlobalProtect(value); }
      }
      public Builder SetGlobalProtect(global::BTSPLUS.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalProtect = true;
        result.globalProtect_ = value;
        return this;
      }
      public Builder SetGlobalProtect(global::BTSPLUS.TProtoStepProtect.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalProtect = true;
        result.globalProtect_ = builderForValue.Build();
        return this;
      }
      public Builder MergeGlobalProtect(global::BTSPLUS.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalProtect &&
            result.globalProtect_ != global::BTSPLUS.TProtoStepProtect.DefaultInstance) {
            result.globalProtect_ = global::BTSPLUS.TProtoStepProtect.CreateBuilder(result.globalProtect_).MergeFrom(value).BuildPartial();
        } else {
          result.globalProtect_ = value;
        }
        result.hasGlobalProtect = true;
        return this;
      }
      public Builder ClearGlobalProtect() {
        PrepareBuilder();
        result.hasGlobalProtect = false;
        result.globalProtect_ = null;
        return this;
      }
      
      public bool HasGlobalParam {
        get { return result.hasGlobalParam; }
      }
      public global::BTSPLUS.TProtoStepGlobalProtect GlobalParam {
        get { return result.GlobalParam; }
        set { SetGlobalParam(value); }
      }
      public Builder SetGlobalParam(global::BTSPLUS.TProtoStepGlobalProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalParam = true;
        result.globalParam_ = value;
        return this;
      }
      public Builder SetGlobalParam(global::BTSPLUS.TProtoStepGlobalProtect.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalParam = true;
        result.globalParam_ = builderForValue.Build();
        return this;
      }
      public Builder MergeGlobalParam(global::BTSPLUS.TProtoStepGlobalProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalParam &&
            result.globalParam_ != global::BTSPLUS.TProtoStepGlobalProtect.DefaultInstance) {
            result.globalParam_ = global::BTSPLUS.TProtoStepGlobalProtect.CreateBuilder(result.globalParam_).MergeFrom(value).BuildPartial();
        } else {
          result.globalParam_ = value;
        }
        result.hasGlobalParam = true;
        return this;
      }
      public Builder ClearGlobalParam() {
        PrepareBuilder();
        result.hasGlobalParam = false;
        result.globalParam_ = null;
        return this;
      }
      
      public bool HasRateMode {
        get { return result.hasRateMode; }
      }
      [global::System.CLSCompliant(false)]
      public uint RateMode {
        get { return result.RateMode; }
        set { SetRateMode(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRateMode(uint value) {
        PrepareBuilder();
        result.hasRateMode = true;
        result.rateMode_ = value;
        return this;
      }
      public Builder ClearRateMode() {
        PrepareBuilder();
        result.hasRateMode = false;
        result.rateMode_ = 0;
        return this;
      }
      
      public bool HasMultCap {
        get { return result.hasMultCap; }
      }
      public global::google.protobuf.DoubleValue MultCap {
        get { return result.MultCap; }
        set { SetMultCap(value); }
      }
      public Builder SetMultCap(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMultCap = true;
        result.multCap_ = value;
        return this;
      }
      public Builder SetMultCap(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMultCap = true;
        result.multCap_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMultCap(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMultCap &&
            result.multCap_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.multCap_ = global::google.protobuf.DoubleValue.CreateBuilder(result.multCap_).MergeFrom(value).BuildPartial();
        } else {
          result.multCap_ = value;
        }
        result.hasMultCap = true;
        return this;
      }
      public Builder ClearMultCap() {
        PrepareBuilder();
        result.hasMultCap = false;
        result.multCap_ = null;
        return this;
      }
      
      public bool HasNominalCap {
        get { return result.hasNominalCap; }
      }
      public global::google.protobuf.DoubleValue NominalCap {
        get { return result.NominalCap; }
        set { SetNominalCap(value); }
      }
      public Builder SetNominalCap(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNominalCap = true;
        result.nominalCap_ = value;
        return this;
      }
      public Builder SetNominalCap(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNominalCap = true;
        result.nominalCap_ = builderForValue.Build();
        return this;
      }
      public Builder MergeNominalCap(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNominalCap &&
            result.nominalCap_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.nominalCap_ = global::google.protobuf.DoubleValue.CreateBuilder(result.nominalCap_).MergeFrom(value).BuildPartial();
        } else {
          result.nominalCap_ = value;
        }
        result.hasNominalCap = true;
        return this;
      }
      public Builder ClearNominalCap() {
        PrepareBuilder();
        result.hasNominalCap = false;
        result.nominalCap_ = null;
        return this;
      }
      
      public bool HasStartStepID {
        get { return result.hasStartStepID; }
      }
      [global::System.CLSCompliant(false)]
      public uint StartStepID {
        get { return result.StartStepID; }
        set { SetStartStepID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetStartStepID(uint value) {
        PrepareBuilder();
        result.hasStartStepID = true;
        result.startStepID_ = value;
        return this;
      }
      public Builder ClearStartStepID() {
        PrepareBuilder();
        result.hasStartStepID = false;
        result.startStepID_ = 0;
        return this;
      }
      
      public bool HasCycleStartNo {
        get { return result.hasCycleStartNo; }
      }
      public string CycleStartNo {
        get { return result.CycleStartNo; }
        set { SetCycleStartNo(value); }
      }
      public Builder SetCycleStartNo(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleStartNo = true;
        result.cycleStartNo_ = value;
        return this;
      }
      public Builder ClearCycleStartNo() {
        PrepareBuilder();
        result.hasCycleStartNo = false;
        result.cycleStartNo_ = "";
        return this;
      }
      
      public bool HasCycleEndNo {
        get { return result.hasCycleEndNo; }
      }
      public string CycleEndNo {
        get { return result.CycleEndNo; }
        set { SetCycleEndNo(value); }
      }
      public Builder SetCycleEndNo(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleEndNo = true;
        result.cycleEndNo_ = value;
        return this;
      }
      public Builder ClearCycleEndNo() {
        PrepareBuilder();
        result.hasCycleEndNo = false;
        result.cycleEndNo_ = "";
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
