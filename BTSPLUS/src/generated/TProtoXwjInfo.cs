// Generated from DeviceInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoXwjInfo : pb::GeneratedMessage<TProtoXwjInfo, TProtoXwjInfo.Builder>, ProtoInterface {
    private static readonly TProtoXwjInfo defaultInstance = new TProtoXwjInfo().MakeReadOnly();
    private static readonly string[] _tProtoXwjInfoFieldNames = new string[] { "ChgCurRange", "DataType", "DchgCurRange", "FactorySN", "FactoryTime", "GuidNo", "GuidTime", "Language", "SoftVersion", "VolRange", "XwjChannel", "XwjNo", "XwjType" };
    private static readonly uint[] _tProtoXwjInfoFieldTags = new uint[] { 93, 82, 101, 58, 66, 34, 42, 24, 50, 109, 72, 8, 16 };
    
    static TProtoXwjInfo() {
      object.ReferenceEquals(global::BTSPLUS.DeviceInfo.Descriptor, null);
    }
    
    public const int XwjNoFieldNumber = 1;
    private bool hasXwjNo;
    private uint xwjNo_;
    public const int XwjTypeFieldNumber = 2;
    private bool hasXwjType;
    private global::BTSPLUS.TProtoXWJType xwjType_;
    public const int LanguageFieldNumber = 3;
    private bool hasLanguage;
    private uint language_;
    public const int GuidNoFieldNumber = 4;
    private bool hasGuidNo;
    private pb::ByteString guidNo_ = pb::ByteString.Empty;
    public const int GuidTimeFieldNumber = 5;
    private bool hasGuidTime;
    private pb::ByteString guidTime_ = pb::ByteString.Empty;
    public const int SoftVersionFieldNumber = 6;
    private bool hasSoftVersion;
    private pb::ByteString softVersion_ = pb::ByteString.Empty;
    public const int FactorySNFieldNumber = 7;
    private bool hasFactorySN;
    private pb::ByteString factorySN_ = pb::ByteString.Empty;
    public const int FactoryTimeFieldNumber = 8;
    private bool hasFactoryTime;
    private pb::ByteString factoryTime_ = pb::ByteString.Empty;
    public const int XwjChannelFieldNumber = 9;
    private bool hasXwjChannel;
    private uint xwjChannel_;
    public const int DataTypeFieldNumber = 10;
    private pbc::PopsicleList<global::BTSPLUS.TProtoXwjDataType> dataType_ = new pbc::PopsicleList<global::BTSPLUS.TProtoXwjDataType>();
    public const int ChgCurRangeFieldNumber = 11;
    private pbc::PopsicleList<float> chgCurRange_ = new pbc::PopsicleList<float>();
    public const int DchgCurRangeFieldNumber = 12;
    private pbc::PopsicleList<float> dchgCurRange_ = new pbc::PopsicleList<float>();
    public const int VolRangeFieldNumber = 13;
    private bool hasVolRange;
    private float volRange_;
    private int memoizedSerializedSize = -1;

    private TProtoXwjInfo() { }
    
    public static TProtoXwjInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoXwjInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoXwjInfo ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoXwjInfo__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoXwjInfo, TProtoXwjInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoXwjInfo__FieldAccessorTable; }
    }
    
    public bool HasXwjNo {
      get { return hasXwjNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint XwjNo {
      get { return xwjNo_; }
    }
    
    public bool HasXwjType {
      get { return hasXwjType; }
    }
    public global::BTSPLUS.TProtoXWJType XwjType {
      get { return xwjType_; }
    }
    
    public bool HasLanguage {
      get { return hasLanguage; }
    }
    [global::System.CLSCompliant(false)]
    public uint Language {
      get { return language_; }
    }
    
    public bool HasGuidNo {
      get { return hasGuidNo; }
    }
    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }
    
    public bool HasGuidTime {
      get { return hasGuidTime; }
    }
    public pb::ByteString GuidTime {
      get { return guidTime_; }
    }
    
    public bool HasSoftVersion {
      get { return hasSoftVersion; }
    }
    public pb::ByteString SoftVersion {
      get { return softVersion_; }
    }
    
    public bool HasFactorySN {
      get { return hasFactorySN; }
    }
    public pb::ByteString FactorySN {
      get { return factorySN_; }
    }
    
    public bool HasFactoryTime {
      get { return hasFactoryTime; }
    }
    public pb::ByteString FactoryTime {
      get { return factoryTime_; }
    }
    
    public bool HasXwjChannel {
      get { return hasXwjChannel; }
    }
    [global::System.CLSCompliant(false)]
    public uint XwjChannel {
      get { return xwjChannel_; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoXwjDataType> DataTypeList {
      get { return dataType_; }
    }
    public int DataTypeCount {
      get { return dataType_.Count; }
    }
    public global::BTSPLUS.TProtoXwjDataType GetDataType(int index) {
      return dataType_[index];
    }
    
    public scg::IList<float> ChgCurRangeList {
      get { return pbc::Lists.AsReadOnly(chgCurRange_); }
    }
    public int ChgCurRangeCount {
      get { return chgCurRange_.Count; }
    }
    public float GetChgCurRange(int index) {
      return chgCurRange_[index];
    }
    
    public scg::IList<float> DchgCurRangeList {
      get { return pbc::Lists.AsReadOnly(dchgCurRange_); }
    }
    public int DchgCurRangeCount {
      get { return dchgCurRange_.Count; }
    }
    public float GetDchgCurRange(int index) {
      return dchgCurRange_[index];
    }
    
    public bool HasVolRange {
      get { return hasVolRange; }
    }
    public float VolRange {
      get { return volRange_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoXwjInfoFieldNames;
      if (hasXwjNo) {
        output.WriteUInt32(1, field_names[11], XwjNo);
      }
      if (hasXwjType) {
        output.WriteEnum(2, field_names[12], (int) XwjType, XwjType);
      }
      if (hasLanguage) {
        output.WriteUInt32(3, field_names[7], Language);
      }
      if (hasGuidNo) {
        output.WriteBytes(4, field_names[5], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(5, field_names[6], GuidTime);
      }
      if (hasSoftVersion) {
        output.WriteBytes(6, field_names[8], SoftVersion);
      }
      if (hasFactorySN) {
        output.WriteBytes(7, field_names[3], FactorySN);
      }
      if (hasFactoryTime) {
        output.WriteBytes(8, field_names[4], FactoryTime);
      }
      if (hasXwjChannel) {
        output.WriteUInt32(9, field_names[10], XwjChannel);
      }
      if (dataType_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoXwjDataType>(10, field_names[1], dataType_);
      }
      if (chgCurRange_.Count > 0) {
        output.WriteFloatArray(11, field_names[0], chgCurRange_);
      }
      if (dchgCurRange_.Count > 0) {
        output.WriteFloatArray(12, field_names[2], dchgCurRange_);
      }
      if (hasVolRange) {
        output.WriteFloat(13, field_names[9], VolRange);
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
      if (hasXwjNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, XwjNo);
      }
      if (hasXwjType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) XwjType);
      }
      if (hasLanguage) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Language);
      }
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, GuidNo);
      }
      if (hasGuidTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, GuidTime);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, SoftVersion);
      }
      if (hasFactorySN) {
        size += pb::CodedOutputStream.ComputeBytesSize(7, FactorySN);
      }
      if (hasFactoryTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(8, FactoryTime);
      }
      if (hasXwjChannel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, XwjChannel);
      }
      foreach (global::BTSPLUS.TProtoXwjDataType element in DataTypeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      {
        int dataSize = 0;
        dataSize = 4 * chgCurRange_.Count;
        size += dataSize;
        size += 1 * chgCurRange_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * dchgCurRange_.Count;
        size += dataSize;
        size += 1 * dchgCurRange_.Count;
      }
      if (hasVolRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(13, VolRange);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoXwjInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoXwjInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoXwjInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoXwjInfo MakeReadOnly() {
      dataType_.MakeReadOnly();
      chgCurRange_.MakeReadOnly();
      dchgCurRange_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoXwjInfo prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoXwjInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoXwjInfo result;
      public Builder() {
        result = TProtoXwjInfo.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoXwjInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoXwjInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoXwjInfo original = result;
          result = new TProtoXwjInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoXwjInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoXwjInfo.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoXwjInfo.Descriptor; }
      }
      
      public override TProtoXwjInfo DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoXwjInfo.DefaultInstance; }
      }
      
      public override TProtoXwjInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoXwjInfo) {
          return MergeFrom((TProtoXwjInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoXwjInfo other) {
        if (other == global::BTSPLUS.TProtoXwjInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasXwjNo) {
          XwjNo = other.XwjNo;
        }
        if (other.HasXwjType) {
          XwjType = other.XwjType;
        }
        if (other.HasLanguage) {
          Language = other.Language;
        }
        if (other.HasGuidNo) {
          GuidNo = other.GuidNo;
        }
        if (other.HasGuidTime) {
          GuidTime = other.GuidTime;
        }
        if (other.HasSoftVersion) {
          SoftVersion = other.SoftVersion;
        }
        if (other.HasFactorySN) {
          FactorySN = other.FactorySN;
        }
        if (other.HasFactoryTime) {
          FactoryTime = other.FactoryTime;
        }
        if (other.HasXwjChannel) {
          XwjChannel = other.XwjChannel;
        }
        if (other.dataType_.Count != 0) {
          result.dataType_.Add(other.dataType_);
        }
        if (other.chgCurRange_.Count != 0) {
          result.chgCurRange_.Add(other.chgCurRange_);
        }
        if (other.dchgCurRange_.Count != 0) {
          result.dchgCurRange_.Add(other.dchgCurRange_);
        }
        if (other.HasVolRange) {
          VolRange = other.VolRange;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoXwjInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoXwjInfoFieldTags[field_ordinal];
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
              result.hasXwjNo = input.ReadUInt32(ref result.xwjNo_);
              break;
            }
            case 16: {
              object unknown;
              if(input.ReadEnum(ref result.xwjType_, out unknown)) {
                result.hasXwjType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 24: {
              result.hasLanguage = input.ReadUInt32(ref result.language_);
              break;
            }
            case 34: {
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 42: {
              result.hasGuidTime = input.ReadBytes(ref result.guidTime_);
              break;
            }
            case 50: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
            case 58: {
              result.hasFactorySN = input.ReadBytes(ref result.factorySN_);
              break;
            }
            case 66: {
              result.hasFactoryTime = input.ReadBytes(ref result.factoryTime_);
              break;
            }
            case 72: {
              result.hasXwjChannel = input.ReadUInt32(ref result.xwjChannel_);
              break;
            }
            case 82: {
              input.ReadMessageArray(tag, field_name, result.dataType_, global::BTSPLUS.TProtoXwjDataType.DefaultInstance, extensionRegistry);
              break;
            }
            case 90:
            case 93: {
              input.ReadFloatArray(tag, field_name, result.chgCurRange_);
              break;
            }
            case 98:
            case 101: {
              input.ReadFloatArray(tag, field_name, result.dchgCurRange_);
              break;
            }
            case 109: {
              result.hasVolRange = input.ReadFloat(ref result.volRange_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasXwjNo {
        get { return result.hasXwjNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint XwjNo {
        get { return result.XwjNo; }
        set { SetXwjNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetXwjNo(uint value) {
        PrepareBuilder();
        result.hasXwjNo = true;
        result.xwjNo_ = value;
        return this;
      }
      public Builder ClearXwjNo() {
        PrepareBuilder();
        result.hasXwjNo = false;
        result.xwjNo_ = 0;
        return this;
      }
      
      public bool HasXwjType {
        get { return result.hasXwjType; }
      }
      public global::BTSPLUS.TProtoXWJType XwjType {
        get { return result.XwjType; }
        set { SetXwjType(value); }
      }
      public Builder SetXwjType(global::BTSPLUS.TProtoXWJType value) {
        PrepareBuilder();
        result.hasXwjType = true;
        result.xwjType_ = value;
        return this;
      }
      public Builder ClearXwjType() {
        PrepareBuilder();
        result.hasXwjType = false;
        result.xwjType_ = global::BTSPLUS.TProtoXWJType.XwjNormal;
        return this;
      }
      
      public bool HasLanguage {
        get { return result.hasLanguage; }
      }
      [global::System.CLSCompliant(false)]
      public uint Language {
        get { return result.Language; }
        set { SetLanguage(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLanguage(uint value) {
        PrepareBuilder();
        result.hasLanguage = true;
        result.language_ = value;
        return this;
      }
      public Builder ClearLanguage() {
        PrepareBuilder();
        result.hasLanguage = false;
        result.language_ = 0;
        return this;
      }
      
      public bool HasGuidNo {
        get { return result.hasGuidNo; }
      }
      public pb::ByteString GuidNo {
        get { return result.GuidNo; }
        set { SetGuidNo(value); }
      }
      public Builder SetGuidNo(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }
      public Builder ClearGuidNo() {
        PrepareBuilder();
        result.hasGuidNo = false;
        result.guidNo_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasGuidTime {
        get { return result.hasGuidTime; }
      }
      public pb::ByteString GuidTime {
        get { return result.GuidTime; }
        set { SetGuidTime(value); }
      }
      public Builder SetGuidTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidTime = true;
        result.guidTime_ = value;
        return this;
      }
      public Builder ClearGuidTime() {
        PrepareBuilder();
        result.hasGuidTime = false;
        result.guidTime_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasSoftVersion {
        get { return result.hasSoftVersion; }
      }
      public pb::ByteString SoftVersion {
        get { return result.SoftVersion; }
        set { SetSoftVersion(value); }
      }
      public Builder SetSoftVersion(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSoftVersion = true;
        result.softVersion_ = value;
        return this;
      }
      public Builder ClearSoftVersion() {
        PrepareBuilder();
        result.hasSoftVersion = false;
        result.softVersion_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasFactorySN {
        get { return result.hasFactorySN; }
      }
      public pb::ByteString FactorySN {
        get { return result.FactorySN; }
        set { SetFactorySN(value); }
      }
      public Builder SetFactorySN(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFactorySN = true;
        result.factorySN_ = value;
        return this;
      }
      public Builder ClearFactorySN() {
        PrepareBuilder();
        result.hasFactorySN = false;
        result.factorySN_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasFactoryTime {
        get { return result.hasFactoryTime; }
      }
      public pb::ByteString FactoryTime {
        get { return result.FactoryTime; }
        set { SetFactoryTime(value); }
      }
      public Builder SetFactoryTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFactoryTime = true;
        result.factoryTime_ = value;
        return this;
      }
      public Builder ClearFactoryTime() {
        PrepareBuilder();
        result.hasFactoryTime = false;
        result.factoryTime_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasXwjChannel {
        get { return result.hasXwjChannel; }
      }
      [global::System.CLSCompliant(false)]
      public uint XwjChannel {
        get { return result.XwjChannel; }
        set { SetXwjChannel(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetXwjChannel(uint value) {
        PrepareBuilder();
        result.hasXwjChannel = true;
        result.xwjChannel_ = value;
        return this;
      }
      public Builder ClearXwjChannel() {
        PrepareBuilder();
        result.hasXwjChannel = false;
        result.xwjChannel_ = 0;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoXwjDataType> DataTypeList {
        get { return PrepareBuilder().dataType_; }
      }
      public int DataTypeCount {
        get { return result.DataTypeCount; }
      }
      public global::BTSPLUS.TProtoXwjDataType GetDataType(int index) {
        return result.GetDataType(index);
      }
      public Builder SetDataType(int index, global::BTSPLUS.TProtoXwjDataType value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dataType_[index] = value;
        return this;
      }
      public Builder SetDataType(int index, global::BTSPLUS.TProtoXwjDataType.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dataType_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDataType(global::BTSPLUS.TProtoXwjDataType value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dataType_.Add(value);
        return this;
      }
      public Builder AddDataType(global::BTSPLUS.TProtoXwjDataType.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dataType_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDataType(scg::IEnumerable<global::BTSPLUS.TProtoXwjDataType> values) {
        PrepareBuilder();
        result.dataType_.Add(values);
        return this;
      }
      public Builder ClearDataType() {
        PrepareBuilder();
        result.dataType_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<float> ChgCurRangeList {
        get { return PrepareBuilder().chgCurRange_; }
      }
      public int ChgCurRangeCount {
        get { return result.ChgCurRangeCount; }
      }
      public float GetChgCurRange(int index) {
        return result.GetChgCurRange(index);
      }
      public Builder SetChgCurRange(int index, float value) {
        PrepareBuilder();
        result.chgCurRange_[index] = value;
        return this;
      }
      public Builder AddChgCurRange(float value) {
        PrepareBuilder();
        result.chgCurRange_.Add(value);
        return this;
      }
      public Builder AddRangeChgCurRange(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.chgCurRange_.Add(values);
        return this;
      }
      public Builder ClearChgCurRange() {
        PrepareBuilder();
        result.chgCurRange_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<float> DchgCurRangeList {
        get { return PrepareBuilder().dchgCurRange_; }
      }
      public int DchgCurRangeCount {
        get { return result.DchgCurRangeCount; }
      }
      public float GetDchgCurRange(int index) {
        return result.GetDchgCurRange(index);
      }
      public Builder SetDchgCurRange(int index, float value) {
        PrepareBuilder();
        result.dchgCurRange_[index] = value;
        return this;
      }
      public Builder AddDchgCurRange(float value) {
        PrepareBuilder();
        result.dchgCurRange_.Add(value);
        return this;
      }
      public Builder AddRangeDchgCurRange(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.dchgCurRange_.Add(values);
        return this;
      }
      public Builder ClearDchgCurRange() {
        PrepareBuilder();
        result.dchgCurRange_.Clear();
        return this;
      }
      
      public bool HasVolRange {
        get { return result.hasVolRange; }
      }
      public float VolRange {
        get { return result.VolRange; }
        set { SetVolRange(value); }
      }
      public Builder SetVolRange(float value) {
        PrepareBuilder();
        result.hasVolRange = true;
        result.volRange_ = value;
        return this;
      }
      public Builder ClearVolRange() {
        PrepareBuilder();
        result.hasVolRange = false;
        result.volRange_ = 0F;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
