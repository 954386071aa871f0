// Generated from DeviceInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoParalInfo83 : pb::GeneratedMessage<TProtoParalInfo83, TProtoParalInfo83.Builder>, ProtoInterface {
    private static readonly TProtoParalInfo83 defaultInstance = new TProtoParalInfo83().MakeReadOnly();
    private static readonly string[] _tProtoParalInfo83FieldNames = new string[] { "ChlID", "ParalID", "UnitID" };
    private static readonly uint[] _tProtoParalInfo83FieldTags = new uint[] { 24, 8, 16 };
    
    static TProtoParalInfo83() {
      object.ReferenceEquals(global::BTSPLUS.DeviceInfo.Descriptor, null);
    }
    
    public const int ParalIDFieldNumber = 1;
    private bool hasParalID;
    private uint paralID_;
    public const int UnitIDFieldNumber = 2;
    private bool hasUnitID;
    private uint unitID_;
    public const int ChlIDFieldNumber = 3;
    private bool hasChlID;
    private uint chlID_;
    private int memoizedSerializedSize = -1;

    private TProtoParalInfo83() { }
    
    public static TProtoParalInfo83 DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoParalInfo83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoParalInfo83 ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoParalInfo83__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoParalInfo83, TProtoParalInfo83.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoParalInfo83__FieldAccessorTable; }
    }
    
    public bool HasParalID {
      get { return hasParalID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ParalID {
      get { return paralID_; }
    }
    
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    [global::System.CLSCompliant(false)]
    public uint UnitID {
      get { return unitID_; }
    }
    
    public bool HasChlID {
      get { return hasChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoParalInfo83FieldNames;
      if (hasParalID) {
        output.WriteUInt32(1, field_names[1], ParalID);
      }
      if (hasUnitID) {
        output.WriteUInt32(2, field_names[2], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt32(3, field_names[0], ChlID);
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
      if (hasParalID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ParalID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ChlID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoParalInfo83 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoParalInfo83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoParalInfo83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoParalInfo83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoParalInfo83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoParalInfo83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoParalInfo83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoParalInfo83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoParalInfo83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoParalInfo83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoParalInfo83 MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoParalInfo83 prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoParalInfo83, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoParalInfo83 result;
      public Builder() {
        result = TProtoParalInfo83.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoParalInfo83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoParalInfo83 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoParalInfo83 original = result;
          result = new TProtoParalInfo83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoParalInfo83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoParalInfo83.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoParalInfo83.Descriptor; }
      }
      
      public override TProtoParalInfo83 DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoParalInfo83.DefaultInstance; }
      }
      
      public override TProtoParalInfo83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoParalInfo83) {
          return MergeFrom((TProtoParalInfo83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoParalInfo83 other) {
        if (other == global::BTSPLUS.TProtoParalInfo83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasParalID) {
          ParalID = other.ParalID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoParalInfo83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoParalInfo83FieldTags[field_ordinal];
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
              result.hasParalID = input.ReadUInt32(ref result.paralID_);
              break;
            }
            case 16: {
              result.hasUnitID = input.ReadUInt32(ref result.unitID_);
              break;
            }
            case 24: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasParalID {
        get { return result.hasParalID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ParalID {
        get { return result.ParalID; }
        set { SetParalID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetParalID(uint value) {
        PrepareBuilder();
        result.hasParalID = true;
        result.paralID_ = value;
        return this;
      }
      public Builder ClearParalID() {
        PrepareBuilder();
        result.hasParalID = false;
        result.paralID_ = 0;
        return this;
      }
      
      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      [global::System.CLSCompliant(false)]
      public uint UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUnitID(uint value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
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
      
    }
  }
  
}

#endregion Designer generated code
