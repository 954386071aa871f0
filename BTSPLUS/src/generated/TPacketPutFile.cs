// Generated from PutFile.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TPacketPutFile : pb::GeneratedMessage<TPacketPutFile, TPacketPutFile.Builder>, ProtoInterface {
    private static readonly TPacketPutFile defaultInstance = new TPacketPutFile().MakeReadOnly();
    private static readonly string[] _tPacketPutFileFieldNames = new string[] { "BlockCount", "BlockIndex", "ExtDevJSON", "FileType", "XwjUpgrade" };
    private static readonly uint[] _tPacketPutFileFieldTags = new uint[] { 16, 24, 42, 8, 34 };
    
    static TPacketPutFile() {
      object.ReferenceEquals(global::BTSPLUS.PutFile.Descriptor, null);
    }
    
    public const int FileTypeFieldNumber = 1;
    private bool hasFileType;
    private uint fileType_;
    public const int BlockCountFieldNumber = 2;
    private bool hasBlockCount;
    private uint blockCount_;
    public const int BlockIndexFieldNumber = 3;
    private bool hasBlockIndex;
    private uint blockIndex_;
    public const int XwjUpgradeFieldNumber = 4;
    private bool hasXwjUpgrade;
    private global::BTSPLUS.TProtoXwjUpgradeInfo xwjUpgrade_;
    public const int ExtDevJSONFieldNumber = 5;
    private bool hasExtDevJSON;
    private global::BTSPLUS.TProtoExtDevJSONInfo extDevJSON_;
    private int memoizedSerializedSize = -1;

    private TPacketPutFile() { }
    
    public static TPacketPutFile DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TPacketPutFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TPacketPutFile ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TPacketPutFile__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TPacketPutFile, TPacketPutFile.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TPacketPutFile__FieldAccessorTable; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      public enum TYPE_FILE {
        TYPE_EXECUTE = 0,
        TYPE_EXECUTE_CHL = 1,
        TYPE_PLC = 4,
      }
    }
    #endregion
    
    public bool HasFileType {
      get { return hasFileType; }
    }
    [global::System.CLSCompliant(false)]
    public uint FileType {
      get { return fileType_; }
    }
    
    public bool HasBlockCount {
      get { return hasBlockCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint BlockCount {
      get { return blockCount_; }
    }
    
    public bool HasBlockIndex {
      get { return hasBlockIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint BlockIndex {
      get { return blockIndex_; }
    }
    
    public bool HasXwjUpgrade {
      get { return hasXwjUpgrade; }
    }
    public global::BTSPLUS.TProtoXwjUpgradeInfo XwjUpgrade {
      get { return xwjUpgrade_ ?? global::BTSPLUS.TProtoXwjUpgradeInfo.DefaultInstance; }
    }
    
    public bool HasExtDevJSON {
      get { return hasExtDevJSON; }
    }
    public global::BTSPLUS.TProtoExtDevJSONInfo ExtDevJSON {
      get { return extDevJSON_ ?? global::BTSPLUS.TProtoExtDevJSONInfo.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketPutFileFieldNames;
      if (hasFileType) {
        output.WriteUInt32(1, field_names[3], FileType);
      }
      if (hasBlockCount) {
        output.WriteUInt32(2, field_names[0], BlockCount);
      }
      if (hasBlockIndex) {
        output.WriteUInt32(3, field_names[1], BlockIndex);
      }
      if (hasXwjUpgrade) {
        output.WriteMessage(4, field_names[4], XwjUpgrade);
      }
      if (hasExtDevJSON) {
        output.WriteMessage(5, field_names[2], ExtDevJSON);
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
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FileType);
      }
      if (hasBlockCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, BlockCount);
      }
      if (hasBlockIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, BlockIndex);
      }
      if (hasXwjUpgrade) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, XwjUpgrade);
      }
      if (hasExtDevJSON) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, ExtDevJSON);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TPacketPutFile ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketPutFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TPacketPutFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketPutFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TPacketPutFile MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketPutFile prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TPacketPutFile, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TPacketPutFile result;
      public Builder() {
        result = TPacketPutFile.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketPutFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TPacketPutFile PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketPutFile original = result;
          result = new TPacketPutFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TPacketPutFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TPacketPutFile.DefaultInstance;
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
        get { return global::BTSPLUS.TPacketPutFile.Descriptor; }
      }
      
      public override TPacketPutFile DefaultInstanceForType {
        get { return global::BTSPLUS.TPacketPutFile.DefaultInstance; }
      }
      
      public override TPacketPutFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketPutFile) {
          return MergeFrom((TPacketPutFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TPacketPutFile other) {
        if (other == global::BTSPLUS.TPacketPutFile.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        if (other.HasBlockCount) {
          BlockCount = other.BlockCount;
        }
        if (other.HasBlockIndex) {
          BlockIndex = other.BlockIndex;
        }
        if (other.HasXwjUpgrade) {
          MergeXwjUpgrade(other.XwjUpgrade);
        }
        if (other.HasExtDevJSON) {
          MergeExtDevJSON(other.ExtDevJSON);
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
            int field_ordinal = global::System.Array.BinarySearch(_tPacketPutFileFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketPutFileFieldTags[field_ordinal];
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
              result.hasFileType = input.ReadUInt32(ref result.fileType_);
              break;
            }
            case 16: {
              result.hasBlockCount = input.ReadUInt32(ref result.blockCount_);
              break;
            }
            case 24: {
              result.hasBlockIndex = input.ReadUInt32(ref result.blockIndex_);
              break;
            }
            case 34: {
              global::BTSPLUS.TProtoXwjUpgradeInfo.Builder subBuilder = global::BTSPLUS.TProtoXwjUpgradeInfo.CreateBuilder();
              if (result.hasXwjUpgrade) {
                subBuilder.MergeFrom(XwjUpgrade);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              XwjUpgrade = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::BTSPLUS.TProtoExtDevJSONInfo.Builder subBuilder = global::BTSPLUS.TProtoExtDevJSONInfo.CreateBuilder();
              if (result.hasExtDevJSON) {
                subBuilder.MergeFrom(ExtDevJSON);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevJSON = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasFileType {
        get { return result.hasFileType; }
      }
      [global::System.CLSCompliant(false)]
      public uint FileType {
        get { return result.FileType; }
        set { SetFileType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFileType(uint value) {
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }
      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        result.fileType_ = 0;
        return this;
      }
      
      public bool HasBlockCount {
        get { return result.hasBlockCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint BlockCount {
        get { return result.BlockCount; }
        set { SetBlockCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBlockCount(uint value) {
        PrepareBuilder();
        result.hasBlockCount = true;
        result.blockCount_ = value;
        return this;
      }
      public Builder ClearBlockCount() {
        PrepareBuilder();
        result.hasBlockCount = false;
        result.blockCount_ = 0;
        return this;
      }
      
      public bool HasBlockIndex {
        get { return result.hasBlockIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint BlockIndex {
        get { return result.BlockIndex; }
        set { SetBlockIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBlockIndex(uint value) {
        PrepareBuilder();
        result.hasBlockIndex = true;
        result.blockIndex_ = value;
        return this;
      }
      public Builder ClearBlockIndex() {
        PrepareBuilder();
        result.hasBlockIndex = false;
        result.blockIndex_ = 0;
        return this;
      }
      
      public bool HasXwjUpgrade {
        get { return result.hasXwjUpgrade; }
      }
      public global::BTSPLUS.TProtoXwjUpgradeInfo XwjUpgrade {
        get { return result.XwjUpgrade; }
        set { SetXwjUpgrade(value); }
      }
      public Builder SetXwjUpgrade(global::BTSPLUS.TProtoXwjUpgradeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasXwjUpgrade = true;
        result.xwjUpgrade_ = value;
        return this;
      }
      public Builder SetXwjUpgrade(global::BTSPLUS.TProtoXwjUpgradeInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasXwjUpgrade = true;
        result.xwjUpgrade_ = builderForValue.Build();
        return this;
      }
      public Builder MergeXwjUpgrade(global::BTSPLUS.TProtoXwjUpgradeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasXwjUpgrade &&
            result.xwjUpgrade_ != global::BTSPLUS.TProtoXwjUpgradeInfo.DefaultInstance) {
            result.xwjUpgrade_ = global::BTSPLUS.TProtoXwjUpgradeInfo.CreateBuilder(result.xwjUpgrade_).MergeFrom(value).BuildPartial();
        } else {
          result.xwjUpgrade_ = value;
        }
        result.hasXwjUpgrade = true;
        return this;
      }
      public Builder ClearXwjUpgrade() {
        PrepareBuilder();
        result.hasXwjUpgrade = false;
        result.xwjUpgrade_ = null;
        return this;
      }
      
      public bool HasExtDevJSON {
        get { return result.hasExtDevJSON; }
      }
      public global::BTSPLUS.TProtoExtDevJSONInfo ExtDevJSON {
        get { return result.ExtDevJSON; }
        set { SetExtDevJSON(value); }
      }
      public Builder SetExtDevJSON(global::BTSPLUS.TProtoExtDevJSONInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevJSON = true;
        result.extDevJSON_ = value;
        return this;
      }
      public Builder SetExtDevJSON(global::BTSPLUS.TProtoExtDevJSONInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevJSON = true;
        result.extDevJSON_ = builderForValue.Build();
        return this;
      }
      public Builder MergeExtDevJSON(global::BTSPLUS.TProtoExtDevJSONInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevJSON &&
            result.extDevJSON_ != global::BTSPLUS.TProtoExtDevJSONInfo.DefaultInstance) {
            result.extDevJSON_ = global::BTSPLUS.TProtoExtDevJSONInfo.CreateBuilder(result.extDevJSON_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevJSON_ = value;
        }
        result.hasExtDevJSON = true;
        return this;
      }
      public Builder ClearExtDevJSON() {
        PrepareBuilder();
        result.hasExtDevJSON = false;
        result.extDevJSON_ = null;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
