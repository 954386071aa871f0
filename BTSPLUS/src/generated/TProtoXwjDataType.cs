// Generated from DeviceInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoXwjDataType : pb::GeneratedMessage<TProtoXwjDataType, TProtoXwjDataType.Builder>, ProtoInterface {
    private static readonly TProtoXwjDataType defaultInstance = new TProtoXwjDataType().MakeReadOnly();
    private static readonly string[] _tProtoXwjDataTypeFieldNames = new string[] { "DataType" };
    private static readonly uint[] _tProtoXwjDataTypeFieldTags = new uint[] { 8 };
    
    static TProtoXwjDataType() {
      object.ReferenceEquals(global::BTSPLUS.DeviceInfo.Descriptor, null);
    }
    
    public const int DataTypeFieldNumber = 1;
    private bool hasDataType;
    private global::BTSPLUS.TDataType dataType_;
    private int memoizedSerializedSize = -1;

    private TProtoXwjDataType() { }
    
    public static TProtoXwjDataType DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoXwjDataType DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoXwjDataType ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoXwjDataType__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoXwjDataType, TProtoXwjDataType.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoXwjDataType__FieldAccessorTable; }
    }
    
    public bool HasDataType {
      get { return hasDataType; }
    }
    public global::BTSPLUS.TDataType DataType {
      get { return dataType_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoXwjDataTypeFieldNames;
      if (hasDataType) {
        output.WriteEnum(1, field_names[0], (int) DataType, DataType);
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
      if (hasDataType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) DataType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoXwjDataType ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoXwjDataType ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjDataType ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoXwjDataType ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjDataType ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoXwjDataType ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjDataType ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoXwjDataType ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjDataType ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoXwjDataType ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoXwjDataType MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoXwjDataType prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoXwjDataType, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoXwjDataType result;
      public Builder() {
        result = TProtoXwjDataType.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoXwjDataType cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoXwjDataType PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoXwjDataType original = result;
          result = new TProtoXwjDataType();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoXwjDataType MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoXwjDataType.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoXwjDataType.Descriptor; }
      }
      
      public override TProtoXwjDataType DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoXwjDataType.DefaultInstance; }
      }
      
      public override TProtoXwjDataType BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoXwjDataType) {
          return MergeFrom((TProtoXwjDataType) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoXwjDataType other) {
        if (other == global::BTSPLUS.TProtoXwjDataType.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDataType) {
          DataType = other.DataType;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoXwjDataTypeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoXwjDataTypeFieldTags[field_ordinal];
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
              object unknown;
              if(input.ReadEnum(ref result.dataType_, out unknown)) {
                result.hasDataType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
      
    }
  }
  
}

#endregion Designer generated code
