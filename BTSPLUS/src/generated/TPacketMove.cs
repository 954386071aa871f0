// Generated from PlusCmds.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TPacketMove : pb::GeneratedMessage<TPacketMove, TPacketMove.Builder>, ProtoInterface {
    private static readonly TPacketMove defaultInstance = new TPacketMove().MakeReadOnly();
    private static readonly string[] _tPacketMoveFieldNames = new string[] { "ChNo", "FromChNo", "FromDevID", "FromDevType", "Guid", "MoveAux" };
    private static readonly uint[] _tPacketMoveFieldTags = new uint[] { 32, 24, 16, 8, 50, 40 };
    
    static TPacketMove() {
      object.ReferenceEquals(global::BTSPLUS.PlusCmds.Descriptor, null);
    }
    
    public const int FromDevTypeFieldNumber = 1;
    private bool hasFromDevType;
    private uint fromDevType_;
    public const int FromDevIDFieldNumber = 2;
    private bool hasFromDevID;
    private uint fromDevID_;
    public const int FromChNoFieldNumber = 3;
    private bool hasFromChNo;
    private uint fromChNo_;
    public const int ChNoFieldNumber = 4;
    private bool hasChNo;
    private uint chNo_;
    public const int MoveAuxFieldNumber = 5;
    private bool hasMoveAux;
    private bool moveAux_;
    public const int GuidFieldNumber = 6;
    private bool hasGuid;
    private pb::ByteString guid_ = pb::ByteString.Empty;
    private int memoizedSerializedSize = -1;

    private TPacketMove() { }
    
    public static TPacketMove DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TPacketMove DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TPacketMove ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmds.internal__static_BTSPLUS_TPacketMove__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TPacketMove, TPacketMove.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmds.internal__static_BTSPLUS_TPacketMove__FieldAccessorTable; }
    }
    
    public bool HasFromDevType {
      get { return hasFromDevType; }
    }
    [global::System.CLSCompliant(false)]
    public uint FromDevType {
      get { return fromDevType_; }
    }
    
    public bool HasFromDevID {
      get { return hasFromDevID; }
    }
    [global::System.CLSCompliant(false)]
    public uint FromDevID {
      get { return fromDevID_; }
    }
    
    public bool HasFromChNo {
      get { return hasFromChNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint FromChNo {
      get { return fromChNo_; }
    }
    
    public bool HasChNo {
      get { return hasChNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }
    
    public bool HasMoveAux {
      get { return hasMoveAux; }
    }
    public bool MoveAux {
      get { return moveAux_; }
    }
    
    public bool HasGuid {
      get { return hasGuid; }
    }
    public pb::ByteString Guid {
      get { return guid_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketMoveFieldNames;
      if (hasFromDevType) {
        output.WriteUInt32(1, field_names[3], FromDevType);
      }
      if (hasFromDevID) {
        output.WriteUInt32(2, field_names[2], FromDevID);
      }
      if (hasFromChNo) {
        output.WriteUInt32(3, field_names[1], FromChNo);
      }
      if (hasChNo) {
        output.WriteUInt32(4, field_names[0], ChNo);
      }
      if (hasMoveAux) {
        output.WriteBool(5, field_names[5], MoveAux);
      }
      if (hasGuid) {
        output.WriteBytes(6, field_names[4], Guid);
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
      if (hasFromDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FromDevType);
      }
      if (hasFromDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, FromDevID);
      }
      if (hasFromChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, FromChNo);
      }
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, ChNo);
      }
      if (hasMoveAux) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, MoveAux);
      }
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, Guid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TPacketMove ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketMove ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketMove ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketMove ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketMove ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketMove ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketMove ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TPacketMove ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketMove ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketMove ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TPacketMove MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketMove prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TPacketMove, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TPacketMove result;
      public Builder() {
        result = TPacketMove.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketMove cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TPacketMove PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketMove original = result;
          result = new TPacketMove();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TPacketMove MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TPacketMove.DefaultInstance;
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
        get { return global::BTSPLUS.TPacketMove.Descriptor; }
      }
      
      public override TPacketMove DefaultInstanceForType {
        get { return global::BTSPLUS.TPacketMove.DefaultInstance; }
      }
      
      public override TPacketMove BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketMove) {
          return MergeFrom((TPacketMove) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TPacketMove other) {
        if (other == global::BTSPLUS.TPacketMove.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFromDevType) {
          FromDevType = other.FromDevType;
        }
        if (other.HasFromDevID) {
          FromDevID = other.FromDevID;
        }
        if (other.HasFromChNo) {
          FromChNo = other.FromChNo;
        }
        if (other.HasChNo) {
          ChNo = other.ChNo;
        }
        if (other.HasMoveAux) {
          MoveAux = other.MoveAux;
        }
        if (other.HasGuid) {
          Guid = other.Guid;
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
            int field_ordinal = global::System.Array.BinarySearch(_tPacketMoveFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketMoveFieldTags[field_ordinal];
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
              result.hasFromDevType = input.ReadUInt32(ref result.fromDevType_);
              break;
            }
            case 16: {
              result.hasFromDevID = input.ReadUInt32(ref result.fromDevID_);
              break;
            }
            case 24: {
              result.hasFromChNo = input.ReadUInt32(ref result.fromChNo_);
              break;
            }
            case 32: {
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 40: {
              result.hasMoveAux = input.ReadBool(ref result.moveAux_);
              break;
            }
            case 50: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasFromDevType {
        get { return result.hasFromDevType; }
      }
      [global::System.CLSCompliant(false)]
      public uint FromDevType {
        get { return result.FromDevType; }
        set { SetFromDevType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFromDevType(uint value) {
        PrepareBuilder();
        result.hasFromDevType = true;
        result.fromDevType_ = value;
        return this;
      }
      public Builder ClearFromDevType() {
        PrepareBuilder();
        result.hasFromDevType = false;
        result.fromDevType_ = 0;
        return this;
      }
      
      public bool HasFromDevID {
        get { return result.hasFromDevID; }
      }
      [global::System.CLSCompliant(false)]
      public uint FromDevID {
        get { return result.FromDevID; }
        set { SetFromDevID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFromDevID(uint value) {
        PrepareBuilder();
        result.hasFromDevID = true;
        result.fromDevID_ = value;
        return this;
      }
      public Builder ClearFromDevID() {
        PrepareBuilder();
        result.hasFromDevID = false;
        result.fromDevID_ = 0;
        return this;
      }
      
      public bool HasFromChNo {
        get { return result.hasFromChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint FromChNo {
        get { return result.FromChNo; }
        set { SetFromChNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFromChNo(uint value) {
        PrepareBuilder();
        result.hasFromChNo = true;
        result.fromChNo_ = value;
        return this;
      }
      public Builder ClearFromChNo() {
        PrepareBuilder();
        result.hasFromChNo = false;
        result.fromChNo_ = 0;
        return this;
      }
      
      public bool HasChNo {
        get { return result.hasChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }
      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        result.chNo_ = 0;
        return this;
      }
      
      public bool HasMoveAux {
        get { return result.hasMoveAux; }
      }
      public bool MoveAux {
        get { return result.MoveAux; }
        set { SetMoveAux(value); }
      }
      public Builder SetMoveAux(bool value) {
        PrepareBuilder();
        result.hasMoveAux = true;
        result.moveAux_ = value;
        return this;
      }
      public Builder ClearMoveAux() {
        PrepareBuilder();
        result.hasMoveAux = false;
        result.moveAux_ = false;
        return this;
      }
      
      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
