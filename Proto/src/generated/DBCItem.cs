// Generated from SendDBC.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DBCItem : pb::GeneratedMessage<DBCItem, DBCItem.Builder> {
    private static readonly DBCItem defaultInstance = new DBCItem().MakeReadOnly();
    private static readonly string[] _dBCItemFieldNames = new string[] { "CtrlJump", "Data", "DbcIndex", "FrameType", "ID", "Interval", "SendCount" };
    private static readonly uint[] _dBCItemFieldTags = new uint[] { 56, 34, 8, 24, 16, 40, 48 };
    
    static DBCItem() {
      object.ReferenceEquals(global::BTSCS.SendDBC.Descriptor, null);
    }
    
    public const int DbcIndexFieldNumber = 1;
    private bool hasDbcIndex;
    private uint dbcIndex_;
    public const int IDFieldNumber = 2;
    private bool hasID;
    private uint iD_;
    public const int FrameTypeFieldNumber = 3;
    private bool hasFrameType;
    private uint frameType_;
    public const int DataFieldNumber = 4;
    private bool hasData;
    private pb::ByteString data_ = pb::ByteString.Empty;
    public const int IntervalFieldNumber = 5;
    private bool hasInterval;
    private uint interval_;
    public const int SendCountFieldNumber = 6;
    private bool hasSendCount;
    private uint sendCount_;
    public const int CtrlJumpFieldNumber = 7;
    private bool hasCtrlJump;
    private uint ctrlJump_;
    private int memoizedSerializedSize = -1;

    private DBCItem() { }
    
    public static DBCItem DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DBCItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override DBCItem ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.SendDBC.internal__static_BTSCS_DBCItem__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<DBCItem, DBCItem.Builder> InternalFieldAccessors {
      get { return global::BTSCS.SendDBC.internal__static_BTSCS_DBCItem__FieldAccessorTable; }
    }
    
    public bool HasDbcIndex {
      get { return hasDbcIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint DbcIndex {
      get { return dbcIndex_; }
    }
    
    public bool HasID {
      get { return hasID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ID {
      get { return iD_; }
    }
    
    public bool HasFrameType {
      get { return hasFrameType; }
    }
    [global::System.CLSCompliant(false)]
    public uint FrameType {
      get { return frameType_; }
    }
    
    public bool HasData {
      get { return hasData; }
    }
    public pb::ByteString Data {
      get { return data_; }
    }
    
    public bool HasInterval {
      get { return hasInterval; }
    }
    [global::System.CLSCompliant(false)]
    public uint Interval {
      get { return interval_; }
    }
    
    public bool HasSendCount {
      get { return hasSendCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint SendCount {
      get { return sendCount_; }
    }
    
    public bool HasCtrlJump {
      get { return hasCtrlJump; }
    }
    [global::System.CLSCompliant(false)]
    public uint CtrlJump {
      get { return ctrlJump_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _dBCItemFieldNames;
      if (hasDbcIndex) {
        output.WriteUInt32(1, field_names[2], DbcIndex);
      }
      if (hasID) {
        output.WriteUInt32(2, field_names[4], ID);
      }
      if (hasFrameType) {
        output.WriteUInt32(3, field_names[3], FrameType);
      }
      if (hasData) {
        output.WriteBytes(4, field_names[1], Data);
      }
      if (hasInterval) {
        output.WriteUInt32(5, field_names[5], Interval);
      }
      if (hasSendCount) {
        output.WriteUInt32(6, field_names[6], SendCount);
      }
      if (hasCtrlJump) {
        output.WriteUInt32(7, field_names[0], CtrlJump);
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
      if (hasDbcIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DbcIndex);
      }
      if (hasID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ID);
      }
      if (hasFrameType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, FrameType);
      }
      if (hasData) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, Data);
      }
      if (hasInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Interval);
      }
      if (hasSendCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, SendCount);
      }
      if (hasCtrlJump) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, CtrlJump);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static DBCItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DBCItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DBCItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DBCItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DBCItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DBCItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DBCItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static DBCItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DBCItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DBCItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private DBCItem MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DBCItem prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<DBCItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private DBCItem result;
      public Builder() {
        result = DBCItem.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DBCItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private DBCItem PrepareBuilder() {
        if (resultIsReadOnly) {
          DBCItem original = result;
          result = new DBCItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override DBCItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = DBCItem.DefaultInstance;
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
        get { return global::BTSCS.DBCItem.Descriptor; }
      }
      
      public override DBCItem DefaultInstanceForType {
        get { return global::BTSCS.DBCItem.DefaultInstance; }
      }
      
      public override DBCItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DBCItem) {
          return MergeFrom((DBCItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(DBCItem other) {
        if (other == global::BTSCS.DBCItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDbcIndex) {
          DbcIndex = other.DbcIndex;
        }
        if (other.HasID) {
          ID = other.ID;
        }
        if (other.HasFrameType) {
          FrameType = other.FrameType;
        }
        if (other.HasData) {
          Data = other.Data;
        }
        if (other.HasInterval) {
          Interval = other.Interval;
        }
        if (other.HasSendCount) {
          SendCount = other.SendCount;
        }
        if (other.HasCtrlJump) {
          CtrlJump = other.CtrlJump;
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
            int field_ordinal = global::System.Array.BinarySearch(_dBCItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dBCItemFieldTags[field_ordinal];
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
              result.hasDbcIndex = input.ReadUInt32(ref result.dbcIndex_);
              break;
            }
            case 16: {
              result.hasID = input.ReadUInt32(ref result.iD_);
              break;
            }
            case 24: {
              result.hasFrameType = input.ReadUInt32(ref result.frameType_);
              break;
            }
            case 34: {
              result.hasData = input.ReadBytes(ref result.data_);
              break;
            }
            case 40: {
              result.hasInterval = input.ReadUInt32(ref result.interval_);
              break;
            }
            case 48: {
              result.hasSendCount = input.ReadUInt32(ref result.sendCount_);
              break;
            }
            case 56: {
              result.hasCtrlJump = input.ReadUInt32(ref result.ctrlJump_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasDbcIndex {
        get { return result.hasDbcIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint DbcIndex {
        get { return result.DbcIndex; }
        set { SetDbcIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDbcIndex(uint value) {
        PrepareBuilder();
        result.hasDbcIndex = true;
        result.dbcIndex_ = value;
        return this;
      }
      public Builder ClearDbcIndex() {
        PrepareBuilder();
        result.hasDbcIndex = false;
        result.dbcIndex_ = 0;
        return this;
      }
      
      public bool HasID {
        get { return result.hasID; }
      }
      [global::System.CLSCompliant(false)]
      public uint ID {
        get { return result.ID; }
        set { SetID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetID(uint value) {
        PrepareBuilder();
        result.hasID = true;
        result.iD_ = value;
        return this;
      }
      public Builder ClearID() {
        PrepareBuilder();
        result.hasID = false;
        result.iD_ = 0;
        return this;
      }
      
      public bool HasFrameType {
        get { return result.hasFrameType; }
      }
      [global::System.CLSCompliant(false)]
      public uint FrameType {
        get { return result.FrameType; }
        set { SetFrameType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFrameType(uint value) {
        PrepareBuilder();
        result.hasFrameType = true;
        result.frameType_ = value;
        return this;
      }
      public Builder ClearFrameType() {
        PrepareBuilder();
        result.hasFrameType = false;
        result.frameType_ = 0;
        return this;
      }
      
      public bool HasData {
        get { return result.hasData; }
      }
      public pb::ByteString Data {
        get { return result.Data; }
        set { SetData(value); }
      }
      public Builder SetData(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasData = true;
        result.data_ = value;
        return this;
      }
      public Builder ClearData() {
        PrepareBuilder();
        result.hasData = false;
        result.data_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasInterval {
        get { return result.hasInterval; }
      }
      [global::System.CLSCompliant(false)]
      public uint Interval {
        get { return result.Interval; }
        set { SetInterval(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetInterval(uint value) {
        PrepareBuilder();
        result.hasInterval = true;
        result.interval_ = value;
        return this;
      }
      public Builder ClearInterval() {
        PrepareBuilder();
        result.hasInterval = false;
        result.interval_ = 0;
        return this;
      }
      
      public bool HasSendCount {
        get { return result.hasSendCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint SendCount {
        get { return result.SendCount; }
        set { SetSendCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSendCount(uint value) {
        PrepareBuilder();
        result.hasSendCount = true;
        result.sendCount_ = value;
        return this;
      }
      public Builder ClearSendCount() {
        PrepareBuilder();
        result.hasSendCount = false;
        result.sendCount_ = 0;
        return this;
      }
      
      public bool HasCtrlJump {
        get { return result.hasCtrlJump; }
      }
      [global::System.CLSCompliant(false)]
      public uint CtrlJump {
        get { return result.CtrlJump; }
        set { SetCtrlJump(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCtrlJump(uint value) {
        PrepareBuilder();
        result.hasCtrlJump = true;
        result.ctrlJump_ = value;
        return this;
      }
      public Builder ClearCtrlJump() {
        PrepareBuilder();
        result.hasCtrlJump = false;
        result.ctrlJump_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
