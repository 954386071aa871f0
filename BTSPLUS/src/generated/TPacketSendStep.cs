// Generated from PlusCmds.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TPacketSendStep : pb::GeneratedMessage<TPacketSendStep, TPacketSendStep.Builder>, ProtoInterface {
    private static readonly TPacketSendStep defaultInstance = new TPacketSendStep().MakeReadOnly();
    private static readonly string[] _tPacketSendStepFieldNames = new string[] { "Guid", "StepData" };
    private static readonly uint[] _tPacketSendStepFieldTags = new uint[] { 10, 18 };
    
    static TPacketSendStep() {
      object.ReferenceEquals(global::BTSPLUS.PlusCmds.Descriptor, null);
    }
    
    public const int GuidFieldNumber = 1;
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    public const int StepDataFieldNumber = 2;
    private bool hasStepData;
    private global::BTSPLUS.TPacketStepData stepData_;
    private int memoizedSerializedSize = -1;

    private TPacketSendStep() { }
    
    public static TPacketSendStep DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TPacketSendStep DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TPacketSendStep ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmds.internal__static_BTSPLUS_TPacketSendStep__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TPacketSendStep, TPacketSendStep.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmds.internal__static_BTSPLUS_TPacketSendStep__FieldAccessorTable; }
    }
    
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }
    
    public bool HasStepData {
      get { return hasStepData; }
    }
    public global::BTSPLUS.TPacketStepData StepData {
      get { return stepData_ ?? global::BTSPLUS.TPacketStepData.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketSendStepFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[0], Guid);
      }
      if (hasStepData) {
        output.WriteMessage(2, field_names[1], StepData);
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
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasStepData) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, StepData);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TPacketSendStep ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketSendStep ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketSendStep ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketSendStep ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketSendStep ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketSendStep ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketSendStep ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TPacketSendStep ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketSendStep ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketSendStep ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TPacketSendStep MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketSendStep prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TPacketSendStep, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TPacketSendStep result;
      public Builder() {
        result = TPacketSendStep.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketSendStep cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TPacketSendStep PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketSendStep original = result;
          result = new TPacketSendStep();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TPacketSendStep MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TPacketSendStep.DefaultInstance;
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
        get { return global::BTSPLUS.TPacketSendStep.Descriptor; }
      }
      
      public override TPacketSendStep DefaultInstanceForType {
        get { return global::BTSPLUS.TPacketSendStep.DefaultInstance; }
      }
      
      public override TPacketSendStep BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketSendStep) {
          return MergeFrom((TPacketSendStep) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TPacketSendStep other) {
        if (other == global::BTSPLUS.TPacketSendStep.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasStepData) {
          MergeStepData(other.StepData);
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
            int field_ordinal = global::System.Array.BinarySearch(_tPacketSendStepFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketSendStepFieldTags[field_ordinal];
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
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 18: {
              global::BTSPLUS.TPacketStepData.Builder subBuilder = global::BTSPLUS.TPacketStepData.CreateBuilder();
              if (result.hasStepData) {
                subBuilder.MergeFrom(StepData);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepData = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasStepData {
        get { return result.hasStepData; }
      }
      public global::BTSPLUS.TPacketStepData StepData {
        get { return result.StepData; }
        set { SetStepData(value); }
      }
      public Builder SetStepData(global::BTSPLUS.TPacketStepData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepData = true;
        result.stepData_ = value;
        return this;
      }
      public Builder SetStepData(global::BTSPLUS.TPacketStepData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepData = true;
        result.stepData_ = builderForValue.Build();
        return this;
      }
      public Builder MergeStepData(global::BTSPLUS.TPacketStepData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepData &&
            result.stepData_ != global::BTSPLUS.TPacketStepData.DefaultInstance) {
            result.stepData_ = global::BTSPLUS.TPacketStepData.CreateBuilder(result.stepData_).MergeFrom(value).BuildPartial();
        } else {
          result.stepData_ = value;
        }
        result.hasStepData = true;
        return this;
      }
      public Builder ClearStepData() {
        PrepareBuilder();
        result.hasStepData = false;
        result.stepData_ = null;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
