// Generated from DeviceInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoXwjInfo83 : pb::GeneratedMessage<TProtoXwjInfo83, TProtoXwjInfo83.Builder>, ProtoInterface {
    private static readonly TProtoXwjInfo83 defaultInstance = new TProtoXwjInfo83().MakeReadOnly();
    private static readonly string[] _tProtoXwjInfo83FieldNames = new string[] { "ChgRange", "ChlType", "CurrRange", "DChgRange", "Function", "GuidNo", "GuidTime", "InnerResRange", "SoftVersion", "TempRange", "VolRange", "XwjChannel", "XwjNo" };
    private static readonly uint[] _tProtoXwjInfo83FieldTags = new uint[] { 69, 24, 85, 77, 16, 42, 50, 109, 58, 101, 93, 32, 8 };
    
    static TProtoXwjInfo83() {
      object.ReferenceEquals(global::BTSPLUS.DeviceInfo.Descriptor, null);
    }
    
    public const int XwjNoFieldNumber = 1;
    private bool hasXwjNo;
    private uint xwjNo_;
    public const int FunctionFieldNumber = 2;
    private bool hasFunction;
    private uint function_;
    public const int ChlTypeFieldNumber = 3;
    private bool hasChlType;
    private uint chlType_;
    public const int XwjChannelFieldNumber = 4;
    private bool hasXwjChannel;
    private uint xwjChannel_;
    public const int GuidNoFieldNumber = 5;
    private bool hasGuidNo;
    private pb::ByteString guidNo_ = pb::ByteString.Empty;
    public const int GuidTimeFieldNumber = 6;
    private bool hasGuidTime;
    private pb::ByteString guidTime_ = pb::ByteString.Empty;
    public const int SoftVersionFieldNumber = 7;
    private bool hasSoftVersion;
    private pb::ByteString softVersion_ = pb::ByteString.Empty;
    public const int ChgRangeFieldNumber = 8;
    private bool hasChgRange;
    private float chgRange_;
    public const int DChgRangeFieldNumber = 9;
    private bool hasDChgRange;
    private float dChgRange_;
    public const int CurrRangeFieldNumber = 10;
    private pbc::PopsicleList<float> currRange_ = new pbc::PopsicleList<float>();
    public const int VolRangeFieldNumber = 11;
    private bool hasVolRange;
    private float volRange_;
    public const int TempRangeFieldNumber = 12;
    private bool hasTempRange;
    private float tempRange_;
    public const int InnerResRangeFieldNumber = 13;
    private bool hasInnerResRange;
    private float innerResRange_;
    private int memoizedSerializedSize = -1;

    private TProtoXwjInfo83() { }
    
    public static TProtoXwjInfo83 DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoXwjInfo83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoXwjInfo83 ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoXwjInfo83__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoXwjInfo83, TProtoXwjInfo83.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoXwjInfo83__FieldAccessorTable; }
    }
    
    public bool HasXwjNo {
      get { return hasXwjNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint XwjNo {
      get { return xwjNo_; }
    }
    
    public bool HasFunction {
      get { return hasFunction; }
    }
    [global::System.CLSCompliant(false)]
    public uint Function {
      get { return function_; }
    }
    
    public bool HasChlType {
      get { return hasChlType; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChlType {
      get { return chlType_; }
    }
    
    public bool HasXwjChannel {
      get { return hasXwjChannel; }
    }
    [global::System.CLSCompliant(false)]
    public uint XwjChannel {
      get { return xwjChannel_; }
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
    
    public bool HasChgRange {
      get { return hasChgRange; }
    }
    public float ChgRange {
      get { return chgRange_; }
    }
    
    public bool HasDChgRange {
      get { return hasDChgRange; }
    }
    public float DChgRange {
      get { return dChgRange_; }
    }
    
    public scg::IList<float> CurrRangeList {
      get { return pbc::Lists.AsReadOnly(currRange_); }
    }
    public int CurrRangeCount {
      get { return currRange_.Count; }
    }
    public float GetCurrRange(int index) {
      return currRange_[index];
    }
    
    public bool HasVolRange {
      get { return hasVolRange; }
    }
    public float VolRange {
      get { return volRange_; }
    }
    
    public bool HasTempRange {
      get { return hasTempRange; }
    }
    public float TempRange {
      get { return tempRange_; }
    }
    
    public bool HasInnerResRange {
      get { return hasInnerResRange; }
    }
    public float InnerResRange {
      get { return innerResRange_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoXwjInfo83FieldNames;
      if (hasXwjNo) {
        output.WriteUInt32(1, field_names[12], XwjNo);
      }
      if (hasFunction) {
        output.WriteUInt32(2, field_names[4], Function);
      }
      if (hasChlType) {
        output.WriteUInt32(3, field_names[1], ChlType);
      }
      if (hasXwjChannel) {
        output.WriteUInt32(4, field_names[11], XwjChannel);
      }
      if (hasGuidNo) {
        output.WriteBytes(5, field_names[5], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(6, field_names[6], GuidTime);
      }
      if (hasSoftVersion) {
        output.WriteBytes(7, field_names[8], SoftVersion);
      }
      if (hasChgRange) {
        output.WriteFloat(8, field_names[0], ChgRange);
      }
      if (hasDChgRange) {
        output.WriteFloat(9, field_names[3], DChgRange);
      }
      if (currRange_.Count > 0) {
        output.WriteFloatArray(10, field_names[2], currRange_);
      }
      if (hasVolRange) {
        output.WriteFloat(11, field_names[10], VolRange);
      }
      if (hasTempRange) {
        output.WriteFloat(12, field_names[9], TempRange);
      }
      if (hasInnerResRange) {
        output.WriteFloat(13, field_names[7], InnerResRange);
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
      if (hasFunction) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Function);
      }
      if (hasChlType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ChlType);
      }
      if (hasXwjChannel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, XwjChannel);
      }
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, GuidNo);
      }
      if (hasGuidTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, GuidTime);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(7, SoftVersion);
      }
      if (hasChgRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, ChgRange);
      }
      if (hasDChgRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(9, DChgRange);
      }
      {
        int dataSize = 0;
        dataSize = 4 * currRange_.Count;
        size += dataSize;
        size += 1 * currRange_.Count;
      }
      if (hasVolRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(11, VolRange);
      }
      if (hasTempRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(12, TempRange);
      }
      if (hasInnerResRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(13, InnerResRange);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoXwjInfo83 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoXwjInfo83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoXwjInfo83 MakeReadOnly() {
      currRange_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoXwjInfo83 prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoXwjInfo83, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoXwjInfo83 result;
      public Builder() {
        result = TProtoXwjInfo83.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoXwjInfo83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoXwjInfo83 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoXwjInfo83 original = result;
          result = new TProtoXwjInfo83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoXwjInfo83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoXwjInfo83.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoXwjInfo83.Descriptor; }
      }
      
      public override TProtoXwjInfo83 DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoXwjInfo83.DefaultInstance; }
      }
      
      public override TProtoXwjInfo83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoXwjInfo83) {
          return MergeFrom((TProtoXwjInfo83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoXwjInfo83 other) {
        if (other == global::BTSPLUS.TProtoXwjInfo83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasXwjNo) {
          XwjNo = other.XwjNo;
        }
        if (other.HasFunction) {
          Function = other.Function;
        }
        if (other.HasChlType) {
          ChlType = other.ChlType;
        }
        if (other.HasXwjChannel) {
          XwjChannel = other.XwjChannel;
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
        if (other.HasChgRange) {
          ChgRange = other.ChgRange;
        }
        if (other.HasDChgRange) {
          DChgRange = other.DChgRange;
        }
        if (other.currRange_.Count != 0) {
          result.currRange_.Add(other.currRange_);
        }
        if (other.HasVolRange) {
          VolRange = other.VolRange;
        }
        if (other.HasTempRange) {
          TempRange = other.TempRange;
        }
        if (other.HasInnerResRange) {
          InnerResRange = other.InnerResRange;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoXwjInfo83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoXwjInfo83FieldTags[field_ordinal];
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
              result.hasFunction = input.ReadUInt32(ref result.function_);
              break;
            }
            case 24: {
              result.hasChlType = input.ReadUInt32(ref result.chlType_);
              break;
            }
            case 32: {
              result.hasXwjChannel = input.ReadUInt32(ref result.xwjChannel_);
              break;
            }
            case 42: {
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 50: {
              result.hasGuidTime = input.ReadBytes(ref result.guidTime_);
              break;
            }
            case 58: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
            case 69: {
              result.hasChgRange = input.ReadFloat(ref result.chgRange_);
              break;
            }
            case 77: {
              result.hasDChgRange = input.ReadFloat(ref result.dChgRange_);
              break;
            }
            case 82:
            case 85: {
              input.ReadFloatArray(tag, field_name, result.currRange_);
              break;
            }
            case 93: {
              result.hasVolRange = input.ReadFloat(ref result.volRange_);
              break;
            }
            case 101: {
              result.hasTempRange = input.ReadFloat(ref result.tempRange_);
              break;
            }
            case 109: {
              result.hasInnerResRange = input.ReadFloat(ref result.innerResRange_);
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
      
      public bool HasFunction {
        get { return result.hasFunction; }
      }
      [global::System.CLSCompliant(false)]
      public uint Function {
        get { return result.Function; }
        set { SetFunction(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFunction(uint value) {
        PrepareBuilder();
        result.hasFunction = true;
        result.function_ = value;
        return this;
      }
      public Builder ClearFunction() {
        PrepareBuilder();
        result.hasFunction = false;
        result.function_ = 0;
        return this;
      }
      
      public bool HasChlType {
        get { return result.hasChlType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChlType {
        get { return result.ChlType; }
        set { SetChlType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChlType(uint value) {
        PrepareBuilder();
        result.hasChlType = true;
        result.chlType_ = value;
        return this;
      }
      public Builder ClearChlType() {
        PrepareBuilder();
        result.hasChlType = false;
        result.chlType_ = 0;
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
      
      public bool HasChgRange {
        get { return result.hasChgRange; }
      }
      public float ChgRange {
        get { return result.ChgRange; }
        set { SetChgRange(value); }
      }
      public Builder SetChgRange(float value) {
        PrepareBuilder();
        result.hasChgRange = true;
        result.chgRange_ = value;
        return this;
      }
      public Builder ClearChgRange() {
        PrepareBuilder();
        result.hasChgRange = false;
        result.chgRange_ = 0F;
        return this;
      }
      
      public bool HasDChgRange {
        get { return result.hasDChgRange; }
      }
      public float DChgRange {
        get { return result.DChgRange; }
        set { SetDChgRange(value); }
      }
      public Builder SetDChgRange(float value) {
        PrepareBuilder();
        result.hasDChgRange = true;
        result.dChgRange_ = value;
        return this;
      }
      public Builder ClearDChgRange() {
        PrepareBuilder();
        result.hasDChgRange = false;
        result.dChgRange_ = 0F;
        return this;
      }
      
      public pbc::IPopsicleList<float> CurrRangeList {
        get { return PrepareBuilder().currRange_; }
      }
      public int CurrRangeCount {
        get { return result.CurrRangeCount; }
      }
      public float GetCurrRange(int index) {
        return result.GetCurrRange(index);
      }
      public Builder SetCurrRange(int index, float value) {
        PrepareBuilder();
        result.currRange_[index] = value;
        return this;
      }
      public Builder AddCurrRange(float value) {
        PrepareBuilder();
        result.currRange_.Add(value);
        return this;
      }
      public Builder AddRangeCurrRange(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.currRange_.Add(values);
        return this;
      }
      public Builder ClearCurrRange() {
        PrepareBuilder();
        result.currRange_.Clear();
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
      
      public bool HasTempRange {
        get { return result.hasTempRange; }
      }
      public float TempRange {
        get { return result.TempRange; }
        set { SetTempRange(value); }
      }
      public Builder SetTempRange(float value) {
        PrepareBuilder();
        result.hasTempRange = true;
        result.tempRange_ = value;
        return this;
      }
      public Builder ClearTempRange() {
        PrepareBuilder();
        result.hasTempRange = false;
        result.tempRange_ = 0F;
        return this;
      }
      
      public bool HasInnerResRange {
        get { return result.hasInnerResRange; }
      }
      public float InnerResRange {
        get { return result.InnerResRange; }
        set { SetInnerResRange(value); }
      }
      public Builder SetInnerResRange(float value) {
        PrepareBuilder();
        result.hasInnerResRange = true;
        result.innerResRange_ = value;
        return this;
      }
      public Builder ClearInnerResRange() {
        PrepareBuilder();
        result.hasInnerResRange = false;
        result.innerResRange_ = 0F;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
