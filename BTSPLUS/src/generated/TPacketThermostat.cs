// Generated from Server.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TPacketThermostat : pb::GeneratedMessage<TPacketThermostat, TPacketThermostat.Builder>, ProtoInterface {
    private static readonly TPacketThermostat defaultInstance = new TPacketThermostat().MakeReadOnly();
    private static readonly string[] _tPacketThermostatFieldNames = new string[] { "DevType", "Devs", "ExternalDevMapInfo", "Operation", "Thermostat" };
    private static readonly uint[] _tPacketThermostatFieldTags = new uint[] { 8, 34, 42, 16, 26 };
    
    static TPacketThermostat() {
      object.ReferenceEquals(global::BTSPLUS.Server.Descriptor, null);
    }
    
    public const int DevTypeFieldNumber = 1;
    private bool hasDevType;
    private uint devType_;
    public const int OperationFieldNumber = 2;
    private bool hasOperation;
    private uint operation_;
    public const int ThermostatFieldNumber = 3;
    private bool hasThermostat;
    private global::BTSPLUS.TThermostatMap thermostat_;
    public const int DevsFieldNumber = 4;
    private pbc::PopsicleList<global::BTSPLUS.TThermostatMap> devs_ = new pbc::PopsicleList<global::BTSPLUS.TThermostatMap>();
    public const int ExternalDevMapInfoFieldNumber = 5;
    private pbc::PopsicleList<global::BTSPLUS.TExternalDevMapInfo> externalDevMapInfo_ = new pbc::PopsicleList<global::BTSPLUS.TExternalDevMapInfo>();
    private int memoizedSerializedSize = -1;

    private TPacketThermostat() { }
    
    public static TPacketThermostat DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TPacketThermostat DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TPacketThermostat ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Server.internal__static_BTSPLUS_TPacketThermostat__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TPacketThermostat, TPacketThermostat.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Server.internal__static_BTSPLUS_TPacketThermostat__FieldAccessorTable; }
    }
    
    public bool HasDevType {
      get { return hasDevType; }
    }
    [global::System.CLSCompliant(false)]
    public uint DevType {
      get { return devType_; }
    }
    
    public bool HasOperation {
      get { return hasOperation; }
    }
    [global::System.CLSCompliant(false)]
    public uint Operation {
      get { return operation_; }
    }
    
    public bool HasThermostat {
      get { return hasThermostat; }
    }
    public global::BTSPLUS.TThermostatMap Thermostat {
      get { return thermostat_ ?? global::BTSPLUS.TThermostatMap.DefaultInstance; }
    }
    
    public scg::IList<global::BTSPLUS.TThermostatMap> DevsList {
      get { return devs_; }
    }
    public int DevsCount {
      get { return devs_.Count; }
    }
    public global::BTSPLUS.TThermostatMap GetDevs(int index) {
      return devs_[index];
    }
    
    public scg::IList<global::BTSPLUS.TExternalDevMapInfo> ExternalDevMapInfoList {
      get { return externalDevMapInfo_; }
    }
    public int ExternalDevMapInfoCount {
      get { return externalDevMapInfo_.Count; }
    }
    public global::BTSPLUS.TExternalDevMapInfo GetExternalDevMapInfo(int index) {
      return externalDevMapInfo_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketThermostatFieldNames;
      if (hasDevType) {
        output.WriteUInt32(1, field_names[0], DevType);
      }
      if (hasOperation) {
        output.WriteUInt32(2, field_names[3], Operation);
      }
      if (hasThermostat) {
        output.WriteMessage(3, field_names[4], Thermostat);
      }
      if (devs_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TThermostatMap>(4, field_names[1], devs_);
      }
      if (externalDevMapInfo_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TExternalDevMapInfo>(5, field_names[2], externalDevMapInfo_);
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
      if (hasOperation) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Operation);
      }
      if (hasThermostat) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Thermostat);
      }
      foreach (global::BTSPLUS.TThermostatMap element in DevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      foreach (global::BTSPLUS.TExternalDevMapInfo element in ExternalDevMapInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TPacketThermostat ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketThermostat ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketThermostat ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketThermostat ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketThermostat ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketThermostat ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketThermostat ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TPacketThermostat ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketThermostat ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketThermostat ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TPacketThermostat MakeReadOnly() {
      devs_.MakeReadOnly();
      externalDevMapInfo_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketThermostat prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TPacketThermostat, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TPacketThermostat result;
      public Builder() {
        result = TPacketThermostat.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketThermostat cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TPacketThermostat PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketThermostat original = result;
          result = new TPacketThermostat();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TPacketThermostat MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TPacketThermostat.DefaultInstance;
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
        get { return global::BTSPLUS.TPacketThermostat.Descriptor; }
      }
      
      public override TPacketThermostat DefaultInstanceForType {
        get { return global::BTSPLUS.TPacketThermostat.DefaultInstance; }
      }
      
      public override TPacketThermostat BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketThermostat) {
          return MergeFrom((TPacketThermostat) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TPacketThermostat other) {
        if (other == global::BTSPLUS.TPacketThermostat.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasOperation) {
          Operation = other.Operation;
        }
        if (other.HasThermostat) {
          MergeThermostat(other.Thermostat);
        }
        if (other.devs_.Count != 0) {
          result.devs_.Add(other.devs_);
        }
        if (other.externalDevMapInfo_.Count != 0) {
          result.externalDevMapInfo_.Add(other.externalDevMapInfo_);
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
            int field_ordinal = global::System.Array.BinarySearch(_tPacketThermostatFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketThermostatFieldTags[field_ordinal];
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
              result.hasOperation = input.ReadUInt32(ref result.operation_);
              break;
            }
            case 26: {
              global::BTSPLUS.TThermostatMap.Builder subBuilder = global::BTSPLUS.TThermostatMap.CreateBuilder();
              if (result.hasThermostat) {
                subBuilder.MergeFrom(Thermostat);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Thermostat = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.devs_, global::BTSPLUS.TThermostatMap.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              input.ReadMessageArray(tag, field_name, result.externalDevMapInfo_, global::BTSPLUS.TExternalDevMapInfo.DefaultInstance, extensionRegistry);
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
      
      public bool HasOperation {
        get { return result.hasOperation; }
      }
      [global::System.CLSCompliant(false)]
      public uint Operation {
        get { return result.Operation; }
        set { SetOperation(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetOperation(uint value) {
        PrepareBuilder();
        result.hasOperation = true;
        result.operation_ = value;
        return this;
      }
      public Builder ClearOperation() {
        PrepareBuilder();
        result.hasOperation = false;
        result.operation_ = 0;
        return this;
      }
      
      public bool HasThermostat {
        get { return result.hasThermostat; }
      }
      public global::BTSPLUS.TThermostatMap Thermostat {
        get { return result.Thermostat; }
        set { SetThermostat(value); }
      }
      public Builder SetThermostat(global::BTSPLUS.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasThermostat = true;
        result.thermostat_ = value;
        return this;
      }
      public Builder SetThermostat(global::BTSPLUS.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasThermostat = true;
        result.thermostat_ = builderForValue.Build();
        return this;
      }
      public Builder MergeThermostat(global::BTSPLUS.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasThermostat &&
            result.thermostat_ != global::BTSPLUS.TThermostatMap.DefaultInstance) {
            result.thermostat_ = global::BTSPLUS.TThermostatMap.CreateBuilder(result.thermostat_).MergeFrom(value).BuildPartial();
        } else {
          result.thermostat_ = value;
        }
        result.hasThermostat = true;
        return this;
      }
      public Builder ClearThermostat() {
        PrepareBuilder();
        result.hasThermostat = false;
        result.thermostat_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TThermostatMap> DevsList {
        get { return PrepareBuilder().devs_; }
      }
      public int DevsCount {
        get { return result.DevsCount; }
      }
      public global::BTSPLUS.TThermostatMap GetDevs(int index) {
        return result.GetDevs(index);
      }
      public Builder SetDevs(int index, global::BTSPLUS.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_[index] = value;
        return this;
      }
      public Builder SetDevs(int index, global::BTSPLUS.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDevs(global::BTSPLUS.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_.Add(value);
        return this;
      }
      public Builder AddDevs(global::BTSPLUS.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDevs(scg::IEnumerable<global::BTSPLUS.TThermostatMap> values) {
        PrepareBuilder();
        result.devs_.Add(values);
        return this;
      }
      public Builder ClearDevs() {
        PrepareBuilder();
        result.devs_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TExternalDevMapInfo> ExternalDevMapInfoList {
        get { return PrepareBuilder().externalDevMapInfo_; }
      }
      public int ExternalDevMapInfoCount {
        get { return result.ExternalDevMapInfoCount; }
      }
      public global::BTSPLUS.TExternalDevMapInfo GetExternalDevMapInfo(int index) {
        return result.GetExternalDevMapInfo(index);
      }
      public Builder SetExternalDevMapInfo(int index, global::BTSPLUS.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.externalDevMapInfo_[index] = value;
        return this;
      }
      public Builder SetExternalDevMapInfo(int index, global::BTSPLUS.TExternalDevMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.externalDevMapInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddExternalDevMapInfo(global::BTSPLUS.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.externalDevMapInfo_.Add(value);
        return this;
      }
      public Builder AddExternalDevMapInfo(global::BTSPLUS.TExternalDevMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.externalDevMapInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeExternalDevMapInfo(scg::IEnumerable<global::BTSPLUS.TExternalDevMapInfo> values) {
        PrepareBuilder();
        result.externalDevMapInfo_.Add(values);
        return this;
      }
      public Builder ClearExternalDevMapInfo() {
        PrepareBuilder();
        result.externalDevMapInfo_.Clear();
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
