// Generated from DeviceInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoAuxChlItem : pb::GeneratedMessage<TProtoAuxChlItem, TProtoAuxChlItem.Builder>, ProtoInterface {
    private static readonly TProtoAuxChlItem defaultInstance = new TProtoAuxChlItem().MakeReadOnly();
    private static readonly string[] _tProtoAuxChlItemFieldNames = new string[] { "AuxChlID", "DataType", "TypeID" };
    private static readonly uint[] _tProtoAuxChlItemFieldTags = new uint[] { 8, 16, 24 };
    
    static TProtoAuxChlItem() {
      object.ReferenceEquals(global::BTSPLUS.DeviceInfo.Descriptor, null);
    }
    
    public const int AuxChlIDFieldNumber = 1;
    private bool hasAuxChlID;
    private uint auxChlID_;
    public const int DataTypeFieldNumber = 2;
    private bool hasDataType;
    private global::BTSPLUS.TDataType dataType_;
    public const int TypeIDFieldNumber = 3;
    private bool hasTypeID;
    private uint typeID_;
    private int memoizedSerializedSize = -1;

    private TProtoAuxChlItem() { }
    
    public static TProtoAuxChlItem DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoAuxChlItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoAuxChlItem ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoAuxChlItem__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoAuxChlItem, TProtoAuxChlItem.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoAuxChlItem__FieldAccessorTable; }
    }
    
    public bool HasAuxChlID {
      get { return hasAuxChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint AuxChlID {
      get { return auxChlID_; }
    }
    
    public bool HasDataType {
      get { return hasDataType; }
    }
    public global::BTSPLUS.TDataType DataType {
      get { return dataType_; }
    }
    
    public bool HasTypeID {
      get { return hasTypeID; }
    }
    [global::System.CLSCompliant(false)]
    public uint TypeID {
      get { return typeID_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoAuxChlItemFieldNames;
      if (hasAuxChlID) {
        output.WriteUInt32(1, field_names[0], AuxChlID);
      }
      if (hasDataType) {
        output.WriteEnum(2, field_names[1], (int) DataType, DataType);
      }
      if (hasTypeID) {
        output.WriteUInt32(3, field_names[2], TypeID);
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
      if (hasAuxChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, AuxChlID);
      }
      if (hasDataType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) DataType);
      }
      if (hasTypeID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TypeID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoAuxChlItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoAuxChlItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoAuxChlItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoAuxChlItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoAuxChlItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoAuxChlItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoAuxChlItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoAuxChlItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoAuxChlItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoAuxChlItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoAuxChlItem MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoAuxChlItem prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoAuxChlItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoAuxChlItem result;
      public Builder() {
        result = TProtoAuxChlItem.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoAuxChlItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoAuxChlItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAuxChlItem original = result;
          result = new TProtoAuxChlItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoAuxChlItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoAuxChlItem.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoAuxChlItem.Descriptor; }
      }
      
      public override TProtoAuxChlItem DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoAuxChlItem.DefaultInstance; }
      }
      
      public override TProtoAuxChlItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAuxChlItem) {
          return MergeFrom((TProtoAuxChlItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoAuxChlItem other) {
        if (other == global::BTSPLUS.TProtoAuxChlItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasAuxChlID) {
          AuxChlID = other.AuxChlID;
        }
        if (other.HasDataType) {
          DataType = other.DataType;
        }
        if (other.HasTypeID) {
          TypeID = other.TypeID;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAuxChlItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAuxChlItemFieldTags[field_ordinal];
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
              result.hasAuxChlID = input.ReadUInt32(ref result.auxChlID_);
              break;
            }
            case 16: {
              object unknown;
              if(input.ReadEnum(ref result.dataType_, out unknown)) {
                result.hasDataType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 24: {
              result.hasTypeID = input.ReadUInt32(ref result.typeID_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
      
      public bool HasDataType {
        get { return result.hasDataType; }
      }
      public global::BTSPLUS.TDataType DataType {
        get { return result.DataType; }
        set { SetDataType(value); }
      }
      public Builder SetDataType(global::BTSPLUS.TDataType value) {
        PrepareBuilder();
        result.hasDataType = true;
        result.dataType_ = value;
        return this;
      }
      public Builder ClearDataType() {
        PrepareBuilder();
        result.hasDataType = false;
        result.dataType_ = global::BTSPLUS.TDataType.Chl;
        return this;
      }
      
      public bool HasTypeID {
        get { return result.hasTypeID; }
      }
      [global::System.CLSCompliant(false)]
      public uint TypeID {
        get { return result.TypeID; }
        set { SetTypeID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTypeID(uint value) {
        PrepareBuilder();
        result.hasTypeID = true;
        result.typeID_ = value;
        return this;
      }
      public Builder ClearTypeID() {
        PrepareBuilder();
        result.hasTypeID = false;
        result.typeID_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
