// Generated from StepData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoPulseCont : pb::GeneratedMessage<TProtoPulseCont, TProtoPulseCont.Builder>, ProtoInterface {
    private static readonly TProtoPulseCont defaultInstance = new TProtoPulseCont().MakeReadOnly();
    private static readonly string[] _tProtoPulseContFieldNames = new string[] { "EndValue", "PulseTime", "PulseValue", "SlopeValue" };
    private static readonly uint[] _tProtoPulseContFieldTags = new uint[] { 29, 16, 13, 37 };
    
    static TProtoPulseCont() {
      object.ReferenceEquals(global::BTSPLUS.StepData.Descriptor, null);
    }
    
    public const int PulseValueFieldNumber = 1;
    private bool hasPulseValue;
    private float pulseValue_;
    public const int PulseTimeFieldNumber = 2;
    private bool hasPulseTime;
    private uint pulseTime_;
    public const int EndValueFieldNumber = 3;
    private bool hasEndValue;
    private float endValue_;
    public const int SlopeValueFieldNumber = 4;
    private bool hasSlopeValue;
    private float slopeValue_;
    private int memoizedSerializedSize = -1;

    private TProtoPulseCont() { }
    
    public static TProtoPulseCont DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoPulseCont DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoPulseCont ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoPulseCont__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoPulseCont, TProtoPulseCont.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoPulseCont__FieldAccessorTable; }
    }
    
    public bool HasPulseValue {
      get { return hasPulseValue; }
    }
    public float PulseValue {
      get { return pulseValue_; }
    }
    
    public bool HasPulseTime {
      get { return hasPulseTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint PulseTime {
      get { return pulseTime_; }
    }
    
    public bool HasEndValue {
      get { return hasEndValue; }
    }
    public float EndValue {
      get { return endValue_; }
    }
    
    public bool HasSlopeValue {
      get { return hasSlopeValue; }
    }
    public float SlopeValue {
      get { return slopeValue_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoPulseContFieldNames;
      if (hasPulseValue) {
        output.WriteFloat(1, field_names[2], PulseValue);
      }
      if (hasPulseTime) {
        output.WriteUInt32(2, field_names[1], PulseTime);
      }
      if (hasEndValue) {
        output.WriteFloat(3, field_names[0], EndValue);
      }
      if (hasSlopeValue) {
        output.WriteFloat(4, field_names[3], SlopeValue);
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
      if (hasPulseValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, PulseValue);
      }
      if (hasPulseTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, PulseTime);
      }
      if (hasEndValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, EndValue);
      }
      if (hasSlopeValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, SlopeValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoPulseCont ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoPulseCont ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoPulseCont ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoPulseCont ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoPulseCont MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoPulseCont prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoPulseCont, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoPulseCont result;
      public Builder() {
        result = TProtoPulseCont.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoPulseCont cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoPulseCont PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPulseCont original = result;
          result = new TProtoPulseCont();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoPulseCont MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoPulseCont.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoPulseCont.Descriptor; }
      }
      
      public override TProtoPulseCont DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoPulseCont.DefaultInstance; }
      }
      
      public override TProtoPulseCont BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPulseCont) {
          return MergeFrom((TProtoPulseCont) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoPulseCont other) {
        if (other == global::BTSPLUS.TProtoPulseCont.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPulseValue) {
          PulseValue = other.PulseValue;
        }
        if (other.HasPulseTime) {
          PulseTime = other.PulseTime;
        }
        if (other.HasEndValue) {
          EndValue = other.EndValue;
        }
        if (other.HasSlopeValue) {
          SlopeValue = other.SlopeValue;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPulseContFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPulseContFieldTags[field_ordinal];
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
            case 13: {
              result.hasPulseValue = input.ReadFloat(ref result.pulseValue_);
              break;
            }
            case 16: {
              result.hasPulseTime = input.ReadUInt32(ref result.pulseTime_);
              break;
            }
            case 29: {
              result.hasEndValue = input.ReadFloat(ref result.endValue_);
              break;
            }
            case 37: {
              result.hasSlopeValue = input.ReadFloat(ref result.slopeValue_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasPulseValue {
        get { return result.hasPulseValue; }
      }
      public float PulseValue {
        get { return result.PulseValue; }
        set { SetPulseValue(value); }
      }
      public Builder SetPulseValue(float value) {
        PrepareBuilder();
        result.hasPulseValue = true;
        result.pulseValue_ = value;
        return this;
      }
      public Builder ClearPulseValue() {
        PrepareBuilder();
        result.hasPulseValue = false;
        result.pulseValue_ = 0F;
        return this;
      }
      
      public bool HasPulseTime {
        get { return result.hasPulseTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint PulseTime {
        get { return result.PulseTime; }
        set { SetPulseTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPulseTime(uint value) {
        PrepareBuilder();
        result.hasPulseTime = true;
        result.pulseTime_ = value;
        return this;
      }
      public Builder ClearPulseTime() {
        PrepareBuilder();
        result.hasPulseTime = false;
        result.pulseTime_ = 0;
        return this;
      }
      
      public bool HasEndValue {
        get { return result.hasEndValue; }
      }
      public float EndValue {
        get { return result.EndValue; }
        set { SetEndValue(value); }
      }
      public Builder SetEndValue(float value) {
        PrepareBuilder();
        result.hasEndValue = true;
        result.endValue_ = value;
        return this;
      }
      public Builder ClearEndValue() {
        PrepareBuilder();
        result.hasEndValue = false;
        result.endValue_ = 0F;
        return this;
      }
      
      public bool HasSlopeValue {
        get { return result.hasSlopeValue; }
      }
      public float SlopeValue {
        get { return result.SlopeValue; }
        set { SetSlopeValue(value); }
      }
      public Builder SetSlopeValue(float value) {
        PrepareBuilder();
        result.hasSlopeValue = true;
        result.slopeValue_ = value;
        return this;
      }
      public Builder ClearSlopeValue() {
        PrepareBuilder();
        result.hasSlopeValue = false;
        result.slopeValue_ = 0F;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
