// Generated from SetDbc.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class SmbusItem : pb::GeneratedMessage<SmbusItem, SmbusItem.Builder>, ProtoInterface {
    private static readonly SmbusItem defaultInstance = new SmbusItem().MakeReadOnly();
    private static readonly string[] _smbusItemFieldNames = new string[] { "CtrlJump", "Data", "ID", "Interval", "SendCount" };
    private static readonly uint[] _smbusItemFieldTags = new uint[] { 40, 18, 8, 24, 32 };
    
    static SmbusItem() {
      object.ReferenceEquals(global::BTSPLUS.SetDbc.Descriptor, null);
    }
    
    public const int IDFieldNumber = 1;
    private bool hasID;
    private uint iD_;
    public const int DataFieldNumber = 2;
    private bool hasData;
    private pb::ByteString data_ = pb::ByteString.Empty;
    public const int IntervalFieldNumber = 3;
    private bool hasInterval;
    private uint interval_;
    public const int SendCountFieldNumber = 4;
    private bool hasSendCount;
    private uint sendCount_;
    public const int CtrlJumpFieldNumber = 5;
    private bool hasCtrlJump;
    private uint ctrlJump_;
    private int memoizedSerializedSize = -1;

    private SmbusItem() { }
    
    public static SmbusItem DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SmbusItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SmbusItem ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.SetDbc.internal__static_BTSPLUS_SmbusItem__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<SmbusItem, SmbusItem.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.SetDbc.internal__static_BTSPLUS_SmbusItem__FieldAccessorTable; }
    }
    
    public bool HasID {
      get { return hasID; }
    }
    [global::System.CLSCompliant(false)]
    public uint ID {
      get { return iD_; }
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
      string[] field_names = _smbusItemFieldNames;
      if (hasID) {
        output.WriteUInt32(1, field_names[2], ID);
      }
      if (hasData) {
        output.WriteBytes(2, field_names[1], Data);
      }
      if (hasInterval) {
        output.WriteUInt32(3, field_names[3], Interval);
      }
      if (hasSendCount) {
        output.WriteUInt32(4, field_names[4], SendCount);
      }
      if (hasCtrlJump) {
        output.WriteUInt32(5, field_names[0], CtrlJump);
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
      if (hasData) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, Data);
      }
      if (hasInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Interval);
      }
      if (hasSendCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, SendCount);
      }
      if (hasCtrlJump) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, CtrlJump);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static SmbusItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SmbusItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SmbusItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SmbusItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SmbusItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SmbusItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SmbusItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SmbusItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SmbusItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SmbusItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private SmbusItem MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SmbusItem prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<SmbusItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private SmbusItem result;
      public Builder() {
        result = SmbusItem.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SmbusItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private SmbusItem PrepareBuilder() {
        if (resultIsReadOnly) {
          SmbusItem original = result;
          result = new SmbusItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SmbusItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = SmbusItem.DefaultInstance;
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
        get { return global::BTSPLUS.SmbusItem.Descriptor; }
      }
      
      public override SmbusItem DefaultInstanceForType {
        get { return global::BTSPLUS.SmbusItem.DefaultInstance; }
      }
      
      public override SmbusItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SmbusItem) {
          return MergeFrom((SmbusItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SmbusItem other) {
        if (other == global::BTSPLUS.SmbusItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasID) {
          ID = other.ID;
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
            int field_ordinal = global::System.Array.BinarySearch(_smbusItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _smbusItemFieldTags[field_ordinal];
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
            case 18: {
              result.hasData = input.ReadBytes(ref result.data_);
              break;
            }
            case 24: {
              result.hasInterval = input.ReadUInt32(ref result.interval_);
              break;
            }
            case 32: {
              result.hasSendCount = input.ReadUInt32(ref result.sendCount_);
              break;
            }
            case 40: {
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
