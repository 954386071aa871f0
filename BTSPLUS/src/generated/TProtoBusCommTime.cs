// Generated from StepData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoBusCommTime : pb::GeneratedMessage<TProtoBusCommTime, TProtoBusCommTime.Builder>, ProtoInterface {
    private static readonly TProtoBusCommTime defaultInstance = new TProtoBusCommTime().MakeReadOnly();
    private static readonly string[] _tProtoBusCommTimeFieldNames = new string[] { "BusesIndex", "Rs485ReadNum", "SingleTimeOut", "TimeOutNum" };
    private static readonly uint[] _tProtoBusCommTimeFieldTags = new uint[] { 8, 32, 16, 24 };
    
    static TProtoBusCommTime() {
      object.ReferenceEquals(global::BTSPLUS.StepData.Descriptor, null);
    }
    
    public const int BusesIndexFieldNumber = 1;
    private bool hasBusesIndex;
    private uint busesIndex_;
    public const int SingleTimeOutFieldNumber = 2;
    private bool hasSingleTimeOut;
    private uint singleTimeOut_;
    public const int TimeOutNumFieldNumber = 3;
    private bool hasTimeOutNum;
    private uint timeOutNum_;
    public const int Rs485ReadNumFieldNumber = 4;
    private bool hasRs485ReadNum;
    private uint rs485ReadNum_;
    private int memoizedSerializedSize = -1;

    private TProtoBusCommTime() { }
    
    public static TProtoBusCommTime DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoBusCommTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoBusCommTime ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoBusCommTime__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoBusCommTime, TProtoBusCommTime.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoBusCommTime__FieldAccessorTable; }
    }
    
    public bool HasBusesIndex {
      get { return hasBusesIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint BusesIndex {
      get { return busesIndex_; }
    }
    
    public bool HasSingleTimeOut {
      get { return hasSingleTimeOut; }
    }
    [global::System.CLSCompliant(false)]
    public uint SingleTimeOut {
      get { return singleTimeOut_; }
    }
    
    public bool HasTimeOutNum {
      get { return hasTimeOutNum; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeOutNum {
      get { return timeOutNum_; }
    }
    
    public bool HasRs485ReadNum {
      get { return hasRs485ReadNum; }
    }
    [global::System.CLSCompliant(false)]
    public uint Rs485ReadNum {
      get { return rs485ReadNum_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoBusCommTimeFieldNames;
      if (hasBusesIndex) {
        output.WriteUInt32(1, field_names[0], BusesIndex);
      }
      if (hasSingleTimeOut) {
        output.WriteUInt32(2, field_names[2], SingleTimeOut);
      }
      if (hasTimeOutNum) {
        output.WriteUInt32(3, field_names[3], TimeOutNum);
      }
      if (hasRs485ReadNum) {
        output.WriteUInt32(4, field_names[1], Rs485ReadNum);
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
      if (hasBusesIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, BusesIndex);
      }
      if (hasSingleTimeOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SingleTimeOut);
      }
      if (hasTimeOutNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TimeOutNum);
      }
      if (hasRs485ReadNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, Rs485ReadNum);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoBusCommTime ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoBusCommTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoBusCommTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoBusCommTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoBusCommTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoBusCommTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoBusCommTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoBusCommTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoBusCommTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoBusCommTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoBusCommTime MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoBusCommTime prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoBusCommTime, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoBusCommTime result;
      public Builder() {
        result = TProtoBusCommTime.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoBusCommTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoBusCommTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoBusCommTime original = result;
          result = new TProtoBusCommTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoBusCommTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoBusCommTime.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoBusCommTime.Descriptor; }
      }
      
      public override TProtoBusCommTime DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoBusCommTime.DefaultInstance; }
      }
      
      public override TProtoBusCommTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoBusCommTime) {
          return MergeFrom((TProtoBusCommTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoBusCommTime other) {
        if (other == global::BTSPLUS.TProtoBusCommTime.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBusesIndex) {
          BusesIndex = other.BusesIndex;
        }
        if (other.HasSingleTimeOut) {
          SingleTimeOut = other.SingleTimeOut;
        }
        if (other.HasTimeOutNum) {
          TimeOutNum = other.TimeOutNum;
        }
        if (other.HasRs485ReadNum) {
          Rs485ReadNum = other.Rs485ReadNum;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoBusCommTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoBusCommTimeFieldTags[field_ordinal];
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
              result.hasBusesIndex = input.ReadUInt32(ref result.busesIndex_);
              break;
            }
            case 16: {
              result.hasSingleTimeOut = input.ReadUInt32(ref result.singleTimeOut_);
              break;
            }
            case 24: {
              result.hasTimeOutNum = input.ReadUInt32(ref result.timeOutNum_);
              break;
            }
            case 32: {
              result.hasRs485ReadNum = input.ReadUInt32(ref result.rs485ReadNum_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasBusesIndex {
        get { return result.hasBusesIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint BusesIndex {
        get { return result.BusesIndex; }
        set { SetBusesIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBusesIndex(uint value) {
        PrepareBuilder();
        result.hasBusesIndex = true;
        result.busesIndex_ = value;
        return this;
      }
      public Builder ClearBusesIndex() {
        PrepareBuilder();
        result.hasBusesIndex = false;
        result.busesIndex_ = 0;
        return this;
      }
      
      public bool HasSingleTimeOut {
        get { return result.hasSingleTimeOut; }
      }
      [global::System.CLSCompliant(false)]
      public uint SingleTimeOut {
        get { return result.SingleTimeOut; }
        set { SetSingleTimeOut(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSingleTimeOut(uint value) {
        PrepareBuilder();
        result.hasSingleTimeOut = true;
        result.singleTimeOut_ = value;
        return this;
      }
      public Builder ClearSingleTimeOut() {
        PrepareBuilder();
        result.hasSingleTimeOut = false;
        result.singleTimeOut_ = 0;
        return this;
      }
      
      public bool HasTimeOutNum {
        get { return result.hasTimeOutNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimeOutNum {
        get { return result.TimeOutNum; }
        set { SetTimeOutNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimeOutNum(uint value) {
        PrepareBuilder();
        result.hasTimeOutNum = true;
        result.timeOutNum_ = value;
        return this;
      }
      public Builder ClearTimeOutNum() {
        PrepareBuilder();
        result.hasTimeOutNum = false;
        result.timeOutNum_ = 0;
        return this;
      }
      
      public bool HasRs485ReadNum {
        get { return result.hasRs485ReadNum; }
      }
      [global::System.CLSCompliant(false)]
      public uint Rs485ReadNum {
        get { return result.Rs485ReadNum; }
        set { SetRs485ReadNum(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRs485ReadNum(uint value) {
        PrepareBuilder();
        result.hasRs485ReadNum = true;
        result.rs485ReadNum_ = value;
        return this;
      }
      public Builder ClearRs485ReadNum() {
        PrepareBuilder();
        result.hasRs485ReadNum = false;
        result.rs485ReadNum_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
