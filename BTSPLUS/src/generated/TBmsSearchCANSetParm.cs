// Generated from BmsSearch.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TBmsSearchCANSetParm : pb::GeneratedMessage<TBmsSearchCANSetParm, TBmsSearchCANSetParm.Builder>, ProtoInterface {
    private static readonly TBmsSearchCANSetParm defaultInstance = new TBmsSearchCANSetParm().MakeReadOnly();
    private static readonly string[] _tBmsSearchCANSetParmFieldNames = new string[] { "ActivateCfg", "BoxChl", "BoxType", "CANType", "CanFDAccelerate", "CmdType", "FrameInterval", "SearchTime" };
    private static readonly uint[] _tBmsSearchCANSetParmFieldTags = new uint[] { 66, 32, 24, 8, 16, 56, 40, 48 };
    
    static TBmsSearchCANSetParm() {
      object.ReferenceEquals(global::BTSPLUS.BmsSearch.Descriptor, null);
    }
    
    public const int CANTypeFieldNumber = 1;
    private bool hasCANType;
    private uint cANType_;
    public const int CanFDAccelerateFieldNumber = 2;
    private bool hasCanFDAccelerate;
    private uint canFDAccelerate_;
    public const int BoxTypeFieldNumber = 3;
    private bool hasBoxType;
    private uint boxType_;
    public const int BoxChlFieldNumber = 4;
    private bool hasBoxChl;
    private uint boxChl_;
    public const int FrameIntervalFieldNumber = 5;
    private bool hasFrameInterval;
    private uint frameInterval_;
    public const int SearchTimeFieldNumber = 6;
    private bool hasSearchTime;
    private uint searchTime_;
    public const int CmdTypeFieldNumber = 7;
    private bool hasCmdType;
    private uint cmdType_;
    public const int ActivateCfgFieldNumber = 8;
    private pbc::PopsicleList<global::BTSPLUS.TCANActivateCfg> activateCfg_ = new pbc::PopsicleList<global::BTSPLUS.TCANActivateCfg>();
    private int memoizedSerializedSize = -1;

    private TBmsSearchCANSetParm() { }
    
    public static TBmsSearchCANSetParm DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TBmsSearchCANSetParm DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TBmsSearchCANSetParm ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.BmsSearch.internal__static_BTSPLUS_TBmsSearchCANSetParm__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TBmsSearchCANSetParm, TBmsSearchCANSetParm.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.BmsSearch.internal__static_BTSPLUS_TBmsSearchCANSetParm__FieldAccessorTable; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      public enum CANTYPE {
        CAN = 0,
        CAN_FD = 1,
      }
      public enum ENABLE {
        ENABLE_FD_ACCELERATE_OFF = 0,
        ENABLE_FD_ACCELERATE_ON = 1,
      }
    }
    #endregion
    
    public bool HasCANType {
      get { return hasCANType; }
    }
    [global::System.CLSCompliant(false)]
    public uint CANType {
      get { return cANType_; }
    }
    
    public bool HasCanFDAccelerate {
      get { return hasCanFDAccelerate; }
    }
    [global::System.CLSCompliant(false)]
    public uint CanFDAccelerate {
      get { return canFDAccelerate_; }
    }
    
    public bool HasBoxType {
      get { return hasBoxType; }
    }
    [global::System.CLSCompliant(false)]
    public uint BoxType {
      get { return boxType_; }
    }
    
    public bool HasBoxChl {
      get { return hasBoxChl; }
    }
    [global::System.CLSCompliant(false)]
    public uint BoxChl {
      get { return boxChl_; }
    }
    
    public bool HasFrameInterval {
      get { return hasFrameInterval; }
    }
    [global::System.CLSCompliant(false)]
    public uint FrameInterval {
      get { return frameInterval_; }
    }
    
    public bool HasSearchTime {
      get { return hasSearchTime; }
    }
    [global::System.CLSCompliant(false)]
    public uint SearchTime {
      get { return searchTime_; }
    }
    
    public bool HasCmdType {
      get { return hasCmdType; }
    }
    [global::System.CLSCompliant(false)]
    public uint CmdType {
      get { return cmdType_; }
    }
    
    public scg::IList<global::BTSPLUS.TCANActivateCfg> ActivateCfgList {
      get { return activateCfg_; }
    }
    public int ActivateCfgCount {
      get { return activateCfg_.Count; }
    }
    public global::BTSPLUS.TCANActivateCfg GetActivateCfg(int index) {
      return activateCfg_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tBmsSearchCANSetParmFieldNames;
      if (hasCANType) {
        output.WriteUInt32(1, field_names[3], CANType);
      }
      if (hasCanFDAccelerate) {
        output.WriteUInt32(2, field_names[4], CanFDAccelerate);
      }
      if (hasBoxType) {
        output.WriteUInt32(3, field_names[2], BoxType);
      }
      if (hasBoxChl) {
        output.WriteUInt32(4, field_names[1], BoxChl);
      }
      if (hasFrameInterval) {
        output.WriteUInt32(5, field_names[6], FrameInterval);
      }
      if (hasSearchTime) {
        output.WriteUInt32(6, field_names[7], SearchTime);
      }
      if (hasCmdType) {
        output.WriteUInt32(7, field_names[5], CmdType);
      }
      if (activateCfg_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TCANActivateCfg>(8, field_names[0], activateCfg_);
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
      if (hasCANType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CANType);
      }
      if (hasCanFDAccelerate) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CanFDAccelerate);
      }
      if (hasBoxType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, BoxType);
      }
      if (hasBoxChl) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, BoxChl);
      }
      if (hasFrameInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, FrameInterval);
      }
      if (hasSearchTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, SearchTime);
      }
      if (hasCmdType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, CmdType);
      }
      foreach (global::BTSPLUS.TCANActivateCfg element in ActivateCfgList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TBmsSearchCANSetParm ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TBmsSearchCANSetParm ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TBmsSearchCANSetParm ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TBmsSearchCANSetParm ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TBmsSearchCANSetParm ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TBmsSearchCANSetParm ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TBmsSearchCANSetParm ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TBmsSearchCANSetParm ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TBmsSearchCANSetParm ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TBmsSearchCANSetParm ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TBmsSearchCANSetParm MakeReadOnly() {
      activateCfg_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TBmsSearchCANSetParm prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TBmsSearchCANSetParm, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TBmsSearchCANSetParm result;
      public Builder() {
        result = TBmsSearchCANSetParm.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TBmsSearchCANSetParm cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TBmsSearchCANSetParm PrepareBuilder() {
        if (resultIsReadOnly) {
          TBmsSearchCANSetParm original = result;
          result = new TBmsSearchCANSetParm();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TBmsSearchCANSetParm MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TBmsSearchCANSetParm.DefaultInstance;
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
        get { return global::BTSPLUS.TBmsSearchCANSetParm.Descriptor; }
      }
      
      public override TBmsSearchCANSetParm DefaultInstanceForType {
        get { return global::BTSPLUS.TBmsSearchCANSetParm.DefaultInstance; }
      }
      
      public override TBmsSearchCANSetParm BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TBmsSearchCANSetParm) {
          return MergeFrom((TBmsSearchCANSetParm) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TBmsSearchCANSetParm other) {
        if (other == global::BTSPLUS.TBmsSearchCANSetParm.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCANType) {
          CANType = other.CANType;
        }
        if (other.HasCanFDAccelerate) {
          CanFDAccelerate = other.CanFDAccelerate;
        }
        if (other.HasBoxType) {
          BoxType = other.BoxType;
        }
        if (other.HasBoxChl) {
          BoxChl = other.BoxChl;
        }
        if (other.HasFrameInterval) {
          FrameInterval = other.FrameInterval;
        }
        if (other.HasSearchTime) {
          SearchTime = other.SearchTime;
        }
        if (other.HasCmdType) {
          CmdType = other.CmdType;
        }
        if (other.activateCfg_.Count != 0) {
          result.activateCfg_.Add(other.activateCfg_);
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
            int field_ordinal = global::System.Array.BinarySearch(_tBmsSearchCANSetParmFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tBmsSearchCANSetParmFieldTags[field_ordinal];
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
              result.hasCANType = input.ReadUInt32(ref result.cANType_);
              break;
            }
            case 16: {
              result.hasCanFDAccelerate = input.ReadUInt32(ref result.canFDAccelerate_);
              break;
            }
            case 24: {
              result.hasBoxType = input.ReadUInt32(ref result.boxType_);
              break;
            }
            case 32: {
              result.hasBoxChl = input.ReadUInt32(ref result.boxChl_);
              break;
            }
            case 40: {
              result.hasFrameInterval = input.ReadUInt32(ref result.frameInterval_);
              break;
            }
            case 48: {
              result.hasSearchTime = input.ReadUInt32(ref result.searchTime_);
              break;
            }
            case 56: {
              result.hasCmdType = input.ReadUInt32(ref result.cmdType_);
              break;
            }
            case 66: {
              input.ReadMessageArray(tag, field_name, result.activateCfg_, global::BTSPLUS.TCANActivateCfg.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasCANType {
        get { return result.hasCANType; }
      }
      [global::System.CLSCompliant(false)]
      public uint CANType {
        get { return result.CANType; }
        set { SetCANType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCANType(uint value) {
        PrepareBuilder();
        result.hasCANType = true;
        result.cANType_ = value;
        return this;
      }
      public Builder ClearCANType() {
        PrepareBuilder();
        result.hasCANType = false;
        result.cANType_ = 0;
        return this;
      }
      
      public bool HasCanFDAccelerate {
        get { return result.hasCanFDAccelerate; }
      }
      [global::System.CLSCompliant(false)]
      public uint CanFDAccelerate {
        get { return result.CanFDAccelerate; }
        set { SetCanFDAccelerate(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCanFDAccelerate(uint value) {
        PrepareBuilder();
        result.hasCanFDAccelerate = true;
        result.canFDAccelerate_ = value;
        return this;
      }
      public Builder ClearCanFDAccelerate() {
        PrepareBuilder();
        result.hasCanFDAccelerate = false;
        result.canFDAccelerate_ = 0;
        return this;
      }
      
      public bool HasBoxType {
        get { return result.hasBoxType; }
      }
      [global::System.CLSCompliant(false)]
      public uint BoxType {
        get { return result.BoxType; }
        set { SetBoxType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBoxType(uint value) {
        PrepareBuilder();
        result.hasBoxType = true;
        result.boxType_ = value;
        return this;
      }
      public Builder ClearBoxType() {
        PrepareBuilder();
        result.hasBoxType = false;
        result.boxType_ = 0;
        return this;
      }
      
      public bool HasBoxChl {
        get { return result.hasBoxChl; }
      }
      [global::System.CLSCompliant(false)]
      public uint BoxChl {
        get { return result.BoxChl; }
        set { SetBoxChl(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBoxChl(uint value) {
        PrepareBuilder();
        result.hasBoxChl = true;
        result.boxChl_ = value;
        return this;
      }
      public Builder ClearBoxChl() {
        PrepareBuilder();
        result.hasBoxChl = false;
        result.boxChl_ = 0;
        return this;
      }
      
      public bool HasFrameInterval {
        get { return result.hasFrameInterval; }
      }
      [global::System.CLSCompliant(false)]
      public uint FrameInterval {
        get { return result.FrameInterval; }
        set { SetFrameInterval(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFrameInterval(uint value) {
        PrepareBuilder();
        result.hasFrameInterval = true;
        result.frameInterval_ = value;
        return this;
      }
      public Builder ClearFrameInterval() {
        PrepareBuilder();
        result.hasFrameInterval = false;
        result.frameInterval_ = 0;
        return this;
      }
      
      public bool HasSearchTime {
        get { return result.hasSearchTime; }
      }
      [global::System.CLSCompliant(false)]
      public uint SearchTime {
        get { return result.SearchTime; }
        set { SetSearchTime(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSearchTime(uint value) {
        PrepareBuilder();
        result.hasSearchTime = true;
        result.searchTime_ = value;
        return this;
      }
      public Builder ClearSearchTime() {
        PrepareBuilder();
        result.hasSearchTime = false;
        result.searchTime_ = 0;
        return this;
      }
      
      public bool HasCmdType {
        get { return result.hasCmdType; }
      }
      [global::System.CLSCompliant(false)]
      public uint CmdType {
        get { return result.CmdType; }
        set { SetCmdType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetCmdType(uint value) {
        PrepareBuilder();
        result.hasCmdType = true;
        result.cmdType_ = value;
        return this;
      }
      public Builder ClearCmdType() {
        PrepareBuilder();
        result.hasCmdType = false;
        result.cmdType_ = 0;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TCANActivateCfg> ActivateCfgList {
        get { return PrepareBuilder().activateCfg_; }
      }
      public int ActivateCfgCount {
        get { return result.ActivateCfgCount; }
      }
      public global::BTSPLUS.TCANActivateCfg GetActivateCfg(int index) {
        return result.GetActivateCfg(index);
      }
      public Builder SetActivateCfg(int index, global::BTSPLUS.TCANActivateCfg value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.activateCfg_[index] = value;
        return this;
      }
      public Builder SetActivateCfg(int index, global::BTSPLUS.TCANActivateCfg.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.activateCfg_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddActivateCfg(global::BTSPLUS.TCANActivateCfg value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.activateCfg_.Add(value);
        return this;
      }
      public Builder AddActivateCfg(global::BTSPLUS.TCANActivateCfg.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.activateCfg_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeActivateCfg(scg::IEnumerable<global::BTSPLUS.TCANActivateCfg> values) {
        PrepareBuilder();
        result.activateCfg_.Add(values);
        return this;
      }
      public Builder ClearActivateCfg() {
        PrepareBuilder();
        result.activateCfg_.Clear();
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
