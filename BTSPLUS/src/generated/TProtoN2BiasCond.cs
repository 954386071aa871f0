// Generated from StepData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoN2BiasCond : pb::GeneratedMessage<TProtoN2BiasCond, TProtoN2BiasCond.Builder>, ProtoInterface {
    private static readonly TProtoN2BiasCond defaultInstance = new TProtoN2BiasCond().MakeReadOnly();
    private static readonly string[] _tProtoN2BiasCondFieldNames = new string[] { "BiasDeviate", "ErrCount", "LiveTime" };
    private static readonly uint[] _tProtoN2BiasCondFieldTags = new uint[] { 26, 10, 18 };
    
    static TProtoN2BiasCond() {
      object.ReferenceEquals(global::BTSPLUS.StepData.Descriptor, null);
    }
    
    public const int ErrCountFieldNumber = 1;
    private bool hasErrCount;
    private global::google.protobuf.UInt32Value errCount_;
    public const int LiveTimeFieldNumber = 2;
    private bool hasLiveTime;
    private global::google.protobuf.UInt32Value liveTime_;
    public const int BiasDeviateFieldNumber = 3;
    private bool hasBiasDeviate;
    private global::BTSPLUS.TProtoBiasDeviate biasDeviate_;
    private int memoizedSerializedSize = -1;

    private TProtoN2BiasCond() { }
    
    public static TProtoN2BiasCond DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoN2BiasCond DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoN2BiasCond ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoN2BiasCond__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoN2BiasCond, TProtoN2BiasCond.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoN2BiasCond__FieldAccessorTable; }
    }
    
    public bool HasErrCount {
      get { return hasErrCount; }
    }
    public global::google.protobuf.UInt32Value ErrCount {
      get { return errCount_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasBiasDeviate {
      get { return hasBiasDeviate; }
    }
    public global::BTSPLUS.TProtoBiasDeviate BiasDeviate {
      get { return biasDeviate_ ?? global::BTSPLUS.TProtoBiasDeviate.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoN2BiasCondFieldNames;
      if (hasErrCount) {
        output.WriteMessage(1, field_names[1], ErrCount);
      }
      if (hasLiveTime) {
        output.WriteMessage(2, field_names[2], LiveTime);
      }
      if (hasBiasDeviate) {
        output.WriteMessage(3, field_names[0], BiasDeviate);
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
      if (hasErrCount) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, ErrCount);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, LiveTime);
      }
      if (hasBiasDeviate) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, BiasDeviate);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoN2BiasCond ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoN2BiasCond ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoN2BiasCond ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoN2BiasCond ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoN2BiasCond ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoN2BiasCond ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoN2BiasCond ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoN2BiasCond ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoN2BiasCond ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoN2BiasCond ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoN2BiasCond MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoN2BiasCond prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoN2BiasCond, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoN2BiasCond result;
      public Builder() {
        result = TProtoN2BiasCond.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoN2BiasCond cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoN2BiasCond PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoN2BiasCond original = result;
          result = new TProtoN2BiasCond();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoN2BiasCond MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoN2BiasCond.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoN2BiasCond.Descriptor; }
      }
      
      public override TProtoN2BiasCond DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoN2BiasCond.DefaultInstance; }
      }
      
      public override TProtoN2BiasCond BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoN2BiasCond) {
          return MergeFrom((TProtoN2BiasCond) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoN2BiasCond other) {
        if (other == global::BTSPLUS.TProtoN2BiasCond.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasErrCount) {
          MergeErrCount(other.ErrCount);
        }
        if (other.HasLiveTime) {
          MergeLiveTime(other.LiveTime);
        }
        if (other.HasBiasDeviate) {
          MergeBiasDeviate(other.BiasDeviate);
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoN2BiasCondFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoN2BiasCondFieldTags[field_ordinal];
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
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasErrCount) {
                subBuilder.MergeFrom(ErrCount);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ErrCount = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LiveTime = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::BTSPLUS.TProtoBiasDeviate.Builder subBuilder = global::BTSPLUS.TProtoBiasDeviate.CreateBuilder();
              if (result.hasBiasDeviate) {
                subBuilder.MergeFrom(BiasDeviate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BiasDeviate = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasErrCount {
        get { return result.hasErrCount; }
      }
      public global::google.protobuf.UInt32Value ErrCount {
        get { return result.ErrCount; }
        set { SetErrCount(value); }
      }
      public Builder SetErrCount(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasErrCount = true;
        result.errCount_ = value;
        return this;
      }
      public Builder SetErrCount(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasErrCount = true;
        result.errCount_ = builderForValue.Build();
        return this;
      }
      public Builder MergeErrCount(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasErrCount &&
            result.errCount_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.errCount_ = global::google.protobuf.UInt32Value.CreateBuilder(result.errCount_).MergeFrom(value).BuildPartial();
        } else {
          result.errCount_ = value;
        }
        result.hasErrCount = true;
        return this;
      }
      public Builder ClearErrCount() {
        PrepareBuilder();
        result.hasErrCount = false;
        result.errCount_ = null;
        return this;
      }
      
      public bool HasLiveTime {
        get { return result.hasLiveTime; }
      }
      public global::google.protobuf.UInt32Value LiveTime {
        get { return result.LiveTime; }
        set { SetLiveTime(value); }
      }
      public Builder SetLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }
      public Builder SetLiveTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLiveTime &&
            result.liveTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.liveTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.liveTime_).MergeFrom(value).BuildPartial();
        } else {
          result.liveTime_ = value;
        }
        result.hasLiveTime = true;
        return this;
      }
      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        result.liveTime_ = null;
        return this;
      }
      
      public bool HasBiasDeviate {
        get { return result.hasBiasDeviate; }
      }
      public global::BTSPLUS.TProtoBiasDeviate BiasDeviate {
        get { return result.BiasDeviate; }
        set { SetBiasDeviate(value); }
      }
      public Builder SetBiasDeviate(global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBiasDeviate = true;
        result.biasDeviate_ = value;
        return this;
      }
      public Builder SetBiasDeviate(global::BTSPLUS.TProtoBiasDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBiasDeviate = true;
        result.biasDeviate_ = builderForValue.Build();
        return this;
      }
      public Builder MergeBiasDeviate(global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBiasDeviate &&
            result.biasDeviate_ != global::BTSPLUS.TProtoBiasDeviate.DefaultInstance) {
            result.biasDeviate_ = global::BTSPLUS.TProtoBiasDeviate.CreateBuilder(result.biasDeviate_).MergeFrom(value).BuildPartial();
        } else {
          result.biasDeviate_ = value;
        }
        result.hasBiasDeviate = true;
        return this;
      }
      public Builder ClearBiasDeviate() {
        PrepareBuilder();
        result.hasBiasDeviate = false;
        result.biasDeviate_ = null;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
