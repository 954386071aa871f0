// Generated from PutFile.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoXwjUpgradeInfo : pb::GeneratedMessage<TProtoXwjUpgradeInfo, TProtoXwjUpgradeInfo.Builder>, ProtoInterface {
    private static readonly TProtoXwjUpgradeInfo defaultInstance = new TProtoXwjUpgradeInfo().MakeReadOnly();
    private static readonly string[] _tProtoXwjUpgradeInfoFieldNames = new string[] { "Buf", "Crc32", "TotalSize", "XwjID" };
    private static readonly uint[] _tProtoXwjUpgradeInfoFieldTags = new uint[] { 10, 24, 32, 16 };
    
    static TProtoXwjUpgradeInfo() {
      object.ReferenceEquals(global::BTSPLUS.PutFile.Descriptor, null);
    }
    
    public const int BufFieldNumber = 1;
    private bool hasBuf;
    private pb::ByteString buf_ = pb::ByteString.Empty;
    public const int XwjIDFieldNumber = 2;
    private pbc::PopsicleList<uint> xwjID_ = new pbc::PopsicleList<uint>();
    public const int Crc32FieldNumber = 3;
    private bool hasCrc32;
    private uint crc32_;
    public const int TotalSizeFieldNumber = 4;
    private bool hasTotalSize;
    private uint totalSize_;
    private int memoizedSerializedSize = -1;

    private TProtoXwjUpgradeInfo() { }
    
    public static TProtoXwjUpgradeInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoXwjUpgradeInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoXwjUpgradeInfo ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TProtoXwjUpgradeInfo__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoXwjUpgradeInfo, TProtoXwjUpgradeInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TProtoXwjUpgradeInfo__FieldAccessorTable; }
    }
    
    public bool HasBuf {
      get { return hasBuf; }
    }
    public pb::ByteString Buf {
      get { return buf_; }
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> XwjIDList {
      get { return pbc::Lists.AsReadOnly(xwjID_); }
    }
    public int XwjIDCount {
      get { return xwjID_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetXwjID(int index) {
      return xwjID_[index];
    }
    
    public bool HasCrc32 {
      get { return hasCrc32; }
    }
    [global::System.CLSCompliant(false)]
    public uint Crc32 {
      get { return crc32_; }
    }
    
    public bool HasTotalSize {
      get { return hasTotalSize; }
    }
    [global::System.CLSCompliant(false)]
    public uint TotalSize {
      get { return totalSize_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoXwjUpgradeInfoFieldNames;
      if (hasBuf) {
        output.WriteBytes(1, field_names[0], Buf);
      }
      if (xwjID_.Count > 0) {
        output.WriteUInt32Array(2, field_names[3], xwjID_);
      }
      if (hasCrc32) {
        output.WriteUInt32(3, field_names[1], Crc32);
      }
      if (hasTotalSize) {
        output.WriteUInt32(4, field_names[2], TotalSize);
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
      if (hasBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Buf);
      }
      {
        int dataSize = 0;
        foreach (uint element in XwjIDList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * xwjID_.Count;
      }
      if (hasCrc32) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Crc32);
      }
      if (hasTotalSize) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, TotalSize);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoXwjUpgradeInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoXwjUpgradeInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjUpgradeInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoXwjUpgradeInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjUpgradeInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoXwjUpgradeInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjUpgradeInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoXwjUpgradeInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjUpgradeInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoXwjUpgradeInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoXwjUpgradeInfo MakeReadOnly() {
      xwjID_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoXwjUpgradeInfo prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoXwjUpgradeInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoXwjUpgradeInfo result;
      public Builder() {
        result = TProtoXwjUpgradeInfo.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoXwjUpgradeInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoXwjUpgradeInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoXwjUpgradeInfo original = result;
          result = new TProtoXwjUpgradeInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoXwjUpgradeInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoXwjUpgradeInfo.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoXwjUpgradeInfo.Descriptor; }
      }
      
      public override TProtoXwjUpgradeInfo DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoXwjUpgradeInfo.DefaultInstance; }
      }
      
      public override TProtoXwjUpgradeInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoXwjUpgradeInfo) {
          return MergeFrom((TProtoXwjUpgradeInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoXwjUpgradeInfo other) {
        if (other == global::BTSPLUS.TProtoXwjUpgradeInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBuf) {
          Buf = other.Buf;
        }
        if (other.xwjID_.Count != 0) {
          result.xwjID_.Add(other.xwjID_);
        }
        if (other.HasCrc32) {
          Crc32 = other.Crc32;
        }
        if (other.HasTotalSize) {
          TotalSize = other.TotalSize;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoXwjUpgradeInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoXwjUpgradeInfoFieldTags[field_ordinal];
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
              result.hasBuf = input.ReadBytes(ref result.buf_);
              break;
            }
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.xwjID_);
              break;
            }
            case 24: {
              result.hasCrc32 = input.ReadUInt32(ref result.crc32_);
              break;
            }
            case 32: {
              result.hasTotalSize = input.ReadUInt32(ref result.totalSize_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasBuf {
        get { return result.hasBuf; }
      }
      public pb::ByteString Buf {
        get { return result.Buf; }
        set { SetBuf(value); }
      }
      public Builder SetBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBuf = true;
        result.buf_ = value;
        return this;
      }
      public Builder ClearBuf() {
        PrepareBuilder();
        result.hasBuf = false;
        result.buf_ = pb::ByteString.Empty;
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> XwjIDList {
        get { return PrepareBuilder().xwjID_; }
      }
      public int XwjIDCount {
        get { return result.XwjIDCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetXwjID(int index) {
        return result.GetXwjID(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetXwjID(int index, uint value) {
        PrepareBuilder();
        result.xwjID_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddXwjID(uint value) {
        PrepareBuilder();
        result.xwjID_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeXwjID(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.xwjID_.Add(values);
        return this;
      }
      public Builder ClearXwjID() {
        PrepareBuilder();
        result.xwjID_.Clear();
        return this;
      }
      
      public bool HasCrc32 {
        get { return result.hasCrc32; }
      }
      [global::System.CLSCompliant(false)]
      public uint Crc32 {
        get { return result.Crc32; }
        set { SetCrc32(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCrc32(uint value) {
        PrepareBuilder();
        result.hasCrc32 = true;
        result.crc32_ = value;
        return this;
      }
      public Builder ClearCrc32() {
        PrepareBuilder();
        result.hasCrc32 = false;
        result.crc32_ = 0;
        return this;
      }
      
      public bool HasTotalSize {
        get { return result.hasTotalSize; }
      }
      [global::System.CLSCompliant(false)]
      public uint TotalSize {
        get { return result.TotalSize; }
        set { SetTotalSize(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTotalSize(uint value) {
        PrepareBuilder();
        result.hasTotalSize = true;
        result.totalSize_ = value;
        return this;
      }
      public Builder ClearTotalSize() {
        PrepareBuilder();
        result.hasTotalSize = false;
        result.totalSize_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
