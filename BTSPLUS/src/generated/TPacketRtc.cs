// Generated from Server.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TPacketRtc : pb::GeneratedMessage<TPacketRtc, TPacketRtc.Builder>, ProtoInterface {
    private static readonly TPacketRtc defaultInstance = new TPacketRtc().MakeReadOnly();
    private static readonly string[] _tPacketRtcFieldNames = new string[] { "ProcessType", "RtcType", "TimeStamp", "TimeZone" };
    private static readonly uint[] _tPacketRtcFieldTags = new uint[] { 8, 24, 16, 32 };
    
    static TPacketRtc() {
      object.ReferenceEquals(global::BTSPLUS.Server.Descriptor, null);
    }
    
    public const int ProcessTypeFieldNumber = 1;
    private bool hasProcessType;
    private uint processType_;
    public const int TimeStampFieldNumber = 2;
    private bool hasTimeStamp;
    private uint timeStamp_;
    public const int RtcTypeFieldNumber = 3;
    private bool hasRtcType;
    private uint rtcType_;
    public const int TimeZoneFieldNumber = 4;
    private bool hasTimeZone;
    private int timeZone_;
    private int memoizedSerializedSize = -1;

    private TPacketRtc() { }
    
    public static TPacketRtc DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TPacketRtc DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TPacketRtc ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Server.internal__static_BTSPLUS_TPacketRtc__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TPacketRtc, TPacketRtc.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Server.internal__static_BTSPLUS_TPacketRtc__FieldAccessorTable; }
    }
    
    public bool HasProcessType {
      get { return hasProcessType; }
    }
    [global::System.CLSCompliant(false)]
    public uint ProcessType {
      get { return processType_; }
    }
    
    public bool HasTimeStamp {
      get { return hasTimeStamp; }
    }
    [global::System.CLSCompliant(false)]
    public uint TimeStamp {
      get { return timeStamp_; }
    }
    
    public bool HasRtcType {
      get { return hasRtcType; }
    }
    [global::System.CLSCompliant(false)]
    public uint RtcType {
      get { return rtcType_; }
    }
    
    public bool HasTimeZone {
      get { return hasTimeZone; }
    }
    public int TimeZone {
      get { return timeZone_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketRtcFieldNames;
      if (hasProcessType) {
        output.WriteUInt32(1, field_names[0], ProcessType);
      }
      if (hasTimeStamp) {
        output.WriteUInt32(2, field_names[2], TimeStamp);
      }
      if (hasRtcType) {
        output.WriteUInt32(3, field_names[1], RtcType);
      }
      if (hasTimeZone) {
        output.WriteInt32(4, field_names[3], TimeZone);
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
      if (hasProcessType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ProcessType);
      }
      if (hasTimeStamp) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TimeStamp);
      }
      if (hasRtcType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, RtcType);
      }
      if (hasTimeZone) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, TimeZone);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TPacketRtc ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketRtc ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TPacketRtc ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketRtc ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TPacketRtc MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketRtc prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TPacketRtc, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TPacketRtc result;
      public Builder() {
        result = TPacketRtc.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketRtc cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TPacketRtc PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketRtc original = result;
          result = new TPacketRtc();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TPacketRtc MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TPacketRtc.DefaultInstance;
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
        get { return global::BTSPLUS.TPacketRtc.Descriptor; }
      }
      
      public override TPacketRtc DefaultInstanceForType {
        get { return global::BTSPLUS.TPacketRtc.DefaultInstance; }
      }
      
      public override TPacketRtc BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketRtc) {
          return MergeFrom((TPacketRtc) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TPacketRtc other) {
        if (other == global::BTSPLUS.TPacketRtc.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasProcessType) {
          ProcessType = other.ProcessType;
        }
        if (other.HasTimeStamp) {
          TimeStamp = other.TimeStamp;
        }
        if (other.HasRtcType) {
          RtcType = other.RtcType;
        }
        if (other.HasTimeZone) {
          TimeZone = other.TimeZone;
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
            int field_ordinal = global::System.Array.BinarySearch(_tPacketRtcFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketRtcFieldTags[field_ordinal];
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
              result.hasProcessType = input.ReadUInt32(ref result.processType_);
              break;
            }
            case 16: {
              result.hasTimeStamp = input.ReadUInt32(ref result.timeStamp_);
              break;
            }
            case 24: {
              result.hasRtcType = input.ReadUInt32(ref result.rtcType_);
              break;
            }
            case 32: {
              result.hasTimeZone = input.ReadInt32(ref result.timeZone_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasProcessType {
        get { return result.hasProcessType; }
      }
      [global::System.CLSCompliant(false)]
      public uint ProcessType {
        get { return result.ProcessType; }
        set { SetProcessType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetProcessType(uint value) {
        PrepareBuilder();
        result.hasProcessType = true;
        result.processType_ = value;
        return this;
      }
      public Builder ClearProcessType() {
        PrepareBuilder();
        result.hasProcessType = false;
        result.processType_ = 0;
        return this;
      }
      
      public bool HasTimeStamp {
        get { return result.hasTimeStamp; }
      }
      [global::System.CLSCompliant(false)]
      public uint TimeStamp {
        get { return result.TimeStamp; }
        set { SetTimeStamp(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimeStamp(uint value) {
        PrepareBuilder();
        result.hasTimeStamp = true;
        result.timeStamp_ = value;
        return this;
      }
      public Builder ClearTimeStamp() {
        PrepareBuilder();
        result.hasTimeStamp = false;
        result.timeStamp_ = 0;
        return this;
      }
      
      public bool HasRtcType {
        get { return result.hasRtcType; }
      }
      [global::System.CLSCompliant(false)]
      public uint RtcType {
        get { return result.RtcType; }
        set { SetRtcType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRtcType(uint value) {
        PrepareBuilder();
        result.hasRtcType = true;
        result.rtcType_ = value;
        return this;
      }
      public Builder ClearRtcType() {
        PrepareBuilder();
        result.hasRtcType = false;
        result.rtcType_ = 0;
        return this;
      }
      
      public bool HasTimeZone {
        get { return result.hasTimeZone; }
      }
      public int TimeZone {
        get { return result.TimeZone; }
        set { SetTimeZone(value); }
      }
      public Builder SetTimeZone(int value) {
        PrepareBuilder();
        result.hasTimeZone = true;
        result.timeZone_ = value;
        return this;
      }
      public Builder ClearTimeZone() {
        PrepareBuilder();
        result.hasTimeZone = false;
        result.timeZone_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
