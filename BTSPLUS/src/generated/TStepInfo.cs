// Generated from StepData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TStepInfo : pb::GeneratedMessage<TStepInfo, TStepInfo.Builder>, ProtoInterface {
    private static readonly TStepInfo defaultInstance = new TStepInfo().MakeReadOnly();
    private static readonly string[] _tStepInfoFieldNames = new string[] { "StepCondition", "StepCut", "StepDbcCondition", "StepID", "StepProtect", "StepRecord", "StepSet", "StepSmbusCondition", "StepType", "SubStep", "SubStepRemark" };
    private static readonly uint[] _tStepInfoFieldTags = new uint[] { 58, 34, 66, 8, 50, 42, 26, 74, 16, 82, 90 };
    
    static TStepInfo() {
      object.ReferenceEquals(global::BTSPLUS.StepData.Descriptor, null);
    }
    
    public const int StepIDFieldNumber = 1;
    private bool hasStepID;
    private uint stepID_;
    public const int StepTypeFieldNumber = 2;
    private bool hasStepType;
    private uint stepType_;
    public const int StepSetFieldNumber = 3;
    private bool hasStepSet;
    private global::BTSPLUS.TProtoStepSet stepSet_;
    public const int StepCutFieldNumber = 4;
    private bool hasStepCut;
    private global::BTSPLUS.TProtoStepCutoff stepCut_;
    public const int StepRecordFieldNumber = 5;
    private bool hasStepRecord;
    private global::BTSPLUS.TProtoStepRecord stepRecord_;
    public const int StepProtectFieldNumber = 6;
    private bool hasStepProtect;
    private global::BTSPLUS.TProtoStepProtect stepProtect_;
    public const int StepConditionFieldNumber = 7;
    private pbc::PopsicleList<global::BTSPLUS.TProtoStepCondition> stepCondition_ = new pbc::PopsicleList<global::BTSPLUS.TProtoStepCondition>();
    public const int StepDbcConditionFieldNumber = 8;
    private pbc::PopsicleList<global::BTSPLUS.TProtoStepDbcCondition> stepDbcCondition_ = new pbc::PopsicleList<global::BTSPLUS.TProtoStepDbcCondition>();
    public const int StepSmbusConditionFieldNumber = 9;
    private pbc::PopsicleList<global::BTSPLUS.TProtoStepSmbusCondition> stepSmbusCondition_ = new pbc::PopsicleList<global::BTSPLUS.TProtoStepSmbusCondition>();
    public const int SubStepFieldNumber = 10;
    private bool hasSubStep;
    private global::BTSPLUS.TPacketStepData subStep_;
    public const int SubStepRemarkFieldNumber = 11;
    private bool hasSubStepRemark;
    private string subStepRemark_ = "";
    private int memoizedSerializedSize = -1;

    private TStepInfo() { }
    
    public static TStepInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TStepInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TStepInfo ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TStepInfo__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TStepInfo, TStepInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TStepInfo__FieldAccessorTable; }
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
    
    public bool HasStepSet {
      get { return hasStepSet; }
    }
    public global::BTSPLUS.TProtoStepSet StepSet {
      get { return stepSet_ ?? global::BTSPLUS.TProtoStepSet.DefaultInstance; }
    }
    
    public bool HasStepCut {
      get { return hasStepCut; }
    }
    public global::BTSPLUS.TProtoStepCutoff StepCut {
      get { return stepCut_ ?? global::BTSPLUS.TProtoStepCutoff.DefaultInstance; }
    }
    
    public bool HasStepRecord {
      get { return hasStepRecord; }
    }
    public global::BTSPLUS.TProtoStepRecord StepRecord {
      get { return stepRecord_ ?? global::BTSPLUS.TProtoStepRecord.DefaultInstance; }
    }
    
    public bool HasStepProtect {
      get { return hasStepProtect; }
    }
    public global::BTSPLUS.TProtoStepProtect StepProtect {
      get { return stepProtect_ ?? global::BTSPLUS.TProtoStepProtect.DefaultInstance; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoStepCondition> StepConditionList {
      get { return stepCondition_; }
    }
    public int StepConditionCount {
      get { return stepCondition_.Count; }
    }
    public global::BTSPLUS.TProtoStepCondition GetStepCondition(int index) {
      return stepCondition_[index];
    }
    
    public scg::IList<global::BTSPLUS.TProtoStepDbcCondition> StepDbcConditionList {
      get { return stepDbcCondition_; }
    }
    public int StepDbcConditionCount {
      get { return stepDbcCondition_.Count; }
    }
    public global::BTSPLUS.TProtoStepDbcCondition GetStepDbcCondition(int index) {
      return stepDbcCondition_[index];
    }
    
    public scg::IList<global::BTSPLUS.TProtoStepSmbusCondition> StepSmbusConditionList {
      get { return stepSmbusCondition_; }
    }
    public int StepSmbusConditionCount {
      get { return stepSmbusCondition_.Count; }
    }
    public global::BTSPLUS.TProtoStepSmbusCondition GetStepSmbusCondition(int index) {
      return stepSmbusCondition_[index];
    }
    
    public bool HasSubStep {
      get { return hasSubStep; }
    }
    public global::BTSPLUS.TPacketStepData SubStep {
      get { return subStep_ ?? global::BTSPLUS.TPacketStepData.DefaultInstance; }
    }
    
    public bool HasSubStepRemark {
      get { return hasSubStepRemark; }
    }
    public string SubStepRemark {
      get { return subStepRemark_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tStepInfoFieldNames;
      if (hasStepID) {
        output.WriteUInt32(1, field_names[3], StepID);
      }
      if (hasStepType) {
        output.WriteUInt32(2, field_names[8], StepType);
      }
      if (hasStepSet) {
        output.WriteMessage(3, field_names[6], StepSet);
      }
      if (hasStepCut) {
        output.WriteMessage(4, field_names[1], StepCut);
      }
      if (hasStepRecord) {
        output.WriteMessage(5, field_names[5], StepRecord);
      }
      if (hasStepProtect) {
        output.WriteMessage(6, field_names[4], StepProtect);
      }
      if (stepCondition_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoStepCondition>(7, field_names[0], stepCondition_);
      }
      if (stepDbcCondition_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoStepDbcCondition>(8, field_names[2], stepDbcCondition_);
      }
      if (stepSmbusCondition_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoStepSmbusCondition>(9, field_names[7], stepSmbusCondition_);
      }
      if (hasSubStep) {
        output.WriteMessage(10, field_names[9], SubStep);
      }
      if (hasSubStepRemark) {
        output.WriteString(11, field_names[10], SubStepRemark);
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
      if (hasStepID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, StepID);
      }
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, StepType);
      }
      if (hasStepSet) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, StepSet);
      }
      if (hasStepCut) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, StepCut);
      }
      if (hasStepRecord) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, StepRecord);
      }
      if (hasStepProtect) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, StepProtect);
      }
      foreach (global::BTSPLUS.TProtoStepCondition element in StepConditionList) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      foreach (global::BTSPLUS.TProtoStepDbcCondition element in StepDbcConditionList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      foreach (global::BTSPLUS.TProtoStepSmbusCondition element in StepSmbusConditionList) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, element);
      }
      if (hasSubStep) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, SubStep);
      }
      if (hasSubStepRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(11, SubStepRemark);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TStepInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TStepInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TStepInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TStepInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TStepInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TStepInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TStepInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TStepInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TStepInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TStepInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TStepInfo MakeReadOnly() {
      stepCondition_.MakeReadOnly();
      stepDbcCondition_.MakeReadOnly();
      stepSmbusCondition_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TStepInfo prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TStepInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TStepInfo result;
      public Builder() {
        result = TStepInfo.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TStepInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TStepInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TStepInfo original = result;
          result = new TStepInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TStepInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TStepInfo.DefaultInstance;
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
        get { return global::BTSPLUS.TStepInfo.Descriptor; }
      }
      
      public override TStepInfo DefaultInstanceForType {
        get { return global::BTSPLUS.TStepInfo.DefaultInstance; }
      }
      
      public override TStepInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TStepInfo) {
          return MergeFrom((TStepInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TStepInfo other) {
        if (other == global::BTSPLUS.TStepInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStepID) {
          StepID = other.StepID;
        }
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        if (other.HasStepSet) {
          MergeStepSet(other.StepSet);
        }
        if (other.HasStepCut) {
          MergeStepCut(other.StepCut);
        }
        if (other.HasStepRecord) {
          MergeStepRecord(other.StepRecord);
        }
        if (other.HasStepProtect) {
          MergeStepProtect(other.StepProtect);
        }
        if (other.stepCondition_.Count != 0) {
          result.stepCondition_.Add(other.stepCondition_);
        }
        if (other.stepDbcCondition_.Count != 0) {
          result.stepDbcCondition_.Add(other.stepDbcCondition_);
        }
        if (other.stepSmbusCondition_.Count != 0) {
          result.stepSmbusCondition_.Add(other.stepSmbusCondition_);
        }
        if (other.HasSubStep) {
          MergeSubStep(other.SubStep);
        }
        if (other.HasSubStepRemark) {
          SubStepRemark = other.SubStepRemark;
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
            int field_ordinal = global::System.Array.BinarySearch(_tStepInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tStepInfoFieldTags[field_ordinal];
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
              result.hasStepID = input.ReadUInt32(ref result.stepID_);
              break;
            }
            case 16: {
              result.hasStepType = input.ReadUInt32(ref result.stepType_);
              break;
            }
            case 26: {
              global::BTSPLUS.TProtoStepSet.Builder subBuilder = global::BTSPLUS.TProtoStepSet.CreateBuilder();
              if (result.hasStepSet) {
                subBuilder.MergeFrom(StepSet);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepSet = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::BTSPLUS.TProtoStepCutoff.Builder subBuilder = global::BTSPLUS.TProtoStepCutoff.CreateBuilder();
              if (result.hasStepCut) {
                subBuilder.MergeFrom(StepCut);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepCut = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::BTSPLUS.TProtoStepRecord.Builder subBuilder = global::BTSPLUS.TProtoStepRecord.CreateBuilder();
              if (result.hasStepRecord) {
                subBuilder.MergeFrom(StepRecord);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepRecord = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::BTSPLUS.TProtoStepProtect.Builder subBuilder = global::BTSPLUS.TProtoStepProtect.CreateBuilder();
              if (result.hasStepProtect) {
                subBuilder.MergeFrom(StepProtect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepProtect = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              input.ReadMessageArray(tag, field_name, result.stepCondition_, global::BTSPLUS.TProtoStepCondition.DefaultInstance, extensionRegistry);
              break;
            }
            case 66: {
              input.ReadMessageArray(tag, field_name, result.stepDbcCondition_, global::BTSPLUS.TProtoStepDbcCondition.DefaultInstance, extensionRegistry);
              break;
            }
            case 74: {
              input.ReadMessageArray(tag, field_name, result.stepSmbusCondition_, global::BTSPLUS.TProtoStepSmbusCondition.DefaultInstance, extensionRegistry);
              break;
            }
            case 82: {
              global::BTSPLUS.TPacketStepData.Builder subBuilder = global::BTSPLUS.TPacketStepData.CreateBuilder();
              if (result.hasSubStep) {
                subBuilder.MergeFrom(SubStep);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SubStep = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              result.hasSubStepRemark = input.ReadString(ref result.subStepRemark_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
      
      public bool HasStepSet {
        get { return result.hasStepSet; }
      }
      public global::BTSPLUS.TProtoStepSet StepSet {
        get { return result.StepSet; }
        set { SetStepSet(value); }
      }
      public Builder SetStepSet(global::BTSPLUS.TProtoStepSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepSet = true;
        result.stepSet_ = value;
        return this;
      }
      public Builder SetStepSet(global::BTSPLUS.TProtoStepSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepSet = true;
        result.stepSet_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStepSet(global::BTSPLUS.TProtoStepSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepSet &&
            result.stepSet_ != global::BTSPLUS.TProtoStepSet.DefaultInstance) {
            result.stepSet_ = global::BTSPLUS.TProtoStepSet.CreateBuilder(result.stepSet_).MergeFrom(value).BuildPartial();
        } else {
          result.stepSet_ = value;
        }
        result.hasStepSet = true;
        return this;
      }
      public Builder ClearStepSet() {
        PrepareBuilder();
        result.hasStepSet = false;
        result.stepSet_ = null;
        return this;
      }
      
      public bool HasStepCut {
        get { return result.hasStepCut; }
      }
      public global::BTSPLUS.TProtoStepCutoff StepCut {
        get { return result.StepCut; }
        set { SetStepCut(value); }
      }
      public Builder SetStepCut(global::BTSPLUS.TProtoStepCutoff value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepCut = true;
        result.stepCut_ = value;
        return this;
      }
      public Builder SetStepCut(global::BTSPLUS.TProtoStepCutoff.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepCut = true;
        result.stepCut_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStepCut(global::BTSPLUS.TProtoStepCutoff value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepCut &&
            result.stepCut_ != global::BTSPLUS.TProtoStepCutoff.DefaultInstance) {
            result.stepCut_ = global::BTSPLUS.TProtoStepCutoff.CreateBuilder(result.stepCut_).MergeFrom(value).BuildPartial();
        } else {
          result.stepCut_ = value;
        }
        result.hasStepCut = true;
        return this;
      }
      public Builder ClearStepCut() {
        PrepareBuilder();
        result.hasStepCut = false;
        result.stepCut_ = null;
        return this;
      }
      
      public bool HasStepRecord {
        get { return result.hasStepRecord; }
      }
      public global::BTSPLUS.TProtoStepRecord StepRecord {
        get { return result.StepRecord; }
        set { SetStepRecord(value); }
      }
      public Builder SetStepRecord(global::BTSPLUS.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepRecord = true;
        result.stepRecord_ = value;
        return this;
      }
      public Builder SetStepRecord(global::BTSPLUS.TProtoStepRecord.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepRecord = true;
        result.stepRecord_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStepRecord(global::BTSPLUS.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepRecord &&
            result.stepRecord_ != global::BTSPLUS.TProtoStepRecord.DefaultInstance) {
            result.stepRecord_ = global::BTSPLUS.TProtoStepRecord.CreateBuilder(result.stepRecord_).MergeFrom(value).BuildPartial();
        } else {
          result.stepRecord_ = value;
        }
        result.hasStepRecord = true;
        return this;
      }
      public Builder ClearStepRecord() {
        PrepareBuilder();
        result.hasStepRecord = false;
        result.stepRecord_ = null;
        return this;
      }
      
      public bool HasStepProtect {
        get { return result.hasStepProtect; }
      }
      public global::BTSPLUS.TProtoStepProtect StepProtect {
        get { return result.StepProtect; }
        set { SetStepProtect(value); }
      }
      public Builder SetStepProtect(global::BTSPLUS.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepProtect = true;
        result.stepProtect_ = value;
        return this;
      }
      public Builder SetStepProtect(global::BTSPLUS.TProtoStepProtect.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepProtect = true;
        result.stepProtect_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStepProtect(global::BTSPLUS.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepProtect &&
            result.stepProtect_ != global::BTSPLUS.TProtoStepProtect.DefaultInstance) {
            result.stepProtect_ = global::BTSPLUS.TProtoStepProtect.CreateBuilder(result.stepProtect_).MergeFrom(value).BuildPartial();
        } else {
          result.stepProtect_ = value;
        }
        result.hasStepProtect = true;
        return this;
      }
      public Builder ClearStepProtect() {
        PrepareBuilder();
        result.hasStepProtect = false;
        result.stepProtect_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoStepCondition> StepConditionList {
        get { return PrepareBuilder().stepCondition_; }
      }
      public int StepConditionCount {
        get { return result.StepConditionCount; }
      }
      public global::BTSPLUS.TProtoStepCondition GetStepCondition(int index) {
        return result.GetStepCondition(index);
      }
      public Builder SetStepCondition(int index, global::BTSPLUS.TProtoStepCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepCondition_[index] = value;
        return this;
      }
      public Builder SetStepCondition(int index, global::BTSPLUS.TProtoStepCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepCondition_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStepCondition(global::BTSPLUS.TProtoStepCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepCondition_.Add(value);
        return this;
      }
      public Builder AddStepCondition(global::BTSPLUS.TProtoStepCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepCondition_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeStepCondition(scg::IEnumerable<global::BTSPLUS.TProtoStepCondition> values) {
        PrepareBuilder();
        result.stepCondition_.Add(values);
        return this;
      }
      public Builder ClearStepCondition() {
        PrepareBuilder();
        result.stepCondition_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoStepDbcCondition> StepDbcConditionList {
        get { return PrepareBuilder().stepDbcCondition_; }
      }
      public int StepDbcConditionCount {
        get { return result.StepDbcConditionCount; }
      }
      public global::BTSPLUS.TProtoStepDbcCondition GetStepDbcCondition(int index) {
        return result.GetStepDbcCondition(index);
      }
      public Builder SetStepDbcCondition(int index, global::BTSPLUS.TProtoStepDbcCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepDbcCondition_[index] = value;
        return this;
      }
      public Builder SetStepDbcCondition(int index, global::BTSPLUS.TProtoStepDbcCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepDbcCondition_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStepDbcCondition(global::BTSPLUS.TProtoStepDbcCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepDbcCondition_.Add(value);
        return this;
      }
      public Builder AddStepDbcCondition(global::BTSPLUS.TProtoStepDbcCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepDbcCondition_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeStepDbcCondition(scg::IEnumerable<global::BTSPLUS.TProtoStepDbcCondition> values) {
        PrepareBuilder();
        result.stepDbcCondition_.Add(values);
        return this;
      }
      public Builder ClearStepDbcCondition() {
        PrepareBuilder();
        result.stepDbcCondition_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoStepSmbusCondition> StepSmbusConditionList {
        get { return PrepareBuilder().stepSmbusCondition_; }
      }
      public int StepSmbusConditionCount {
        get { return result.StepSmbusConditionCount; }
      }
      public global::BTSPLUS.TProtoStepSmbusCondition GetStepSmbusCondition(int index) {
        return result.GetStepSmbusCondition(index);
      }
      public Builder SetStepSmbusCondition(int index, global::BTSPLUS.TProtoStepSmbusCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepSmbusCondition_[index] = value;
        return this;
      }
      public Builder SetStepSmbusCondition(int index, global::BTSPLUS.TProtoStepSmbusCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepSmbusCondition_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStepSmbusCondition(global::BTSPLUS.TProtoStepSmbusCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepSmbusCondition_.Add(value);
        return this;
      }
      public Builder AddStepSmbusCondition(global::BTSPLUS.TProtoStepSmbusCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepSmbusCondition_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeStepSmbusCondition(scg::IEnumerable<global::BTSPLUS.TProtoStepSmbusCondition> values) {
        PrepareBuilder();
        result.stepSmbusCondition_.Add(values);
        return this;
      }
      public Builder ClearStepSmbusCondition() {
        PrepareBuilder();
        result.stepSmbusCondition_.Clear();
        return this;
      }
      
      public bool HasSubStep {
        get { return result.hasSubStep; }
      }
      public global::BTSPLUS.TPacketStepData SubStep {
        get { return result.SubStep; }
        set { SetSubStep(value); }
      }
      public Builder SetSubStep(global::BTSPLUS.TPacketStepData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSubStep = true;
        result.subStep_ = value;
        return this;
      }
      public Builder SetSubStep(global::BTSPLUS.TPacketStepData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSubStep = true;
        result.subStep_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSubStep(global::BTSPLUS.TPacketStepData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSubStep &&
            result.subStep_ != global::BTSPLUS.TPacketStepData.DefaultInstance) {
            result.subStep_ = global::BTSPLUS.TPacketStepData.CreateBuilder(result.subStep_).MergeFrom(value).BuildPartial();
        } else {
          result.subStep_ = value;
        }
        result.hasSubStep = true;
        return this;
      }
      public Builder ClearSubStep() {
        PrepareBuilder();
        result.hasSubStep = false;
        result.subStep_ = null;
        return this;
      }
      
      public bool HasSubStepRemark {
        get { return result.hasSubStepRemark; }
      }
      public string SubStepRemark {
        get { return result.SubStepRemark; }
        set { SetSubStepRemark(value); }
      }
      public Builder SetSubStepRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSubStepRemark = true;
        result.subStepRemark_ = value;
        return this;
      }
      public Builder ClearSubStepRemark() {
        PrepareBuilder();
        result.hasSubStepRemark = false;
        result.subStepRemark_ = "";
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
