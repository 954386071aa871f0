// Generated from StepInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TExternalDevMapInfo : pb::GeneratedMessage<TExternalDevMapInfo, TExternalDevMapInfo.Builder>, ProtoInterface {
    private static readonly TExternalDevMapInfo defaultInstance = new TExternalDevMapInfo().MakeReadOnly();
    private static readonly string[] _tExternalDevMapInfoFieldNames = new string[] { "Chl", "DevType", "PlcInfo", "SignalNum", "VirtualAuxId" };
    private static readonly uint[] _tExternalDevMapInfoFieldTags = new uint[] { 40, 8, 34, 24, 16 };
    
    static TExternalDevMapInfo() {
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }
    
    public const int DevTypeFieldNumber = 1;
    private bool hasDevType;
    private uint devType_;
    public const int VirtualAuxIdFieldNumber = 2;
    private bool hasVirtualAuxId;
    private uint virtualAuxId_;
    public const int SignalNumFieldNumber = 3;
    private pbc::PopsicleList<uint> signalNum_ = new pbc::PopsicleList<uint>();
    public const int PlcInfoFieldNumber = 4;
    private pbc::PopsicleList<global::BTSPLUS.TExternalDevPlcInfo> plcInfo_ = new pbc::PopsicleList<global::BTSPLUS.TExternalDevPlcInfo>();
    public const int ChlFieldNumber = 5;
    private bool hasChl;
    private uint chl_;
    private int memoizedSerializedSize = -1;

    private TExternalDevMapInfo() { }
    
    public static TExternalDevMapInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TExternalDevMapInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TExternalDevMapInfo ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TExternalDevMapInfo__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TExternalDevMapInfo, TExternalDevMapInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TExternalDevMapInfo__FieldAccessorTable; }
    }
    
    public bool HasDevType {
      get { return hasDevType; }
    }
    [global::System.CLSCompliant(false)]
    public uint DevType {
      get { return devType_; }
    }
    
    public bool HasVirtualAuxId {
      get { return hasVirtualAuxId; }
    }
    [global::System.CLSCompliant(false)]
    public uint VirtualAuxId {
      get { return virtualAuxId_; }
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> SignalNumList {
      get { return pbc::Lists.AsReadOnly(signalNum_); }
    }
    public int SignalNumCount {
      get { return signalNum_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetSignalNum(int index) {
      return signalNum_[index];
    }
    
    public scg::IList<global::BTSPLUS.TExternalDevPlcInfo> PlcInfoList {
      get { return plcInfo_; }
    }
    public int PlcInfoCount {
      get { return plcInfo_.Count; }
    }
    public global::BTSPLUS.TExternalDevPlcInfo GetPlcInfo(int index) {
      return plcInfo_[index];
    }
    
    public bool HasChl {
      get { return hasChl; }
    }
    [global::System.CLSCompliant(false)]
    public uint Chl {
      get { return chl_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tExternalDevMapInfoFieldNames;
      if (hasDevType) {
        output.WriteUInt32(1, field_names[1], DevType);
      }
      if (hasVirtualAuxId) {
        output.WriteUInt32(2, field_names[4], VirtualAuxId);
      }
      if (signalNum_.Count > 0) {
        output.WriteUInt32Array(3, field_names[3], signalNum_);
      }
      if (plcInfo_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TExternalDevPlcInfo>(4, field_names[2], plcInfo_);
      }
      if (hasChl) {
        output.WriteUInt32(5, field_names[0], Chl);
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
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DevType);
      }
      if (hasVirtualAuxId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, VirtualAuxId);
      }
      {
        int dataSize = 0;
        foreach (uint element in SignalNumList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * signalNum_.Count;
      }
      foreach (global::BTSPLUS.TExternalDevPlcInfo element in PlcInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      if (hasChl) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Chl);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TExternalDevMapInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TExternalDevMapInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TExternalDevMapInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TExternalDevMapInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TExternalDevMapInfo MakeReadOnly() {
      signalNum_.MakeReadOnly();
      plcInfo_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TExternalDevMapInfo prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TExternalDevMapInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TExternalDevMapInfo result;
      public Builder() {
        result = TExternalDevMapInfo.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TExternalDevMapInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TExternalDevMapInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TExternalDevMapInfo original = result;
          result = new TExternalDevMapInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TExternalDevMapInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TExternalDevMapInfo.DefaultInstance;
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
        get { return global::BTSPLUS.TExternalDevMapInfo.Descriptor; }
      }
      
      public override TExternalDevMapInfo DefaultInstanceForType {
        get { return global::BTSPLUS.TExternalDevMapInfo.DefaultInstance; }
      }
      
      public override TExternalDevMapInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TExternalDevMapInfo) {
          return MergeFrom((TExternalDevMapInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TExternalDevMapInfo other) {
        if (other == global::BTSPLUS.TExternalDevMapInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasVirtualAuxId) {
          VirtualAuxId = other.VirtualAuxId;
        }
        if (other.signalNum_.Count != 0) {
          result.signalNum_.Add(other.signalNum_);
        }
        if (other.plcInfo_.Count != 0) {
          result.plcInfo_.Add(other.plcInfo_);
        }
        if (other.HasChl) {
          Chl = other.Chl;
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
            int field_ordinal = global::System.Array.BinarySearch(_tExternalDevMapInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tExternalDevMapInfoFieldTags[field_ordinal];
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
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasVirtualAuxId = input.ReadUInt32(ref result.virtualAuxId_);
              break;
            }
            case 26:
            case 24: {
              input.ReadUInt32Array(tag, field_name, result.signalNum_);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.plcInfo_, global::BTSPLUS.TExternalDevPlcInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 40: {
              result.hasChl = input.ReadUInt32(ref result.chl_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasDevType {
        get { return result.hasDevType; }
      }
      [global::System.CLSCompliant(false)]
      public uint DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetDevType(uint value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }
      
      public bool HasVirtualAuxId {
        get { return result.hasVirtualAuxId; }
      }
      [global::System.CLSCompliant(false)]
      public uint VirtualAuxId {
        get { return result.VirtualAuxId; }
        set { SetVirtualAuxId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetVirtualAuxId(uint value) {
        PrepareBuilder();
        result.hasVirtualAuxId = true;
        result.virtualAuxId_ = value;
        return this;
      }
      public Builder ClearVirtualAuxId() {
        PrepareBuilder();
        result.hasVirtualAuxId = false;
        result.virtualAuxId_ = 0;
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> SignalNumList {
        get { return PrepareBuilder().signalNum_; }
      }
      public int SignalNumCount {
        get { return result.SignalNumCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetSignalNum(int index) {
        return result.GetSignalNum(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSignalNum(int index, uint value) {
        PrepareBuilder();
        result.signalNum_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddSignalNum(uint value) {
        PrepareBuilder();
        result.signalNum_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeSignalNum(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.signalNum_.Add(values);
        return this;
      }
      public Builder ClearSignalNum() {
        PrepareBuilder();
        result.signalNum_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TExternalDevPlcInfo> PlcInfoList {
        get { return PrepareBuilder().plcInfo_; }
      }
      public int PlcInfoCount {
        get { return result.PlcInfoCount; }
      }
      public global::BTSPLUS.TExternalDevPlcInfo GetPlcInfo(int index) {
        return result.GetPlcInfo(index);
      }
      public Builder SetPlcInfo(int index, global::BTSPLUS.TExternalDevPlcInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcInfo_[index] = value;
        return this;
      }
      public Builder SetPlcInfo(int index, global::BTSPLUS.TExternalDevPlcInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.plcInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddPlcInfo(global::BTSPLUS.TExternalDevPlcInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcInfo_.Add(value);
        return this;
      }
      public Builder AddPlcInfo(global::BTSPLUS.TExternalDevPlcInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.plcInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangePlcInfo(scg::IEnumerable<global::BTSPLUS.TExternalDevPlcInfo> values) {
        PrepareBuilder();
        result.plcInfo_.Add(values);
        return this;
      }
      public Builder ClearPlcInfo() {
        PrepareBuilder();
        result.plcInfo_.Clear();
        return this;
      }
      
      public bool HasChl {
        get { return result.hasChl; }
      }
      [global::System.CLSCompliant(false)]
      public uint Chl {
        get { return result.Chl; }
        set { SetChl(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChl(uint value) {
        PrepareBuilder();
        result.hasChl = true;
        result.chl_ = value;
        return this;
      }
      public Builder ClearChl() {
        PrepareBuilder();
        result.hasChl = false;
        result.chl_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
