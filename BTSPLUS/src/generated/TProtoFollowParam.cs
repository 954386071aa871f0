// Generated from StepData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoFollowParam : pb::GeneratedMessage<TProtoFollowParam, TProtoFollowParam.Builder>, ProtoInterface {
    private static readonly TProtoFollowParam defaultInstance = new TProtoFollowParam().MakeReadOnly();
    private static readonly string[] _tProtoFollowParamFieldNames = new string[] { "CurrFollow", "FollowType", "PowerFollow", "SignalType", "VoltFollow" };
    private static readonly uint[] _tProtoFollowParamFieldTags = new uint[] { 26, 8, 34, 16, 42 };
    
    static TProtoFollowParam() {
      object.ReferenceEquals(global::BTSPLUS.StepData.Descriptor, null);
    }
    
    public const int FollowTypeFieldNumber = 1;
    private bool hasFollowType;
    private uint followType_;
    public const int SignalTypeFieldNumber = 2;
    private bool hasSignalType;
    private uint signalType_;
    public const int CurrFollowFieldNumber = 3;
    private bool hasCurrFollow;
    private global::BTSPLUS.TProtoFollowParamItem currFollow_;
    public const int PowerFollowFieldNumber = 4;
    private bool hasPowerFollow;
    private global::BTSPLUS.TProtoFollowParamItem powerFollow_;
    public const int VoltFollowFieldNumber = 5;
    private bool hasVoltFollow;
    private global::BTSPLUS.TProtoFollowParamItem voltFollow_;
    private int memoizedSerializedSize = -1;

    private TProtoFollowParam() { }
    
    public static TProtoFollowParam DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoFollowParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoFollowParam ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoFollowParam__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoFollowParam, TProtoFollowParam.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoFollowParam__FieldAccessorTable; }
    }
    
    public bool HasFollowType {
      get { return hasFollowType; }
    }
    [global::System.CLSCompliant(false)]
    public uint FollowType {
      get { return followType_; }
    }
    
    public bool HasSignalType {
      get { return hasSignalType; }
    }
    [global::System.CLSCompliant(false)]
    public uint SignalType {
      get { return signalType_; }
    }
    
    public bool HasCurrFollow {
      get { return hasCurrFollow; }
    }
    public global::BTSPLUS.TProtoFollowParamItem CurrFollow {
      get { return currFollow_ ?? global::BTSPLUS.TProtoFollowParamItem.DefaultInstance; }
    }
    
    public bool HasPowerFollow {
      get { return hasPowerFollow; }
    }
    public global::BTSPLUS.TProtoFollowParamItem PowerFollow {
      get { return powerFollow_ ?? global::BTSPLUS.TProtoFollowParamItem.DefaultInstance; }
    }
    
    public bool HasVoltFollow {
      get { return hasVoltFollow; }
    }
    public global::BTSPLUS.TProtoFollowParamItem VoltFollow {
      get { return voltFollow_ ?? global::BTSPLUS.TProtoFollowParamItem.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoFollowParamFieldNames;
      if (hasFollowType) {
        output.WriteUInt32(1, field_names[1], FollowType);
      }
      if (hasSignalType) {
        output.WriteUInt32(2, field_names[3], SignalType);
      }
      if (hasCurrFollow) {
        output.WriteMessage(3, field_names[0], CurrFollow);
      }
      if (hasPowerFollow) {
        output.WriteMessage(4, field_names[2], PowerFollow);
      }
      if (hasVoltFollow) {
        output.WriteMessage(5, field_names[4], VoltFollow);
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
      if (hasFollowType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FollowType);
      }
      if (hasSignalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SignalType);
      }
      if (hasCurrFollow) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, CurrFollow);
      }
      if (hasPowerFollow) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, PowerFollow);
      }
      if (hasVoltFollow) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, VoltFollow);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoFollowParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoFollowParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoFollowParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoFollowParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoFollowParam MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoFollowParam prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoFollowParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoFollowParam result;
      public Builder() {
        result = TProtoFollowParam.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoFollowParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoFollowParam PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoFollowParam original = result;
          result = new TProtoFollowParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoFollowParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoFollowParam.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoFollowParam.Descriptor; }
      }
      
      public override TProtoFollowParam DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoFollowParam.DefaultInstance; }
      }
      
      public override TProtoFollowParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoFollowParam) {
          return MergeFrom((TProtoFollowParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoFollowParam other) {
        if (other == global::BTSPLUS.TProtoFollowParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFollowType) {
          FollowType = other.FollowType;
        }
        if (other.HasSignalType) {
          SignalType = other.SignalType;
        }
        if (other.HasCurrFollow) {
          MergeCurrFollow(other.CurrFollow);
        }
        if (other.HasPowerFollow) {
          MergePowerFollow(other.PowerFollow);
        }
        if (other.HasVoltFollow) {
          MergeVoltFollow(other.VoltFollow);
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoFollowParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoFollowParamFieldTags[field_ordinal];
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
              result.hasFollowType = input.ReadUInt32(ref result.followType_);
              break;
            }
            case 16: {
              result.hasSignalType = input.ReadUInt32(ref result.signalType_);
              break;
            }
            case 26: {
              global::BTSPLUS.TProtoFollowParamItem.Builder subBuilder = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder();
              if (result.hasCurrFollow) {
                subBuilder.MergeFrom(CurrFollow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurrFollow = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::BTSPLUS.TProtoFollowParamItem.Builder subBuilder = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder();
              if (result.hasPowerFollow) {
                subBuilder.MergeFrom(PowerFollow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowerFollow = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::BTSPLUS.TProtoFollowParamItem.Builder subBuilder = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder();
              if (result.hasVoltFollow) {
                subBuilder.MergeFrom(VoltFollow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltFollow = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasFollowType {
        get { return result.hasFollowType; }
      }
      [global::System.CLSCompliant(false)]
      public uint FollowType {
        get { return result.FollowType; }
        set { SetFollowType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFollowType(uint value) {
        PrepareBuilder();
        result.hasFollowType = true;
        result.followType_ = value;
        return this;
      }
      public Builder ClearFollowType() {
        PrepareBuilder();
        result.hasFollowType = false;
        result.followType_ = 0;
        return this;
      }
      
      public bool HasSignalType {
        get { return result.hasSignalType; }
      }
      [global::System.CLSCompliant(false)]
      public uint SignalType {
        get { return result.SignalType; }
        set { SetSignalType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSignalType(uint value) {
        PrepareBuilder();
        result.hasSignalType = true;
        result.signalType_ = value;
        return this;
      }
      public Builder ClearSignalType() {
        PrepareBuilder();
        result.hasSignalType = false;
        result.signalType_ = 0;
        return this;
      }
      
      public bool HasCurrFollow {
        get { return result.hasCurrFollow; }
      }
      public global::BTSPLUS.TProtoFollowParamItem CurrFollow {
        get { return result.CurrFollow; }
        set { SetCurrFollow(value); }
      }
      public Builder SetCurrFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrFollow = true;
        result.currFollow_ = value;
        return this;
      }
      public Builder SetCurrFollow(global::BTSPLUS.TProtoFollowParamItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrFollow = true;
        result.currFollow_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCurrFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurrFollow &&
            result.currFollow_ != global::BTSPLUS.TProtoFollowParamItem.DefaultInstance) {
            result.currFollow_ = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder(result.currFollow_).MergeFrom(value).BuildPartial();
        } else {
          result.currFollow_ = value;
        }
        result.hasCurrFollow = true;
        return this;
      }
      public Builder ClearCurrFollow() {
        PrepareBuilder();
        result.hasCurrFollow = false;
        result.currFollow_ = null;
        return this;
      }
      
      public bool HasPowerFollow {
        get { return result.hasPowerFollow; }
      }
      public global::BTSPLUS.TProtoFollowParamItem PowerFollow {
        get { return result.PowerFollow; }
        set { SetPowerFollow(value); }
      }
      public Builder SetPowerFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowerFollow = true;
        result.powerFollow_ = value;
        return this;
      }
      public Builder SetPowerFollow(global::BTSPLUS.TProtoFollowParamItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowerFollow = true;
        result.powerFollow_ = builderForValue.Build();
        return this;
      }
      public Builder MergePowerFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowerFollow &&
            result.powerFollow_ != global::BTSPLUS.TProtoFollowParamItem.DefaultInstance) {
            result.powerFollow_ = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder(result.powerFollow_).MergeFrom(value).BuildPartial();
        } else {
          result.powerFollow_ = value;
        }
        result.hasPowerFollow = true;
        return this;
      }
      public Builder ClearPowerFollow() {
        PrepareBuilder();
        result.hasPowerFollow = false;
        result.powerFollow_ = null;
        return this;
      }
      
      public bool HasVoltFollow {
        get { return result.hasVoltFollow; }
      }
      public global::BTSPLUS.TProtoFollowParamItem VoltFollow {
        get { return result.VoltFollow; }
        set { SetVoltFollow(value); }
      }
      public Builder SetVoltFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltFollow = true;
        result.voltFollow_ = value;
        return this;
      }
      public Builder SetVoltFollow(global::BTSPLUS.TProtoFollowParamItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltFollow = true;
        result.voltFollow_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVoltFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltFollow &&
            result.voltFollow_ != global::BTSPLUS.TProtoFollowParamItem.DefaultInstance) {
            result.voltFollow_ = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder(result.voltFollow_).MergeFrom(value).BuildPartial();
        } else {
          result.voltFollow_ = value;
        }
        result.hasVoltFollow = true;
        return this;
      }
      public Builder ClearVoltFollow() {
        PrepareBuilder();
        result.hasVoltFollow = false;
        result.voltFollow_ = null;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
