// Generated from RtData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoSystemInfo : pb::GeneratedMessage<TProtoSystemInfo, TProtoSystemInfo.Builder>, ProtoInterface {
    private static readonly TProtoSystemInfo defaultInstance = new TProtoSystemInfo().MakeReadOnly();
    private static readonly string[] _tProtoSystemInfoFieldNames = new string[] { "CupRate", "DiskInfo", "TotalMemory", "UsedMemory" };
    private static readonly uint[] _tProtoSystemInfoFieldTags = new uint[] { 13, 34, 16, 24 };
    
    static TProtoSystemInfo() {
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }
    
    public const int CupRateFieldNumber = 1;
    private bool hasCupRate;
    private float cupRate_;
    public const int TotalMemoryFieldNumber = 2;
    private bool hasTotalMemory;
    private ulong totalMemory_;
    public const int UsedMemoryFieldNumber = 3;
    private bool hasUsedMemory;
    private ulong usedMemory_;
    public const int DiskInfoFieldNumber = 4;
    private pbc::PopsicleList<global::BTSPLUS.TProtoDiskInfo> diskInfo_ = new pbc::PopsicleList<global::BTSPLUS.TProtoDiskInfo>();
    private int memoizedSerializedSize = -1;

    private TProtoSystemInfo() { }
    
    public static TProtoSystemInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoSystemInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoSystemInfo ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoSystemInfo__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoSystemInfo, TProtoSystemInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoSystemInfo__FieldAccessorTable; }
    }
    
    public bool HasCupRate {
      get { return hasCupRate; }
    }
    public float CupRate {
      get { return cupRate_; }
    }
    
    public bool HasTotalMemory {
      get { return hasTotalMemory; }
    }
    [global::System.CLSCompliant(false)]
    public ulong TotalMemory {
      get { return totalMemory_; }
    }
    
    public bool HasUsedMemory {
      get { return hasUsedMemory; }
    }
    [global::System.CLSCompliant(false)]
    public ulong UsedMemory {
      get { return usedMemory_; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoDiskInfo> DiskInfoList {
      get { return diskInfo_; }
    }
    public int DiskInfoCount {
      get { return diskInfo_.Count; }
    }
    public global::BTSPLUS.TProtoDiskInfo GetDiskInfo(int index) {
      return diskInfo_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoSystemInfoFieldNames;
      if (hasCupRate) {
        output.WriteFloat(1, field_names[0], CupRate);
      }
      if (hasTotalMemory) {
        output.WriteUInt64(2, field_names[2], TotalMemory);
      }
      if (hasUsedMemory) {
        output.WriteUInt64(3, field_names[3], UsedMemory);
      }
      if (diskInfo_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoDiskInfo>(4, field_names[1], diskInfo_);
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
      if (hasCupRate) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, CupRate);
      }
      if (hasTotalMemory) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, TotalMemory);
      }
      if (hasUsedMemory) {
        size += pb::CodedOutputStream.ComputeUInt64Size(3, UsedMemory);
      }
      foreach (global::BTSPLUS.TProtoDiskInfo element in DiskInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoSystemInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoSystemInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoSystemInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoSystemInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoSystemInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoSystemInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoSystemInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoSystemInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoSystemInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoSystemInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoSystemInfo MakeReadOnly() {
      diskInfo_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoSystemInfo prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoSystemInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoSystemInfo result;
      public Builder() {
        result = TProtoSystemInfo.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoSystemInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoSystemInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSystemInfo original = result;
          result = new TProtoSystemInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoSystemInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoSystemInfo.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoSystemInfo.Descriptor; }
      }
      
      public override TProtoSystemInfo DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoSystemInfo.DefaultInstance; }
      }
      
      public override TProtoSystemInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSystemInfo) {
          return MergeFrom((TProtoSystemInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoSystemInfo other) {
        if (other == global::BTSPLUS.TProtoSystemInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCupRate) {
          CupRate = other.CupRate;
        }
        if (other.HasTotalMemory) {
          TotalMemory = other.TotalMemory;
        }
        if (other.HasUsedMemory) {
          UsedMemory = other.UsedMemory;
        }
        if (other.diskInfo_.Count != 0) {
          result.diskInfo_.Add(other.diskInfo_);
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSystemInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSystemInfoFieldTags[field_ordinal];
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
            case 13: {
              result.hasCupRate = input.ReadFloat(ref result.cupRate_);
              break;
            }
            case 16: {
              result.hasTotalMemory = input.ReadUInt64(ref result.totalMemory_);
              break;
            }
            case 24: {
              result.hasUsedMemory = input.ReadUInt64(ref result.usedMemory_);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.diskInfo_, global::BTSPLUS.TProtoDiskInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasCupRate {
        get { return result.hasCupRate; }
      }
      public float CupRate {
        get { return result.CupRate; }
        set { SetCupRate(value); }
      }
      public Builder SetCupRate(float value) {
        PrepareBuilder();
        result.hasCupRate = true;
        result.cupRate_ = value;
        return this;
      }
      public Builder ClearCupRate() {
        PrepareBuilder();
        result.hasCupRate = false;
        result.cupRate_ = 0F;
        return this;
      }
      
      public bool HasTotalMemory {
        get { return result.hasTotalMemory; }
      }
      [global::System.CLSCompliant(false)]
      public ulong TotalMemory {
        get { return result.TotalMemory; }
        set { SetTotalMemory(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTotalMemory(ulong value) {
        PrepareBuilder();
        result.hasTotalMemory = true;
        result.totalMemory_ = value;
        return this;
      }
      public Builder ClearTotalMemory() {
        PrepareBuilder();
        result.hasTotalMemory = false;
        result.totalMemory_ = 0UL;
        return this;
      }
      
      public bool HasUsedMemory {
        get { return result.hasUsedMemory; }
      }
      [global::System.CLSCompliant(false)]
      public ulong UsedMemory {
        get { return result.UsedMemory; }
        set { SetUsedMemory(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetUsedMemory(ulong value) {
        PrepareBuilder();
        result.hasUsedMemory = true;
        result.usedMemory_ = value;
        return this;
      }
      public Builder ClearUsedMemory() {
        PrepareBuilder();
        result.hasUsedMemory = false;
        result.usedMemory_ = 0UL;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoDiskInfo> DiskInfoList {
        get { return PrepareBuilder().diskInfo_; }
      }
      public int DiskInfoCount {
        get { return result.DiskInfoCount; }
      }
      public global::BTSPLUS.TProtoDiskInfo GetDiskInfo(int index) {
        return result.GetDiskInfo(index);
      }
      public Builder SetDiskInfo(int index, global::BTSPLUS.TProtoDiskInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.diskInfo_[index] = value;
        return this;
      }
      public Builder SetDiskInfo(int index, global::BTSPLUS.TProtoDiskInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.diskInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDiskInfo(global::BTSPLUS.TProtoDiskInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.diskInfo_.Add(value);
        return this;
      }
      public Builder AddDiskInfo(global::BTSPLUS.TProtoDiskInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.diskInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDiskInfo(scg::IEnumerable<global::BTSPLUS.TProtoDiskInfo> values) {
        PrepareBuilder();
        result.diskInfo_.Add(values);
        return this;
      }
      public Builder ClearDiskInfo() {
        PrepareBuilder();
        result.diskInfo_.Clear();
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
