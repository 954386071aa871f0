// Generated from StepData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoDtdt : pb::GeneratedMessage<TProtoDtdt, TProtoDtdt.Builder>, ProtoInterface {
    private static readonly TProtoDtdt defaultInstance = new TProtoDtdt().MakeReadOnly();
    private static readonly string[] _tProtoDtdtFieldNames = new string[] { "TheDT", "Timedt" };
    private static readonly uint[] _tProtoDtdtFieldTags = new uint[] { 13, 16 };
    
    static TProtoDtdt() {
      object.ReferenceEquals(global::BTSPLUS.StepData.Descriptor, null);
    }
    
    public const int TheDTFieldNumber = 1;
    private bool hasTheDT;
    private float theDT_;
    public const int TimedtFieldNumber = 2;
    private bool hasTimedt;
    private uint timedt_;
    private int memoizedSerializedSize = -1;

    private TProtoDtdt() { }
    
    public static TProtoDtdt DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoDtdt DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoDtdt ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoDtdt__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoDtdt, TProtoDtdt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepData.internal__static_BTSPLUS_TProtoDtdt__FieldAccessorTable; }
    }
    
    public bool HasTheDT {
      get { return hasTheDT; }
    }
    public float TheDT {
      get { return theDT_; }
    }
    
    public bool HasTimedt {
      get { return hasTimedt; }
    }
    [global::System.CLSCompliant(false)]
    public uint Timedt {
      get { return timedt_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoDtdtFieldNames;
      if (hasTheDT) {
        output.WriteFloat(1, field_names[0], TheDT);
      }
      if (hasTimedt) {
        output.WriteUInt32(2, field_names[1], Timedt);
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
      if (hasTheDT) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, TheDT);
      }
      if (hasTimedt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Timedt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoDtdt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoDtdt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoDtdt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoDtdt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoDtdt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoDtdt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoDtdt ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoDtdt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoDtdt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoDtdt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoDtdt MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoDtdt prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoDtdt, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoDtdt result;
      public Builder() {
        result = TProtoDtdt.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoDtdt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoDtdt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoDtdt original = result;
          result = new TProtoDtdt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoDtdt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoDtdt.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoDtdt.Descriptor; }
      }
      
      public override TProtoDtdt DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoDtdt.DefaultInstance; }
      }
      
      public override TProtoDtdt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoDtdt) {
          return MergeFrom((TProtoDtdt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoDtdt other) {
        if (other == global::BTSPLUS.TProtoDtdt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTheDT) {
          TheDT = other.TheDT;
        }
        if (other.HasTimedt) {
          Timedt = other.Timedt;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoDtdtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoDtdtFieldTags[field_ordinal];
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
              result.hasTheDT = input.ReadFloat(ref result.theDT_);
              break;
            }
            case 16: {
              result.hasTimedt = input.ReadUInt32(ref result.timedt_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasTheDT {
        get { return result.hasTheDT; }
      }
      public float TheDT {
        get { return result.TheDT; }
        set { SetTheDT(value); }
      }
      public Builder SetTheDT(float value) {
        PrepareBuilder();
        result.hasTheDT = true;
        result.theDT_ = value;
        return this;
      }
      public Builder ClearTheDT() {
        PrepareBuilder();
        result.hasTheDT = false;
        result.theDT_ = 0F;
        return this;
      }
      
      public bool HasTimedt {
        get { return result.hasTimedt; }
      }
      [global::System.CLSCompliant(false)]
      public uint Timedt {
        get { return result.Timedt; }
        set { SetTimedt(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTimedt(uint value) {
        PrepareBuilder();
        result.hasTimedt = true;
        result.timedt_ = value;
        return this;
      }
      public Builder ClearTimedt() {
        PrepareBuilder();
        result.hasTimedt = false;
        result.timedt_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
