// Generated from DeviceInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TRespGetDeviceInfo : pb::GeneratedMessage<TRespGetDeviceInfo, TRespGetDeviceInfo.Builder>, ProtoInterface {
    private static readonly TRespGetDeviceInfo defaultInstance = new TRespGetDeviceInfo().MakeReadOnly();
    private static readonly string[] _tRespGetDeviceInfoFieldNames = new string[] { "DeviceInfo", "DeviceInfo83", "IP", "Remark", "Version" };
    private static readonly uint[] _tRespGetDeviceInfoFieldTags = new uint[] { 34, 42, 18, 26, 8 };
    
    static TRespGetDeviceInfo() {
      object.ReferenceEquals(global::BTSPLUS.DeviceInfo.Descriptor, null);
    }
    
    public const int VersionFieldNumber = 1;
    private bool hasVersion;
    private uint version_;
    public const int IPFieldNumber = 2;
    private bool hasIP;
    private pb::ByteString iP_ = pb::ByteString.Empty;
    public const int RemarkFieldNumber = 3;
    private bool hasRemark;
    private string remark_ = "";
    public const int DeviceInfoFieldNumber = 4;
    private bool hasDeviceInfo;
    private global::BTSPLUS.TProtoDeviceInfo deviceInfo_;
    public const int DeviceInfo83FieldNumber = 5;
    private bool hasDeviceInfo83;
    private global::BTSPLUS.DevInfo83 deviceInfo83_;
    private int memoizedSerializedSize = -1;

    private TRespGetDeviceInfo() { }
    
    public static TRespGetDeviceInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TRespGetDeviceInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TRespGetDeviceInfo ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TRespGetDeviceInfo__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TRespGetDeviceInfo, TRespGetDeviceInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TRespGetDeviceInfo__FieldAccessorTable; }
    }
    
    public bool HasVersion {
      get { return hasVersion; }
    }
    [global::System.CLSCompliant(false)]
    public uint Version {
      get { return version_; }
    }
    
    public bool HasIP {
      get { return hasIP; }
    }
    public pb::ByteString IP {
      get { return iP_; }
    }
    
    public bool HasRemark {
      get { return hasRemark; }
    }
    public string Remark {
      get { return remark_; }
    }
    
    public bool HasDeviceInfo {
      get { return hasDeviceInfo; }
    }
    public global::BTSPLUS.TProtoDeviceInfo DeviceInfo {
      get { return deviceInfo_ ?? global::BTSPLUS.TProtoDeviceInfo.DefaultInstance; }
    }
    
    public bool HasDeviceInfo83 {
      get { return hasDeviceInfo83; }
    }
    public global::BTSPLUS.DevInfo83 DeviceInfo83 {
      get { return deviceInfo83_ ?? global::BTSPLUS.DevInfo83.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespGetDeviceInfoFieldNames;
      if (hasVersion) {
        output.WriteUInt32(1, field_names[4], Version);
      }
      if (hasIP) {
        output.WriteBytes(2, field_names[2], IP);
      }
      if (hasRemark) {
        output.WriteString(3, field_names[3], Remark);
      }
      if (hasDeviceInfo) {
        output.WriteMessage(4, field_names[0], DeviceInfo);
      }
      if (hasDeviceInfo83) {
        output.WriteMessage(5, field_names[1], DeviceInfo83);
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
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Version);
      }
      if (hasIP) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, IP);
      }
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Remark);
      }
      if (hasDeviceInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, DeviceInfo);
      }
      if (hasDeviceInfo83) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, DeviceInfo83);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TRespGetDeviceInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TRespGetDeviceInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TRespGetDeviceInfo MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespGetDeviceInfo prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TRespGetDeviceInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TRespGetDeviceInfo result;
      public Builder() {
        result = TRespGetDeviceInfo.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespGetDeviceInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TRespGetDeviceInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGetDeviceInfo original = result;
          result = new TRespGetDeviceInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TRespGetDeviceInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TRespGetDeviceInfo.DefaultInstance;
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
        get { return global::BTSPLUS.TRespGetDeviceInfo.Descriptor; }
      }
      
      public override TRespGetDeviceInfo DefaultInstanceForType {
        get { return global::BTSPLUS.TRespGetDeviceInfo.DefaultInstance; }
      }
      
      public override TRespGetDeviceInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGetDeviceInfo) {
          return MergeFrom((TRespGetDeviceInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TRespGetDeviceInfo other) {
        if (other == global::BTSPLUS.TRespGetDeviceInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.HasIP) {
          IP = other.IP;
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        if (other.HasDeviceInfo) {
          MergeDeviceInfo(other.DeviceInfo);
        }
        if (other.HasDeviceInfo83) {
          MergeDeviceInfo83(other.DeviceInfo83);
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
            int field_ordinal = global::System.Array.BinarySearch(_tRespGetDeviceInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGetDeviceInfoFieldTags[field_ordinal];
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
              result.hasVersion = input.ReadUInt32(ref result.version_);
              break;
            }
            case 18: {
              result.hasIP = input.ReadBytes(ref result.iP_);
              break;
            }
            case 26: {
              result.hasRemark = input.ReadString(ref result.remark_);
              break;
            }
            case 34: {
              global::BTSPLUS.TProtoDeviceInfo.Builder subBuilder = global::BTSPLUS.TProtoDeviceInfo.CreateBuilder();
              if (result.hasDeviceInfo) {
                subBuilder.MergeFrom(DeviceInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeviceInfo = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::BTSPLUS.DevInfo83.Builder subBuilder = global::BTSPLUS.DevInfo83.CreateBuilder();
              if (result.hasDeviceInfo83) {
                subBuilder.MergeFrom(DeviceInfo83);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeviceInfo83 = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasVersion {
        get { return result.hasVersion; }
      }
      [global::System.CLSCompliant(false)]
      public uint Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVersion(uint value) {
        PrepareBuilder();
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }
      public Builder ClearVersion() {
        PrepareBuilder();
        result.hasVersion = false;
        result.version_ = 0;
        return this;
      }
      
      public bool HasIP {
        get { return result.hasIP; }
      }
      public pb::ByteString IP {
        get { return result.IP; }
        set { SetIP(value); }
      }
      public Builder SetIP(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIP = true;
        result.iP_ = value;
        return this;
      }
      public Builder ClearIP() {
        PrepareBuilder();
        result.hasIP = false;
        result.iP_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasRemark {
        get { return result.hasRemark; }
      }
      public string Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }
      public Builder SetRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }
      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = "";
        return this;
      }
      
      public bool HasDeviceInfo {
        get { return result.hasDeviceInfo; }
      }
      public global::BTSPLUS.TProtoDeviceInfo DeviceInfo {
        get { return result.DeviceInfo; }
        set { SetDeviceInfo(value); }
      }
      public Builder SetDeviceInfo(global::BTSPLUS.TProtoDeviceInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        result.deviceInfo_ = value;
        return this;
      }
      public Builder SetDeviceInfo(global::BTSPLUS.TProtoDeviceInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        result.deviceInfo_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDeviceInfo(global::BTSPLUS.TProtoDeviceInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeviceInfo &&
            result.deviceInfo_ != global::BTSPLUS.TProtoDeviceInfo.DefaultInstance) {
            result.deviceInfo_ = global::BTSPLUS.TProtoDeviceInfo.CreateBuilder(result.deviceInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.deviceInfo_ = value;
        }
        result.hasDeviceInfo = true;
        return this;
      }
      public Builder ClearDeviceInfo() {
        PrepareBuilder();
        result.hasDeviceInfo = false;
        result.deviceInfo_ = null;
        return this;
      }
      
      public bool HasDeviceInfo83 {
        get { return result.hasDeviceInfo83; }
      }
      public global::BTSPLUS.DevInfo83 DeviceInfo83 {
        get { return result.DeviceInfo83; }
        set { SetDeviceInfo83(value); }
      }
      public Builder SetDeviceInfo83(global::BTSPLUS.DevInfo83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceInfo83 = true;
        result.deviceInfo83_ = value;
        return this;
      }
      public Builder SetDeviceInfo83(global::BTSPLUS.DevInfo83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeviceInfo83 = true;
        result.deviceInfo83_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDeviceInfo83(global::BTSPLUS.DevInfo83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeviceInfo83 &&
            result.deviceInfo83_ != global::BTSPLUS.DevInfo83.DefaultInstance) {
            result.deviceInfo83_ = global::BTSPLUS.DevInfo83.CreateBuilder(result.deviceInfo83_).MergeFrom(value).BuildPartial();
        } else {
          result.deviceInfo83_ = value;
        }
        result.hasDeviceInfo83 = true;
        return this;
      }
      public Builder ClearDeviceInfo83() {
        PrepareBuilder();
        result.hasDeviceInfo83 = false;
        result.deviceInfo83_ = null;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
