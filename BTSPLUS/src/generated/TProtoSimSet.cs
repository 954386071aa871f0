// Generated from StepData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoSimSet : pb::GeneratedMessage<TProtoSimSet, TProtoSimSet.Builder>, ProtoInterface {
    private static readonly TProtoSimSet defaultInstance = new TProtoSimSet().MakeReadOnly();
    private static readonly string[] _tProtoSimSetFieldNames = new string[] { "SimGuid", "SimMode", "SimMult" };
    private static readonly uint[] _tProtoSimSetFieldTags = new uint[] { 10, 16, 29 };
    
    static TProtoSimSet() {
      object.ReferenceEquals(global::BTSPLUS.StepData.Descriptor, null);
    }
    
    public const int SimGuidFieldNumber = 1;
    private bool hasSimGuid;
    private pb::ByteString simGuid_ = pb::ByteString.Empty;
    public const int SimModeFieldNumber = 2;
    private bool hasSimMode;
    private uint simMode_;
    public const int SimMultFieldNumber = 3;
    private bool hasSimMult;
    private float simMult_;
    private int memoizedSerializedSize = -1;

    private TProtoSimSet() { }
    
    public static TProtoSimSet DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoSimSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoSimSet ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoSimSet__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoSimSet, TProtoSimSet.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoSimSet__FieldAccessorTable; }
    }
    
    public bool HasSimGuid {
      get { return hasSimGuid; }
    }
    public pb::ByteString SimGuid {
      get { return simGuid_; }
    }
    
    public bool HasSimMode {
      get { return hasSimMode; }
    }
    [global::System.CLSCompliant(false)]
    public uint SimMode {
      get { return simMode_; }
    }
    
    public bool HasSimMult {
      get { return hasSimMult; }
    }
    public float SimMult {
      get { return simMult_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoSimSetFieldNames;
      if (hasSimGuid) {
        output.WriteBytes(1, field_names[0], SimGuid);
      }
      if (hasSimMode) {
        output.WriteUInt32(2, field_names[1], SimMode);
      }
      if (hasSimMult) {
        output.WriteFloat(3, field_names[2], SimMult);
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
      if (hasSimGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, SimGuid);
      }
      if (hasSimMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SimMode);
      }
      if (hasSimMult) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, SimMult);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoSimSet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoSimSet ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoSimSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoSimSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoSimSet MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoSimSet prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoSimSet, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoSimSet result;
      public Builder() {
        result = TProtoSimSet.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoSimSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoSimSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSimSet original = result;
          result = new TProtoSimSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoSimSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoSimSet.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoSimSet.Descriptor; }
      }
      
      public override TProtoSimSet DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoSimSet.DefaultInstance; }
      }
      
      public override TProtoSimSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSimSet) {
          return MergeFrom((TProtoSimSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoSimSet other) {
        if (other == global::BTSPLUS.TProtoSimSet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSimGuid) {
          SimGuid = other.SimGuid;
        }
        if (other.HasSimMode) {
          SimMode = other.SimMode;
        }
        if (other.HasSimMult) {
          SimMult = other.SimMult;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSimSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSimSetFieldTags[field_ordinal];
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
              result.hasSimGuid = input.ReadBytes(ref result.simGuid_);
              break;
            }
            case 16: {
              result.hasSimMode = input.ReadUInt32(ref result.simMode_);
              break;
            }
            case 29: {
              result.hasSimMult = input.ReadFloat(ref result.simMult_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasSimGuid {
        get { return result.hasSimGuid; }
      }
      public pb::ByteString SimGuid {
        get { return result.SimGuid; }
        set { SetSimGuid(value); }
      }
      public Builder SetSimGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSimGuid = true;
        result.simGuid_ = value;
        return this;
      }
      public Builder ClearSimGuid() {
        PrepareBuilder();
        result.hasSimGuid = false;
        result.simGuid_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasSimMode {
        get { return result.hasSimMode; }
      }
      [global::System.CLSCompliant(false)]
      public uint SimMode {
        get { return result.SimMode; }
        set { SetSimMode(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSimMode(uint value) {
        PrepareBuilder();
        result.hasSimMode = true;
        result.simMode_ = value;
        return this;
      }
      public Builder ClearSimMode() {
        PrepareBuilder();
        result.hasSimMode = false;
        result.simMode_ = 0;
        return this;
      }
      
      public bool HasSimMult {
        get { return result.hasSimMult; }
      }
      public float SimMult {
        get { return result.SimMult; }
        set { SetSimMult(value); }
      }
      public Builder SetSimMult(float value) {
        PrepareBuilder();
        result.hasSimMult = true;
        result.simMult_ = value;
        return this;
      }
      public Builder ClearSimMult() {
        PrepareBuilder();
        result.hasSimMult = false;
        result.simMult_ = 0F;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
