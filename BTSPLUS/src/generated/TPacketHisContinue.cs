// Generated from PlusCmds.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TPacketHisContinue : pb::GeneratedMessage<TPacketHisContinue, TPacketHisContinue.Builder>, ProtoInterface {
    private static readonly TPacketHisContinue defaultInstance = new TPacketHisContinue().MakeReadOnly();
    private static readonly string[] _tPacketHisContinueFieldNames = new string[] { "ChNo", "ContinueType", "EsBuf", "Guid", "HisChNo", "HisDevID", "HisDevType", "HisTestId", "LastDf", "TestId" };
    private static readonly uint[] _tPacketHisContinueFieldTags = new uint[] { 8, 56, 74, 82, 40, 32, 24, 48, 66, 16 };
    
    static TPacketHisContinue() {
      object.ReferenceEquals(global::BTSPLUS.PlusCmds.Descriptor, null);
    }
    
    public const int ChNoFieldNumber = 1;
    private bool hasChNo;
    private uint chNo_;
    public const int TestIdFieldNumber = 2;
    private bool hasTestId;
    private uint testId_;
    public const int HisDevTypeFieldNumber = 3;
    private bool hasHisDevType;
    private uint hisDevType_;
    public const int HisDevIDFieldNumber = 4;
    private bool hasHisDevID;
    private uint hisDevID_;
    public const int HisChNoFieldNumber = 5;
    private bool hasHisChNo;
    private uint hisChNo_;
    public const int HisTestIdFieldNumber = 6;
    private bool hasHisTestId;
    private uint hisTestId_;
    public const int ContinueTypeFieldNumber = 7;
    private bool hasContinueType;
    private global::BTSPLUS.TResumType continueType_;
    public const int LastDfFieldNumber = 8;
    private bool hasLastDf;
    private global::BTSPLUS.TProtoOneDf lastDf_;
    public const int EsBufFieldNumber = 9;
    private bool hasEsBuf;
    private pb::ByteString esBuf_ = pb::ByteString.Empty;
    public const int GuidFieldNumber = 10;
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    private int memoizedSerializedSize = -1;

    private TPacketHisContinue() { }
    
    public static TPacketHisContinue DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TPacketHisContinue DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TPacketHisContinue ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmds.internal__static_BTSPLUS_TPacketHisContinue__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TPacketHisContinue, TPacketHisContinue.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmds.internal__static_BTSPLUS_TPacketHisContinue__FieldAccessorTable; }
    }
    
    public bool HasChNo {
      get { return hasChNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }
    
    public bool HasTestId {
      get { return hasTestId; }
    }
    [global::System.CLSCompliant(false)]
    public uint TestId {
      get { return testId_; }
    }
    
    public bool HasHisDevType {
      get { return hasHisDevType; }
    }
    [global::System.CLSCompliant(false)]
    public uint HisDevType {
      get { return hisDevType_; }
    }
    
    public bool HasHisDevID {
      get { return hasHisDevID; }
    }
    [global::System.CLSCompliant(false)]
    public uint HisDevID {
      get { return hisDevID_; }
    }
    
    public bool HasHisChNo {
      get { return hasHisChNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint HisChNo {
      get { return hisChNo_; }
    }
    
    public bool HasHisTestId {
      get { return hasHisTestId; }
    }
    [global::System.CLSCompliant(false)]
    public uint HisTestId {
      get { return hisTestId_; }
    }
    
    public bool HasContinueType {
      get { return hasContinueType; }
    }
    public global::BTSPLUS.TResumType ContinueType {
      get { return continueType_; }
    }
    
    public bool HasLastDf {
      get { return hasLastDf; }
    }
    public global::BTSPLUS.TProtoOneDf LastDf {
      get { return lastDf_ ?? global::BTSPLUS.TProtoOneDf.DefaultInstance; }
    }
    
    public bool HasEsBuf {
      get { return hasEsBuf; }
    }
    public pb::ByteString EsBuf {
      get { return esBuf_; }
    }
    
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketHisContinueFieldNames;
      if (hasChNo) {
        output.WriteUInt32(1, field_names[0], ChNo);
      }
      if (hasTestId) {
        output.WriteUInt32(2, field_names[9], TestId);
      }
      if (hasHisDevType) {
        output.WriteUInt32(3, field_names[6], HisDevType);
      }
      if (hasHisDevID) {
        output.WriteUInt32(4, field_names[5], HisDevID);
      }
      if (hasHisChNo) {
        output.WriteUInt32(5, field_names[4], HisChNo);
      }
      if (hasHisTestId) {
        output.WriteUInt32(6, field_names[7], HisTestId);
      }
      if (hasContinueType) {
        output.WriteEnum(7, field_names[1], (int) ContinueType, ContinueType);
      }
      if (hasLastDf) {
        output.WriteMessage(8, field_names[8], LastDf);
      }
      if (hasEsBuf) {
        output.WriteBytes(9, field_names[2], EsBuf);
      }
      if (hasGuid) {
        output.WriteBytes(10, field_names[3], Guid);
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
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChNo);
      }
      if (hasTestId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TestId);
      }
      if (hasHisDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, HisDevType);
      }
      if (hasHisDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, HisDevID);
      }
      if (hasHisChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, HisChNo);
      }
      if (hasHisTestId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, HisTestId);
      }
      if (hasContinueType) {
        size += pb::CodedOutputStream.ComputeEnumSize(7, (int) ContinueType);
      }
      if (hasLastDf) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, LastDf);
      }
      if (hasEsBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(9, EsBuf);
      }
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(10, Guid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TPacketHisContinue ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketHisContinue ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketHisContinue ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketHisContinue ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketHisContinue ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketHisContinue ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketHisContinue ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TPacketHisContinue ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketHisContinue ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketHisContinue ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TPacketHisContinue MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketHisContinue prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TPacketHisContinue, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TPacketHisContinue result;
      public Builder() {
        result = TPacketHisContinue.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketHisContinue cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TPacketHisContinue PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketHisContinue original = result;
          result = new TPacketHisContinue();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TPacketHisContinue MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TPacketHisContinue.DefaultInstance;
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
        get { return global::BTSPLUS.TPacketHisContinue.Descriptor; }
      }
      
      public override TPacketHisContinue DefaultInstanceForType {
        get { return global::BTSPLUS.TPacketHisContinue.DefaultInstance; }
      }
      
      public override TPacketHisContinue BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketHisContinue) {
          return MergeFrom((TPacketHisContinue) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TPacketHisContinue other) {
        if (other == global::BTSPLUS.TPacketHisContinue.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChNo) {
          ChNo = other.ChNo;
        }
        if (other.HasTestId) {
          TestId = other.TestId;
        }
        if (other.HasHisDevType) {
          HisDevType = other.HisDevType;
        }
        if (other.HasHisDevID) {
          HisDevID = other.HisDevID;
        }
        if (other.HasHisChNo) {
          HisChNo = other.HisChNo;
        }
        if (other.HasHisTestId) {
          HisTestId = other.HisTestId;
        }
        if (other.HasContinueType) {
          ContinueType = other.ContinueType;
        }
        if (other.HasLastDf) {
          MergeLastDf(other.LastDf);
        }
        if (other.HasEsBuf) {
          EsBuf = other.EsBuf;
        }
        if (other.HasGuid) {
          Guid = other.Guid;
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
            int field_ordinal = global::System.Array.BinarySearch(_tPacketHisContinueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketHisContinueFieldTags[field_ordinal];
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
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 16: {
              result.hasTestId = input.ReadUInt32(ref result.testId_);
              break;
            }
            case 24: {
              result.hasHisDevType = input.ReadUInt32(ref result.hisDevType_);
              break;
            }
            case 32: {
              result.hasHisDevID = input.ReadUInt32(ref result.hisDevID_);
              break;
            }
            case 40: {
              result.hasHisChNo = input.ReadUInt32(ref result.hisChNo_);
              break;
            }
            case 48: {
              result.hasHisTestId = input.ReadUInt32(ref result.hisTestId_);
              break;
            }
            case 56: {
              object unknown;
              if(input.ReadEnum(ref result.continueType_, out unknown)) {
                result.hasContinueType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(7, (ulong)(int)unknown);
              }
              break;
            }
            case 66: {
              global::BTSPLUS.TProtoOneDf.Builder subBuilder = global::BTSPLUS.TProtoOneDf.CreateBuilder();
              if (result.hasLastDf) {
                subBuilder.MergeFrom(LastDf);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LastDf = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              result.hasEsBuf = input.ReadBytes(ref result.esBuf_);
              break;
            }
            case 82: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasChNo {
        get { return result.hasChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }
      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        result.chNo_ = 0;
        return this;
      }
      
      public bool HasTestId {
        get { return result.hasTestId; }
      }
      [global::System.CLSCompliant(false)]
      public uint TestId {
        get { return result.TestId; }
        set { SetTestId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTestId(uint value) {
        PrepareBuilder();
        result.hasTestId = true;
        result.testId_ = value;
        return this;
      }
      public Builder ClearTestId() {
        PrepareBuilder();
        result.hasTestId = false;
        result.testId_ = 0;
        return this;
      }
      
      public bool HasHisDevType {
        get { return result.hasHisDevType; }
      }
      [global::System.CLSCompliant(false)]
      public uint HisDevType {
        get { return result.HisDevType; }
        set { SetHisDevType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHisDevType(uint value) {
        PrepareBuilder();
        result.hasHisDevType = true;
        result.hisDevType_ = value;
        return this;
      }
      public Builder ClearHisDevType() {
        PrepareBuilder();
        result.hasHisDevType = false;
        result.hisDevType_ = 0;
        return this;
      }
      
      public bool HasHisDevID {
        get { return result.hasHisDevID; }
      }
      [global::System.CLSCompliant(false)]
      public uint HisDevID {
        get { return result.HisDevID; }
        set { SetHisDevID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHisDevID(uint value) {
        PrepareBuilder();
        result.hasHisDevID = true;
        result.hisDevID_ = value;
        return this;
      }
      public Builder ClearHisDevID() {
        PrepareBuilder();
        result.hasHisDevID = false;
        result.hisDevID_ = 0;
        return this;
      }
      
      public bool HasHisChNo {
        get { return result.hasHisChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint HisChNo {
        get { return result.HisChNo; }
        set { SetHisChNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHisChNo(uint value) {
        PrepareBuilder();
        result.hasHisChNo = true;
        result.hisChNo_ = value;
        return this;
      }
      public Builder ClearHisChNo() {
        PrepareBuilder();
        result.hasHisChNo = false;
        result.hisChNo_ = 0;
        return this;
      }
      
      public bool HasHisTestId {
        get { return result.hasHisTestId; }
      }
      [global::System.CLSCompliant(false)]
      public uint HisTestId {
        get { return result.HisTestId; }
        set { SetHisTestId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHisTestId(uint value) {
        PrepareBuilder();
        result.hasHisTestId = true;
        result.hisTestId_ = value;
        return this;
      }
      public Builder ClearHisTestId() {
        PrepareBuilder();
        result.hasHisTestId = false;
        result.hisTestId_ = 0;
        return this;
      }
      
      public bool HasContinueType {
        get { return result.hasContinueType; }
      }
      public global::BTSPLUS.TResumType ContinueType {
        get { return result.ContinueType; }
        set { SetContinueType(value); }
      }
      public Builder SetContinueType(global::BTSPLUS.TResumType value) {
        PrepareBuilder();
        result.hasContinueType = true;
        result.continueType_ = value;
        return this;
      }
      public Builder ClearContinueType() {
        PrepareBuilder();
        result.hasContinueType = false;
        result.continueType_ = global::BTSPLUS.TResumType.RESUME_NONE;
        return this;
      }
      
      public bool HasLastDf {
        get { return result.hasLastDf; }
      }
      public global::BTSPLUS.TProtoOneDf LastDf {
        get { return result.LastDf; }
        set { SetLastDf(value); }
      }
      public Builder SetLastDf(global::BTSPLUS.TProtoOneDf value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLastDf = true;
        result.lastDf_ = value;
        return this;
      }
      public Builder SetLastDf(global::BTSPLUS.TProtoOneDf.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLastDf = true;
        result.lastDf_ = builderForValue.Build();
        return this;
      }
      public Builder MergeLastDf(global::BTSPLUS.TProtoOneDf value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLastDf &&
            result.lastDf_ != global::BTSPLUS.TProtoOneDf.DefaultInstance) {
            result.lastDf_ = global::BTSPLUS.TProtoOneDf.CreateBuilder(result.lastDf_).MergeFrom(value).BuildPartial();
        } else {
          result.lastDf_ = value;
        }
        result.hasLastDf = true;
        return this;
      }
      public Builder ClearLastDf() {
        PrepareBuilder();
        result.hasLastDf = false;
        result.lastDf_ = null;
        return this;
      }
      
      public bool HasEsBuf {
        get { return result.hasEsBuf; }
      }
      public pb::ByteString EsBuf {
        get { return result.EsBuf; }
        set { SetEsBuf(value); }
      }
      public Builder SetEsBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEsBuf = true;
        result.esBuf_ = value;
        return this;
      }
      public Builder ClearEsBuf() {
        PrepareBuilder();
        result.hasEsBuf = false;
        result.esBuf_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
