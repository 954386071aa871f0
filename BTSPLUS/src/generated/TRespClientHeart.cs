// Generated from Server.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TRespClientHeart : pb::GeneratedMessage<TRespClientHeart, TRespClientHeart.Builder>, ProtoInterface {
    private static readonly TRespClientHeart defaultInstance = new TRespClientHeart().MakeReadOnly();
    private static readonly string[] _tRespClientHeartFieldNames = new string[] { "DbRoot", "DbRootFreeDisk", "DbRootTotalDisk", "DiskStatus", "MemoryStatus", "MysqlStatus", "NdcRoot", "NdcRootFreeDisk", "NdcRootTotalDisk", "ThreadStatus" };
    private static readonly uint[] _tRespClientHeartFieldTags = new uint[] { 42, 48, 56, 8, 16, 32, 66, 72, 80, 24 };
    
    static TRespClientHeart() {
      object.ReferenceEquals(global::BTSPLUS.Server.Descriptor, null);
    }
    
    public const int DiskStatusFieldNumber = 1;
    private bool hasDiskStatus;
    private int diskStatus_;
    public const int MemoryStatusFieldNumber = 2;
    private bool hasMemoryStatus;
    private int memoryStatus_;
    public const int ThreadStatusFieldNumber = 3;
    private bool hasThreadStatus;
    private int threadStatus_;
    public const int MysqlStatusFieldNumber = 4;
    private bool hasMysqlStatus;
    private int mysqlStatus_;
    public const int DbRootFieldNumber = 5;
    private bool hasDbRoot;
    private string dbRoot_ = "";
    public const int DbRootFreeDiskFieldNumber = 6;
    private bool hasDbRootFreeDisk;
    private int dbRootFreeDisk_;
    public const int DbRootTotalDiskFieldNumber = 7;
    private bool hasDbRootTotalDisk;
    private int dbRootTotalDisk_;
    public const int NdcRootFieldNumber = 8;
    private bool hasNdcRoot;
    private string ndcRoot_ = "";
    public const int NdcRootFreeDiskFieldNumber = 9;
    private bool hasNdcRootFreeDisk;
    private int ndcRootFreeDisk_;
    public const int NdcRootTotalDiskFieldNumber = 10;
    private bool hasNdcRootTotalDisk;
    private int ndcRootTotalDisk_;
    private int memoizedSerializedSize = -1;

    private TRespClientHeart() { }
    
    public static TRespClientHeart DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TRespClientHeart DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TRespClientHeart ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Server.internal__static_BTSPLUS_TRespClientHeart__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TRespClientHeart, TRespClientHeart.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Server.internal__static_BTSPLUS_TRespClientHeart__FieldAccessorTable; }
    }
    
    public bool HasDiskStatus {
      get { return hasDiskStatus; }
    }
    public int DiskStatus {
      get { return diskStatus_; }
    }
    
    public bool HasMemoryStatus {
      get { return hasMemoryStatus; }
    }
    public int MemoryStatus {
      get { return memoryStatus_; }
    }
    
    public bool HasThreadStatus {
      get { return hasThreadStatus; }
    }
    public int ThreadStatus {
      get { return threadStatus_; }
    }
    
    public bool HasMysqlStatus {
      get { return hasMysqlStatus; }
    }
    public int MysqlStatus {
      get { return mysqlStatus_; }
    }
    
    public bool HasDbRoot {
      get { return hasDbRoot; }
    }
    public string DbRoot {
      get { return dbRoot_; }
    }
    
    public bool HasDbRootFreeDisk {
      get { return hasDbRootFreeDisk; }
    }
    public int DbRootFreeDisk {
      get { return dbRootFreeDisk_; }
    }
    
    public bool HasDbRootTotalDisk {
      get { return hasDbRootTotalDisk; }
    }
    public int DbRootTotalDisk {
      get { return dbRootTotalDisk_; }
    }
    
    public bool HasNdcRoot {
      get { return hasNdcRoot; }
    }
    public string NdcRoot {
      get { return ndcRoot_; }
    }
    
    public bool HasNdcRootFreeDisk {
      get { return hasNdcRootFreeDisk; }
    }
    public int NdcRootFreeDisk {
      get { return ndcRootFreeDisk_; }
    }
    
    public bool HasNdcRootTotalDisk {
      get { return hasNdcRootTotalDisk; }
    }
    public int NdcRootTotalDisk {
      get { return ndcRootTotalDisk_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespClientHeartFieldNames;
      if (hasDiskStatus) {
        output.WriteInt32(1, field_names[3], DiskStatus);
      }
      if (hasMemoryStatus) {
        output.WriteInt32(2, field_names[4], MemoryStatus);
      }
      if (hasThreadStatus) {
        output.WriteInt32(3, field_names[9], ThreadStatus);
      }
      if (hasMysqlStatus) {
        output.WriteInt32(4, field_names[5], MysqlStatus);
      }
      if (hasDbRoot) {
        output.WriteString(5, field_names[0], DbRoot);
      }
      if (hasDbRootFreeDisk) {
        output.WriteInt32(6, field_names[1], DbRootFreeDisk);
      }
      if (hasDbRootTotalDisk) {
        output.WriteInt32(7, field_names[2], DbRootTotalDisk);
      }
      if (hasNdcRoot) {
        output.WriteString(8, field_names[6], NdcRoot);
      }
      if (hasNdcRootFreeDisk) {
        output.WriteInt32(9, field_names[7], NdcRootFreeDisk);
      }
      if (hasNdcRootTotalDisk) {
        output.WriteInt32(10, field_names[8], NdcRootTotalDisk);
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
      if (hasDiskStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DiskStatus);
      }
      if (hasMemoryStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, MemoryStatus);
      }
      if (hasThreadStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, ThreadStatus);
      }
      if (hasMysqlStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, MysqlStatus);
      }
      if (hasDbRoot) {
        size += pb::CodedOutputStream.ComputeStringSize(5, DbRoot);
      }
      if (hasDbRootFreeDisk) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, DbRootFreeDisk);
      }
      if (hasDbRootTotalDisk) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, DbRootTotalDisk);
      }
      if (hasNdcRoot) {
        size += pb::CodedOutputStream.ComputeStringSize(8, NdcRoot);
      }
      if (hasNdcRootFreeDisk) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, NdcRootFreeDisk);
      }
      if (hasNdcRootTotalDisk) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, NdcRootTotalDisk);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TRespClientHeart ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TRespClientHeart ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TRespClientHeart ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TRespClientHeart ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TRespClientHeart MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespClientHeart prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TRespClientHeart, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TRespClientHeart result;
      public Builder() {
        result = TRespClientHeart.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespClientHeart cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TRespClientHeart PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespClientHeart original = result;
          result = new TRespClientHeart();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TRespClientHeart MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TRespClientHeart.DefaultInstance;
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
        get { return global::BTSPLUS.TRespClientHeart.Descriptor; }
      }
      
      public override TRespClientHeart DefaultInstanceForType {
        get { return global::BTSPLUS.TRespClientHeart.DefaultInstance; }
      }
      
      public override TRespClientHeart BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespClientHeart) {
          return MergeFrom((TRespClientHeart) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TRespClientHeart other) {
        if (other == global::BTSPLUS.TRespClientHeart.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDiskStatus) {
          DiskStatus = other.DiskStatus;
        }
        if (other.HasMemoryStatus) {
          MemoryStatus = other.MemoryStatus;
        }
        if (other.HasThreadStatus) {
          ThreadStatus = other.ThreadStatus;
        }
        if (other.HasMysqlStatus) {
          MysqlStatus = other.MysqlStatus;
        }
        if (other.HasDbRoot) {
          DbRoot = other.DbRoot;
        }
        if (other.HasDbRootFreeDisk) {
          DbRootFreeDisk = other.DbRootFreeDisk;
        }
        if (other.HasDbRootTotalDisk) {
          DbRootTotalDisk = other.DbRootTotalDisk;
        }
        if (other.HasNdcRoot) {
          NdcRoot = other.NdcRoot;
        }
        if (other.HasNdcRootFreeDisk) {
          NdcRootFreeDisk = other.NdcRootFreeDisk;
        }
        if (other.HasNdcRootTotalDisk) {
          NdcRootTotalDisk = other.NdcRootTotalDisk;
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
            int field_ordinal = global::System.Array.BinarySearch(_tRespClientHeartFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespClientHeartFieldTags[field_ordinal];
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
              result.hasDiskStatus = input.ReadInt32(ref result.diskStatus_);
              break;
            }
            case 16: {
              result.hasMemoryStatus = input.ReadInt32(ref result.memoryStatus_);
              break;
            }
            case 24: {
              result.hasThreadStatus = input.ReadInt32(ref result.threadStatus_);
              break;
            }
            case 32: {
              result.hasMysqlStatus = input.ReadInt32(ref result.mysqlStatus_);
              break;
            }
            case 42: {
              result.hasDbRoot = input.ReadString(ref result.dbRoot_);
              break;
            }
            case 48: {
              result.hasDbRootFreeDisk = input.ReadInt32(ref result.dbRootFreeDisk_);
              break;
            }
            case 56: {
              result.hasDbRootTotalDisk = input.ReadInt32(ref result.dbRootTotalDisk_);
              break;
            }
            case 66: {
              result.hasNdcRoot = input.ReadString(ref result.ndcRoot_);
              break;
            }
            case 72: {
              result.hasNdcRootFreeDisk = input.ReadInt32(ref result.ndcRootFreeDisk_);
              break;
            }
            case 80: {
              result.hasNdcRootTotalDisk = input.ReadInt32(ref result.ndcRootTotalDisk_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasDiskStatus {
        get { return result.hasDiskStatus; }
      }
      public int DiskStatus {
        get { return result.DiskStatus; }
        set { SetDiskStatus(value); }
      }
      public Builder SetDiskStatus(int value) {
        PrepareBuilder();
        result.hasDiskStatus = true;
        result.diskStatus_ = value;
        return this;
      }
      public Builder ClearDiskStatus() {
        PrepareBuilder();
        result.hasDiskStatus = false;
        result.diskStatus_ = 0;
        return this;
      }
      
      public bool HasMemoryStatus {
        get { return result.hasMemoryStatus; }
      }
      public int MemoryStatus {
        get { return result.MemoryStatus; }
        set { SetMemoryStatus(value); }
      }
      public Builder SetMemoryStatus(int value) {
        PrepareBuilder();
        result.hasMemoryStatus = true;
        result.memoryStatus_ = value;
        return this;
      }
      public Builder ClearMemoryStatus() {
        PrepareBuilder();
        result.hasMemoryStatus = false;
        result.memoryStatus_ = 0;
        return this;
      }
      
      public bool HasThreadStatus {
        get { return result.hasThreadStatus; }
      }
      public int ThreadStatus {
        get { return result.ThreadStatus; }
        set { SetThreadStatus(value); }
      }
      public Builder SetThreadStatus(int value) {
        PrepareBuilder();
        result.hasThreadStatus = true;
        result.threadStatus_ = value;
        return this;
      }
      public Builder ClearThreadStatus() {
        PrepareBuilder();
        result.hasThreadStatus = false;
        result.threadStatus_ = 0;
        return this;
      }
      
      public bool HasMysqlStatus {
        get { return result.hasMysqlStatus; }
      }
      public int MysqlStatus {
        get { return result.MysqlStatus; }
        set { SetMysqlStatus(value); }
      }
      public Builder SetMysqlStatus(int value) {
        PrepareBuilder();
        result.hasMysqlStatus = true;
        result.mysqlStatus_ = value;
        return this;
      }
      public Builder ClearMysqlStatus() {
        PrepareBuilder();
        result.hasMysqlStatus = false;
        result.mysqlStatus_ = 0;
        return this;
      }
      
      public bool HasDbRoot {
        get { return result.hasDbRoot; }
      }
      public string DbRoot {
        get { return result.DbRoot; }
        set { SetDbRoot(value); }
      }
      public Builder SetDbRoot(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDbRoot = true;
        result.dbRoot_ = value;
        return this;
      }
      public Builder ClearDbRoot() {
        PrepareBuilder();
        result.hasDbRoot = false;
        result.dbRoot_ = "";
        return this;
      }
      
      public bool HasDbRootFreeDisk {
        get { return result.hasDbRootFreeDisk; }
      }
      public int DbRootFreeDisk {
        get { return result.DbRootFreeDisk; }
        set { SetDbRootFreeDisk(value); }
      }
      public Builder SetDbRootFreeDisk(int value) {
        PrepareBuilder();
        result.hasDbRootFreeDisk = true;
        result.dbRootFreeDisk_ = value;
        return this;
      }
      public Builder ClearDbRootFreeDisk() {
        PrepareBuilder();
        result.hasDbRootFreeDisk = false;
        result.dbRootFreeDisk_ = 0;
        return this;
      }
      
      public bool HasDbRootTotalDisk {
        get { return result.hasDbRootTotalDisk; }
      }
      public int DbRootTotalDisk {
        get { return result.DbRootTotalDisk; }
        set { SetDbRootTotalDisk(value); }
      }
      public Builder SetDbRootTotalDisk(int value) {
        PrepareBuilder();
        result.hasDbRootTotalDisk = true;
        result.dbRootTotalDisk_ = value;
        return this;
      }
      public Builder ClearDbRootTotalDisk() {
        PrepareBuilder();
        result.hasDbRootTotalDisk = false;
        result.dbRootTotalDisk_ = 0;
        return this;
      }
      
      public bool HasNdcRoot {
        get { return result.hasNdcRoot; }
      }
      public string NdcRoot {
        get { return result.NdcRoot; }
        set { SetNdcRoot(value); }
      }
      public Builder SetNdcRoot(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNdcRoot = true;
        result.ndcRoot_ = value;
        return this;
      }
      public Builder ClearNdcRoot() {
        PrepareBuilder();
        result.hasNdcRoot = false;
        result.ndcRoot_ = "";
        return this;
      }
      
      public bool HasNdcRootFreeDisk {
        get { return result.hasNdcRootFreeDisk; }
      }
      public int NdcRootFreeDisk {
        get { return result.NdcRootFreeDisk; }
        set { SetNdcRootFreeDisk(value); }
      }
      public Builder SetNdcRootFreeDisk(int value) {
        PrepareBuilder();
        result.hasNdcRootFreeDisk = true;
        result.ndcRootFreeDisk_ = value;
        return this;
      }
      public Builder ClearNdcRootFreeDisk() {
        PrepareBuilder();
        result.hasNdcRootFreeDisk = false;
        result.ndcRootFreeDisk_ = 0;
        return this;
      }
      
      public bool HasNdcRootTotalDisk {
        get { return result.hasNdcRootTotalDisk; }
      }
      public int NdcRootTotalDisk {
        get { return result.NdcRootTotalDisk; }
        set { SetNdcRootTotalDisk(value); }
      }
      public Builder SetNdcRootTotalDisk(int value) {
        PrepareBuilder();
        result.hasNdcRootTotalDisk = true;
        result.ndcRootTotalDisk_ = value;
        return this;
      }
      public Builder ClearNdcRootTotalDisk() {
        PrepareBuilder();
        result.hasNdcRootTotalDisk = false;
        result.ndcRootTotalDisk_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
