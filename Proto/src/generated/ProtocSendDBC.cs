// Generated from SendDBC.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ProtocSendDBC : pb::GeneratedMessage<ProtocSendDBC, ProtocSendDBC.Builder> {
    private static readonly ProtocSendDBC defaultInstance = new ProtocSendDBC().MakeReadOnly();
    private static readonly string[] _protocSendDBCFieldNames = new string[] { "CanDbcCount", "CanID", "DBCData", "DevID", "DevType", "RealChl", "Rs485BinData", "Rs485DbcCount", "SmbusBin", "SmbusPath", "SnedType", "UnitID" };
    private static readonly uint[] _protocSendDBCFieldTags = new uint[] { 56, 32, 82, 16, 8, 40, 90, 64, 98, 74, 48, 24 };
    
    static ProtocSendDBC() {
      object.ReferenceEquals(global::BTSCS.SendDBC.Descriptor, null);
    }
    
    public const int DevTypeFieldNumber = 1;
    private bool hasDevType;
    private int devType_;
    public const int DevIDFieldNumber = 2;
    private bool hasDevID;
    private int devID_;
    public const int UnitIDFieldNumber = 3;
    private bool hasUnitID;
    private int unitID_;
    public const int CanIDFieldNumber = 4;
    private bool hasCanID;
    private uint canID_;
    public const int RealChlFieldNumber = 5;
    private bool hasRealChl;
    private int realChl_;
    public const int SnedTypeFieldNumber = 6;
    private bool hasSnedType;
    private uint snedType_;
    public const int CanDbcCountFieldNumber = 7;
    private bool hasCanDbcCount;
    private uint canDbcCount_;
    public const int Rs485DbcCountFieldNumber = 8;
    private bool hasRs485DbcCount;
    private uint rs485DbcCount_;
    public const int SmbusPathFieldNumber = 9;
    private bool hasSmbusPath;
    private string smbusPath_ = "";
    public const int DBCDataFieldNumber = 10;
    private pbc::PopsicleList<global::BTSCS.DBCItem> dBCData_ = new pbc::PopsicleList<global::BTSCS.DBCItem>();
    public const int Rs485BinDataFieldNumber = 11;
    private pbc::PopsicleList<global::BTSCS.DBCItem> rs485BinData_ = new pbc::PopsicleList<global::BTSCS.DBCItem>();
    public const int SmbusBinFieldNumber = 12;
    private pbc::PopsicleList<global::BTSCS.SmbusItem> smbusBin_ = new pbc::PopsicleList<global::BTSCS.SmbusItem>();
    private int memoizedSerializedSize = -1;

    private ProtocSendDBC() { }
    
    public static ProtocSendDBC DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ProtocSendDBC DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ProtocSendDBC ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.SendDBC.internal__static_BTSCS_ProtocSendDBC__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ProtocSendDBC, ProtocSendDBC.Builder> InternalFieldAccessors {
      get { return global::BTSCS.SendDBC.internal__static_BTSCS_ProtocSendDBC__FieldAccessorTable; }
    }
    
    public bool HasDevType {
      get { return hasDevType; }
    }
    public int DevType {
      get { return devType_; }
    }
    
    public bool HasDevID {
      get { return hasDevID; }
    }
    public int DevID {
      get { return devID_; }
    }
    
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    public int UnitID {
      get { return unitID_; }
    }
    
    public bool HasCanID {
      get { return hasCanID; }
    }
    [global::System.CLSCompliant(false)]
    public uint CanID {
      get { return canID_; }
    }
    
    public bool HasRealChl {
      get { return hasRealChl; }
    }
    public int RealChl {
      get { return realChl_; }
    }
    
    public bool HasSnedType {
      get { return hasSnedType; }
    }
    [global::System.CLSCompliant(false)]
    public uint SnedType {
      get { return snedType_; }
    }
    
    public bool HasCanDbcCount {
      get { return hasCanDbcCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint CanDbcCount {
      get { return canDbcCount_; }
    }
    
    public bool HasRs485DbcCount {
      get { return hasRs485DbcCount; }
    }
    [global::System.CLSCompliant(false)]
    public uint Rs485DbcCount {
      get { return rs485DbcCount_; }
    }
    
    public bool HasSmbusPath {
      get { return hasSmbusPath; }
    }
    public string SmbusPath {
      get { return smbusPath_; }
    }
    
    public scg::IList<global::BTSCS.DBCItem> DBCDataList {
      get { return dBCData_; }
    }
    public int DBCDataCount {
      get { return dBCData_.Count; }
    }
    public global::BTSCS.DBCItem GetDBCData(int index) {
      return dBCData_[index];
    }
    
    public scg::IList<global::BTSCS.DBCItem> Rs485BinDataList {
      get { return rs485BinData_; }
    }
    public int Rs485BinDataCount {
      get { return rs485BinData_.Count; }
    }
    public global::BTSCS.DBCItem GetRs485BinData(int index) {
      return rs485BinData_[index];
    }
    
    public scg::IList<global::BTSCS.SmbusItem> SmbusBinList {
      get { return smbusBin_; }
    }
    public int SmbusBinCount {
      get { return smbusBin_.Count; }
    }
    public global::BTSCS.SmbusItem GetSmbusBin(int index) {
      return smbusBin_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSendDBCFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[4], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[3], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[11], UnitID);
      }
      if (hasCanID) {
        output.WriteUInt32(4, field_names[1], CanID);
      }
      if (hasRealChl) {
        output.WriteInt32(5, field_names[5], RealChl);
      }
      if (hasSnedType) {
        output.WriteUInt32(6, field_names[10], SnedType);
      }
      if (hasCanDbcCount) {
        output.WriteUInt32(7, field_names[0], CanDbcCount);
      }
      if (hasRs485DbcCount) {
        output.WriteUInt32(8, field_names[7], Rs485DbcCount);
      }
      if (hasSmbusPath) {
        output.WriteString(9, field_names[9], SmbusPath);
      }
      if (dBCData_.Count > 0) {
        output.WriteMessageArray<global::BTSCS.DBCItem>(10, field_names[2], dBCData_);
      }
      if (rs485BinData_.Count > 0) {
        output.WriteMessageArray<global::BTSCS.DBCItem>(11, field_names[6], rs485BinData_);
      }
      if (smbusBin_.Count > 0) {
        output.WriteMessageArray<global::BTSCS.SmbusItem>(12, field_names[8], smbusBin_);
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
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      if (hasCanID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, CanID);
      }
      if (hasRealChl) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, RealChl);
      }
      if (hasSnedType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, SnedType);
      }
      if (hasCanDbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, CanDbcCount);
      }
      if (hasRs485DbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, Rs485DbcCount);
      }
      if (hasSmbusPath) {
        size += pb::CodedOutputStream.ComputeStringSize(9, SmbusPath);
      }
      foreach (global::BTSCS.DBCItem element in DBCDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      foreach (global::BTSCS.DBCItem element in Rs485BinDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, element);
      }
      foreach (global::BTSCS.SmbusItem element in SmbusBinList) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static ProtocSendDBC ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProtocSendDBC ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ProtocSendDBC ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProtocSendDBC ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private ProtocSendDBC MakeReadOnly() {
      dBCData_.MakeReadOnly();
      rs485BinData_.MakeReadOnly();
      smbusBin_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocSendDBC prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ProtocSendDBC, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private ProtocSendDBC result;
      public Builder() {
        result = ProtocSendDBC.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocSendDBC cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private ProtocSendDBC PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSendDBC original = result;
          result = new ProtocSendDBC();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ProtocSendDBC MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = ProtocSendDBC.DefaultInstance;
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
        get { return global::BTSCS.ProtocSendDBC.Descriptor; }
      }
      
      public override ProtocSendDBC DefaultInstanceForType {
        get { return global::BTSCS.ProtocSendDBC.DefaultInstance; }
      }
      
      public override ProtocSendDBC BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSendDBC) {
          return MergeFrom((ProtocSendDBC) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ProtocSendDBC other) {
        if (other == global::BTSCS.ProtocSendDBC.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasCanID) {
          CanID = other.CanID;
        }
        if (other.HasRealChl) {
          RealChl = other.RealChl;
        }
        if (other.HasSnedType) {
          SnedType = other.SnedType;
        }
        if (other.HasCanDbcCount) {
          CanDbcCount = other.CanDbcCount;
        }
        if (other.HasRs485DbcCount) {
          Rs485DbcCount = other.Rs485DbcCount;
        }
        if (other.HasSmbusPath) {
          SmbusPath = other.SmbusPath;
        }
        if (other.dBCData_.Count != 0) {
          result.dBCData_.Add(other.dBCData_);
        }
        if (other.rs485BinData_.Count != 0) {
          result.rs485BinData_.Add(other.rs485BinData_);
        }
        if (other.smbusBin_.Count != 0) {
          result.smbusBin_.Add(other.smbusBin_);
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
            int field_ordinal = global::System.Array.BinarySearch(_protocSendDBCFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSendDBCFieldTags[field_ordinal];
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
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 32: {
              result.hasCanID = input.ReadUInt32(ref result.canID_);
              break;
            }
            case 40: {
              result.hasRealChl = input.ReadInt32(ref result.realChl_);
              break;
            }
            case 48: {
              result.hasSnedType = input.ReadUInt32(ref result.snedType_);
              break;
            }
            case 56: {
              result.hasCanDbcCount = input.ReadUInt32(ref result.canDbcCount_);
              break;
            }
            case 64: {
              result.hasRs485DbcCount = input.ReadUInt32(ref result.rs485DbcCount_);
              break;
            }
            case 74: {
              result.hasSmbusPath = input.ReadString(ref result.smbusPath_);
              break;
            }
            case 82: {
              input.ReadMessageArray(tag, field_name, result.dBCData_, global::BTSCS.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 90: {
              input.ReadMessageArray(tag, field_name, result.rs485BinData_, global::BTSCS.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 98: {
              input.ReadMessageArray(tag, field_name, result.smbusBin_, global::BTSCS.SmbusItem.DefaultInstance, extensionRegistry);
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
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }
      public Builder SetDevType(int value) {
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
      
      public bool HasDevID {
        get { return result.hasDevID; }
      }
      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }
      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }
      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }
      
      public bool HasUnitID {
        get { return result.hasUnitID; }
      }
      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }
      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }
      
      public bool HasCanID {
        get { return result.hasCanID; }
      }
      [global::System.CLSCompliant(false)]
      public uint CanID {
        get { return result.CanID; }
        set { SetCanID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCanID(uint value) {
        PrepareBuilder();
        result.hasCanID = true;
        result.canID_ = value;
        return this;
      }
      public Builder ClearCanID() {
        PrepareBuilder();
        result.hasCanID = false;
        result.canID_ = 0;
        return this;
      }
      
      public bool HasRealChl {
        get { return result.hasRealChl; }
      }
      public int RealChl {
        get { return result.RealChl; }
        set { SetRealChl(value); }
      }
      public Builder SetRealChl(int value) {
        PrepareBuilder();
        result.hasRealChl = true;
        result.realChl_ = value;
        return this;
      }
      public Builder ClearRealChl() {
        PrepareBuilder();
        result.hasRealChl = false;
        result.realChl_ = 0;
        return this;
      }
      
      public bool HasSnedType {
        get { return result.hasSnedType; }
      }
      [global::System.CLSCompliant(false)]
      public uint SnedType {
        get { return result.SnedType; }
        set { SetSnedType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSnedType(uint value) {
        PrepareBuilder();
        result.hasSnedType = true;
        result.snedType_ = value;
        return this;
      }
      public Builder ClearSnedType() {
        PrepareBuilder();
        result.hasSnedType = false;
        result.snedType_ = 0;
        return this;
      }
      
      public bool HasCanDbcCount {
        get { return result.hasCanDbcCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint CanDbcCount {
        get { return result.CanDbcCount; }
        set { SetCanDbcCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCanDbcCount(uint value) {
        PrepareBuilder();
        result.hasCanDbcCount = true;
        result.canDbcCount_ = value;
        return this;
      }
      public Builder ClearCanDbcCount() {
        PrepareBuilder();
        result.hasCanDbcCount = false;
        result.canDbcCount_ = 0;
        return this;
      }
      
      public bool HasRs485DbcCount {
        get { return result.hasRs485DbcCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint Rs485DbcCount {
        get { return result.Rs485DbcCount; }
        set { SetRs485DbcCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRs485DbcCount(uint value) {
        PrepareBuilder();
        result.hasRs485DbcCount = true;
        result.rs485DbcCount_ = value;
        return this;
      }
      public Builder ClearRs485DbcCount() {
        PrepareBuilder();
        result.hasRs485DbcCount = false;
        result.rs485DbcCount_ = 0;
        return this;
      }
      
      public bool HasSmbusPath {
        get { return result.hasSmbusPath; }
      }
      public string SmbusPath {
        get { return result.SmbusPath; }
        set { SetSmbusPath(value); }
      }
      public Builder SetSmbusPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmbusPath = true;
        result.smbusPath_ = value;
        return this;
      }
      public Builder ClearSmbusPath() {
        PrepareBuilder();
        result.hasSmbusPath = false;
        result.smbusPath_ = "";
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSCS.DBCItem> DBCDataList {
        get { return PrepareBuilder().dBCData_; }
      }
      public int DBCDataCount {
        get { return result.DBCDataCount; }
      }
      public global::BTSCS.DBCItem GetDBCData(int index) {
        return result.GetDBCData(index);
      }
      public Builder SetDBCData(int index, global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBCData_[index] = value;
        return this;
      }
      public Builder SetDBCData(int index, global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBCData_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDBCData(global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBCData_.Add(value);
        return this;
      }
      public Builder AddDBCData(global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBCData_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDBCData(scg::IEnumerable<global::BTSCS.DBCItem> values) {
        PrepareBuilder();
        result.dBCData_.Add(values);
        return this;
      }
      public Builder ClearDBCData() {
        PrepareBuilder();
        result.dBCData_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSCS.DBCItem> Rs485BinDataList {
        get { return PrepareBuilder().rs485BinData_; }
      }
      public int Rs485BinDataCount {
        get { return result.Rs485BinDataCount; }
      }
      public global::BTSCS.DBCItem GetRs485BinData(int index) {
        return result.GetRs485BinData(index);
      }
      public Builder SetRs485BinData(int index, global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_[index] = value;
        return this;
      }
      public Builder SetRs485BinData(int index, global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddRs485BinData(global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_.Add(value);
        return this;
      }
      public Builder AddRs485BinData(global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeRs485BinData(scg::IEnumerable<global::BTSCS.DBCItem> values) {
        PrepareBuilder();
        result.rs485BinData_.Add(values);
        return this;
      }
      public Builder ClearRs485BinData() {
        PrepareBuilder();
        result.rs485BinData_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSCS.SmbusItem> SmbusBinList {
        get { return PrepareBuilder().smbusBin_; }
      }
      public int SmbusBinCount {
        get { return result.SmbusBinCount; }
      }
      public global::BTSCS.SmbusItem GetSmbusBin(int index) {
        return result.GetSmbusBin(index);
      }
      public Builder SetSmbusBin(int index, global::BTSCS.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusBin_[index] = value;
        return this;
      }
      public Builder SetSmbusBin(int index, global::BTSCS.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusBin_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddSmbusBin(global::BTSCS.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusBin_.Add(value);
        return this;
      }
      public Builder AddSmbusBin(global::BTSCS.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusBin_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeSmbusBin(scg::IEnumerable<global::BTSCS.SmbusItem> values) {
        PrepareBuilder();
        result.smbusBin_.Add(values);
        return this;
      }
      public Builder ClearSmbusBin() {
        PrepareBuilder();
        result.smbusBin_.Clear();
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
