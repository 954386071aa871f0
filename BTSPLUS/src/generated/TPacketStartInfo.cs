// Generated from ChlCtrl.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TPacketStartInfo : pb::GeneratedMessage<TPacketStartInfo, TPacketStartInfo.Builder>, ProtoInterface {
    private static readonly TPacketStartInfo defaultInstance = new TPacketStartInfo().MakeReadOnly();
    private static readonly string[] _tPacketStartInfoFieldNames = new string[] { "ChAndStep" };
    private static readonly uint[] _tPacketStartInfoFieldTags = new uint[] { 10 };
    
    static TPacketStartInfo() {
      object.ReferenceEquals(global::BTSPLUS.ChlCtrl.Descriptor, null);
    }
    
    public const int ChAndStepFieldNumber = 1;
    private pbc::PopsicleList<global::BTSPLUS.TStartChlStep> chAndStep_ = new pbc::PopsicleList<global::BTSPLUS.TStartChlStep>();
    private int memoizedSerializedSize = -1;

    private TPacketStartInfo() { }
    
    public static TPacketStartInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TPacketStartInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TPacketStartInfo ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ChlCtrl.internal__static_BTSPLUS_TPacketStartInfo__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TPacketStartInfo, TPacketStartInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ChlCtrl.internal__static_BTSPLUS_TPacketStartInfo__FieldAccessorTable; }
    }
    
    public scg::IList<global::BTSPLUS.TStartChlStep> ChAndStepList {
      get { return chAndStep_; }
    }
    public int ChAndStepCount {
      get { return chAndStep_.Count; }
    }
    public global::BTSPLUS.TStartChlStep GetChAndStep(int index) {
      return chAndStep_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketStartInfoFieldNames;
      if (chAndStep_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TStartChlStep>(1, field_names[0], chAndStep_);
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
      foreach (global::BTSPLUS.TStartChlStep element in ChAndStepList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TPacketStartInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketStartInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TPacketStartInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketStartInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TPacketStartInfo MakeReadOnly() {
      chAndStep_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketStartInfo prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TPacketStartInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TPacketStartInfo result;
      public Builder() {
        result = TPacketStartInfo.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketStartInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TPacketStartInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStartInfo original = result;
          result = new TPacketStartInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TPacketStartInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TPacketStartInfo.DefaultInstance;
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
        get { return global::BTSPLUS.TPacketStartInfo.Descriptor; }
      }
      
      public override TPacketStartInfo DefaultInstanceForType {
        get { return global::BTSPLUS.TPacketStartInfo.DefaultInstance; }
      }
      
      public override TPacketStartInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStartInfo) {
          return MergeFrom((TPacketStartInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TPacketStartInfo other) {
        if (other == global::BTSPLUS.TPacketStartInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.chAndStep_.Count != 0) {
          result.chAndStep_.Add(other.chAndStep_);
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
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStartInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStartInfoFieldTags[field_ordinal];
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
            case 10: {
              input.ReadMessageArray(tag, field_name, result.chAndStep_, global::BTSPLUS.TStartChlStep.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public pbc::IPopsicleList<global::BTSPLUS.TStartChlStep> ChAndStepList {
        get { return PrepareBuilder().chAndStep_; }
      }
      public int ChAndStepCount {
        get { return result.ChAndStepCount; }
      }
      public global::BTSPLUS.TStartChlStep GetChAndStep(int index) {
        return result.GetChAndStep(index);
      }
      public Builder SetChAndStep(int index, global::BTSPLUS.TStartChlStep value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chAndStep_[index] = value;
        return this;
      }
      public Builder SetChAndStep(int index, global::BTSPLUS.TStartChlStep.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chAndStep_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddChAndStep(global::BTSPLUS.TStartChlStep value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chAndStep_.Add(value);
        return this;
      }
      public Builder AddChAndStep(global::BTSPLUS.TStartChlStep.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chAndStep_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeChAndStep(scg::IEnumerable<global::BTSPLUS.TStartChlStep> values) {
        PrepareBuilder();
        result.chAndStep_.Add(values);
        return this;
      }
      public Builder ClearChAndStep() {
        PrepareBuilder();
        result.chAndStep_.Clear();
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
