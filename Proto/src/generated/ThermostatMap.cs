// Generated from Btscs.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ThermostatMap : pb::GeneratedMessage<ThermostatMap, ThermostatMap.Builder> {
    private static readonly ThermostatMap defaultInstance = new ThermostatMap().MakeReadOnly();
    private static readonly string[] _thermostatMapFieldNames = new string[] { "ChlID", "FloorID", "ThermostatID", "UnitID" };
    private static readonly uint[] _thermostatMapFieldTags = new uint[] { 32, 16, 8, 24 };
    
    static ThermostatMap() {
      object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
    }
    
    public const int ThermostatIDFieldNumber = 1;
    private bool hasThermostatID;
    private int thermostatID_;
    public const int FloorIDFieldNumber = 2;
    private bool hasFloorID;
    private int floorID_;
    public const int UnitIDFieldNumber = 3;
    private bool hasUnitID;
    private int unitID_;
    public const int ChlIDFieldNumber = 4;
    private bool hasChlID;
    private int chlID_;
    private int memoizedSerializedSize = -1;

    private ThermostatMap() { }
    
    public static ThermostatMap DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ThermostatMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ThermostatMap ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_ThermostatMap__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ThermostatMap, ThermostatMap.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_ThermostatMap__FieldAccessorTable; }
    }
    
    public bool HasThermostatID {
      get { return hasThermostatID; }
    }
    public int ThermostatID {
      get { return thermostatID_; }
    }
    
    public bool HasFloorID {
      get { return hasFloorID; }
    }
    public int FloorID {
      get { return floorID_; }
    }
    
    public bool HasUnitID {
      get { return hasUnitID; }
    }
    public int UnitID {
      get { return unitID_; }
    }
    
    public bool HasChlID {
      get { return hasChlID; }
    }
    public int ChlID {
      get { return chlID_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _thermostatMapFieldNames;
      if (hasThermostatID) {
        output.WriteInt32(1, field_names[2], ThermostatID);
      }
      if (hasFloorID) {
        output.WriteInt32(2, field_names[1], FloorID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[3], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(4, field_names[0], ChlID);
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
      if (hasThermostatID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ThermostatID);
      }
      if (hasFloorID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, FloorID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ChlID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static ThermostatMap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ThermostatMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ThermostatMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ThermostatMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ThermostatMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ThermostatMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ThermostatMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ThermostatMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ThermostatMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ThermostatMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private ThermostatMap MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ThermostatMap prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ThermostatMap, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private ThermostatMap result;
      public Builder() {
        result = ThermostatMap.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ThermostatMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private ThermostatMap PrepareBuilder() {
        if (resultIsReadOnly) {
          ThermostatMap original = result;
          result = new ThermostatMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ThermostatMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = ThermostatMap.DefaultInstance;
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
        get { return global::BTSCS.ThermostatMap.Descriptor; }
      }
      
      public override ThermostatMap DefaultInstanceForType {
        get { return global::BTSCS.ThermostatMap.DefaultInstance; }
      }
      
      public override ThermostatMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ThermostatMap) {
          return MergeFrom((ThermostatMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ThermostatMap other) {
        if (other == global::BTSCS.ThermostatMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasThermostatID) {
          ThermostatID = other.ThermostatID;
        }
        if (other.HasFloorID) {
          FloorID = other.FloorID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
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
            int field_ordinal = global::System.Array.BinarySearch(_thermostatMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _thermostatMapFieldTags[field_ordinal];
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
              result.hasThermostatID = input.ReadInt32(ref result.thermostatID_);
              break;
            }
            case 16: {
              result.hasFloorID = input.ReadInt32(ref result.floorID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 32: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasThermostatID {
        get { return result.hasThermostatID; }
      }
      public int ThermostatID {
        get { return result.ThermostatID; }
        set { SetThermostatID(value); }
      }
      public Builder SetThermostatID(int value) {
        PrepareBuilder();
        result.hasThermostatID = true;
        result.thermostatID_ = value;
        return this;
      }
      public Builder ClearThermostatID() {
        PrepareBuilder();
        result.hasThermostatID = false;
        result.thermostatID_ = 0;
        return this;
      }
      
      public bool HasFloorID {
        get { return result.hasFloorID; }
      }
      public int FloorID {
        get { return result.FloorID; }
        set { SetFloorID(value); }
      }
      public Builder SetFloorID(int value) {
        PrepareBuilder();
        result.hasFloorID = true;
        result.floorID_ = value;
        return this;
      }
      public Builder ClearFloorID() {
        PrepareBuilder();
        result.hasFloorID = false;
        result.floorID_ = 0;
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
      
      public bool HasChlID {
        get { return result.hasChlID; }
      }
      public int ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }
      public Builder SetChlID(int value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
