// Generated from Btscs.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ProtocLastRecDfResp : pb::GeneratedMessage<ProtocLastRecDfResp, ProtocLastRecDfResp.Builder> {
    private static readonly ProtocLastRecDfResp defaultInstance = new ProtocLastRecDfResp().MakeReadOnly();
    private static readonly string[] _protocLastRecDfRespFieldNames = new string[] { "Devs" };
    private static readonly uint[] _protocLastRecDfRespFieldTags = new uint[] { 10 };
    
    static ProtocLastRecDfResp() {
      object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
    }
    
    public const int DevsFieldNumber = 1;
    private pbc::PopsicleList<global::BTSCS.TZwjLastDfTime> devs_ = new pbc::PopsicleList<global::BTSCS.TZwjLastDfTime>();
    private int memoizedSerializedSize = -1;

    private ProtocLastRecDfResp() { }
    
    public static ProtocLastRecDfResp DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ProtocLastRecDfResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ProtocLastRecDfResp ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocLastRecDfResp__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ProtocLastRecDfResp, ProtocLastRecDfResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocLastRecDfResp__FieldAccessorTable; }
    }
    
    public scg::IList<global::BTSCS.TZwjLastDfTime> DevsList {
      get { return devs_; }
    }
    public int DevsCount {
      get { return devs_.Count; }
    }
    public global::BTSCS.TZwjLastDfTime GetDevs(int index) {
      return devs_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocLastRecDfRespFieldNames;
      if (devs_.Count > 0) {
        output.WriteMessageArray<global::BTSCS.TZwjLastDfTime>(1, field_names[0], devs_);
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
      foreach (global::BTSCS.TZwjLastDfTime element in DevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static ProtocLastRecDfResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProtocLastRecDfResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProtocLastRecDfResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProtocLastRecDfResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProtocLastRecDfResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProtocLastRecDfResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProtocLastRecDfResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ProtocLastRecDfResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProtocLastRecDfResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProtocLastRecDfResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private ProtocLastRecDfResp MakeReadOnly() {
      devs_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocLastRecDfResp prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ProtocLastRecDfResp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private ProtocLastRecDfResp result;
      public Builder() {
        result = ProtocLastRecDfResp.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocLastRecDfResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private ProtocLastRecDfResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocLastRecDfResp original = result;
          result = new ProtocLastRecDfResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ProtocLastRecDfResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = ProtocLastRecDfResp.DefaultInstance;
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
        get { return global::BTSCS.ProtocLastRecDfResp.Descriptor; }
      }
      
      public override ProtocLastRecDfResp DefaultInstanceForType {
        get { return global::BTSCS.ProtocLastRecDfResp.DefaultInstance; }
      }
      
      public override ProtocLastRecDfResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocLastRecDfResp) {
          return MergeFrom((ProtocLastRecDfResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ProtocLastRecDfResp other) {
        if (other == global::BTSCS.ProtocLastRecDfResp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.devs_.Count != 0) {
          result.devs_.Add(other.devs_);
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
            int field_ordinal = global::System.Array.BinarySearch(_protocLastRecDfRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocLastRecDfRespFieldTags[field_ordinal];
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
              input.ReadMessageArray(tag, field_name, result.devs_, global::BTSCS.TZwjLastDfTime.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public pbc::IPopsicleList<global::BTSCS.TZwjLastDfTime> DevsList {
        get { return PrepareBuilder().devs_; }
      }
      public int DevsCount {
        get { return result.DevsCount; }
      }
      public global::BTSCS.TZwjLastDfTime GetDevs(int index) {
        return result.GetDevs(index);
      }
      public Builder SetDevs(int index, global::BTSCS.TZwjLastDfTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_[index] = value;
        return this;
      }
      public Builder SetDevs(int index, global::BTSCS.TZwjLastDfTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDevs(global::BTSCS.TZwjLastDfTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_.Add(value);
        return this;
      }
      public Builder AddDevs(global::BTSCS.TZwjLastDfTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDevs(scg::IEnumerable<global::BTSCS.TZwjLastDfTime> values) {
        PrepareBuilder();
        result.devs_.Add(values);
        return this;
      }
      public Builder ClearDevs() {
        PrepareBuilder();
        result.devs_.Clear();
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
