// Generated from BmsSearch.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TCANActivateCfg : pb::GeneratedMessage<TCANActivateCfg, TCANActivateCfg.Builder>, ProtoInterface {
    private static readonly TCANActivateCfg defaultInstance = new TCANActivateCfg().MakeReadOnly();
    private static readonly string[] _tCANActivateCfgFieldNames = new string[] { "FrameType", "ID", "SendBuf", "SendCount", "TimeInterval" };
    private static readonly uint[] _tCANActivateCfgFieldTags = new uint[] { 16, 8, 26, 40, 32 };
    
    static TCANActivateCfg() {
      object.ReferenceEquals(global::BTSPLUS.BmsSearch.Descriptor, null);
    }
    
    public const int IDFieldNumber = 1;
    private bool hasID;
    private uint iD_;
    public const int FrameTypeFieldNumber = 2;
    private bool hasFrameType;
    private uint frameType_;
    public const int SendBufFieldNumber = 3;
    private bool hasSendBuf;
    private pb::ByteString sendBuf_ = pb::ByteString.Empty;
    public const int TimeIntervalFieldNumber = 4;
    private bool hasTimeInterval;
    private uint timeInterval_;
    public const int SendCountFieldNumber = 5;
    private bool hasSendCount;
    private uint sendCount_;
    private int memoizedSerializedSize = -1;

    private TCANActivateCfg() { }
    
    public static TCANActivateCfg DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TCANActivateCfg DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TCANActivateCfg ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.BmsSearch.internal__static_BTSPLUS_TCANActivateCfg__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TCANActivateCfg, TCANActivateCfg.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.BmsSearch.internal__static_BTSPLUS_TCANActivateCfg__FieldAccessorTable; }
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
    
    public bool HasSendBuf {
      get { return hasSendBuf; }
    }
    public pb::ByteString SendBuf {
      get { return sendBuf_; }
    }
    
    public bool HasTimeInterval {
      get { return hasTimeInterval; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeInterval {
      get { return timeInterval_; }
    }
    
    public bool HasSendCount {
      get { return hasSendCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint SendCount {
      get { return sendCount_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tCANActivateCfgFieldNames;
      if (hasID) {
        output.WriteUInt32(1, field_names[1], ID);
      }
      if (hasFrameType) {
        output.WriteUInt32(2, field_names[0], FrameType);
      }
      if (hasSendBuf) {
        output.WriteBytes(3, field_names[2], SendBuf);
      }
      if (hasTimeInterval) {
        output.WriteUInt32(4, field_names[4], TimeInterval);
      }
      if (hasSendCount) {
        output.WriteUInt32(5, field_names[3], SendCount);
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
      if (hasID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ID);
      }
      if (hasFrameType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, FrameType);
      }
      if (hasSendBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, SendBuf);
      }
      if (hasTimeInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, TimeInterval);
      }
      if (hasSendCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, SendCount);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TCANActivateCfg ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TCANActivateCfg ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TCANActivateCfg ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TCANActivateCfg ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TCANActivateCfg ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TCANActivateCfg ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TCANActivateCfg ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TCANActivateCfg ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TCANActivateCfg ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TCANActivateCfg ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TCANActivateCfg MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TCANActivateCfg prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TCANActivateCfg, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TCANActivateCfg result;
      public Builder() {
        result = TCANActivateCfg.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TCANActivateCfg cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TCANActivateCfg PrepareBuilder() {
        if (resultIsReadOnly) {
          TCANActivateCfg original = result;
          result = new TCANActivateCfg();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TCANActivateCfg MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TCANActivateCfg.DefaultInstance;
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
        get { return global::BTSPLUS.TCANActivateCfg.Descriptor; }
      }
      
      public override TCANActivateCfg DefaultInstanceForType {
        get { return global::BTSPLUS.TCANActivateCfg.DefaultInstance; }
      }
      
      public override TCANActivateCfg BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TCANActivateCfg) {
          return MergeFrom((TCANActivateCfg) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TCANActivateCfg other) {
        if (other == global::BTSPLUS.TCANActivateCfg.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasID) {
          ID = other.ID;
        }
        if (other.HasFrameType) {
          FrameType = other.FrameType;
        }
        if (other.HasSendBuf) {
          SendBuf = other.SendBuf;
        }
        if (other.HasTimeInterval) {
          TimeInterval = other.TimeInterval;
        }
        if (other.HasSendCount) {
          SendCount = other.SendCount;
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
            int field_ordinal = global::System.Array.BinarySearch(_tCANActivateCfgFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tCANActivateCfgFieldTags[field_ordinal];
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
              result.hasID = input.ReadUInt32(ref result.iD_);
              break;
            }
            case 16: {
              result.hasFrameType = input.ReadUInt32(ref result.frameType_);
              break;
            }
            case 26: {
              result.hasSendBuf = input.ReadBytes(ref result.sendBuf_);
              break;
            }
            case 32: {
              result.hasTimeInterval = input.ReadUInt32(ref result.timeInterval_);
              break;
            }
            case 40: {
              result.hasSendCount = input.ReadUInt32(ref result.sendCount_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
      
      public bool HasSendBuf {
        get { return result.hasSendBuf; }
      }
      public pb::ByteString SendBuf {
        get { return result.SendBuf; }
        set { SetSendBuf(value); }
      }
      public Builder SetSendBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSendBuf = true;
        result.sendBuf_ = value;
        return this;
      }
      public Builder ClearSendBuf() {
        PrepareBuilder();
        result.hasSendBuf = false;
        result.sendBuf_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasTimeInterval {
        get { return result.hasTimeInterval; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimeInterval {
        get { return result.TimeInterval; }
        set { SetTimeInterval(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimeInterval(uint value) {
        PrepareBuilder();
        result.hasTimeInterval = true;
        result.timeInterval_ = value;
        return this;
      }
      public Builder ClearTimeInterval() {
        PrepareBuilder();
        result.hasTimeInterval = false;
        result.timeInterval_ = 0;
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
      
    }
  }
  
}

#endregion Designer generated code
