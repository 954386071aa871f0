// Generated from Btscs.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ProtocHisContinueMapResp : pb::GeneratedMessage<ProtocHisContinueMapResp, ProtocHisContinueMapResp.Builder> {
    private static readonly ProtocHisContinueMapResp defaultInstance = new ProtocHisContinueMapResp().MakeReadOnly();
    private static readonly string[] _protocHisContinueMapRespFieldNames = new string[] { "TestID" };
    private static readonly uint[] _protocHisContinueMapRespFieldTags = new uint[] { 8 };
    
    static ProtocHisContinueMapResp() {
      object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
    }
    
    public const int TestIDFieldNumber = 1;
    private bool hasTestID;
    private uint testID_;
    private int memoizedSerializedSize = -1;

    private ProtocHisContinueMapResp() { }
    
    public static ProtocHisContinueMapResp DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ProtocHisContinueMapResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ProtocHisContinueMapResp ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocHisContinueMapResp__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ProtocHisContinueMapResp, ProtocHisContinueMapResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocHisContinueMapResp__FieldAccessorTable; }
    }
    
    public bool HasTestID {
      get { return hasTestID; }
    }
    [global::System.CLSCompliant(false)]
    public uint TestID {
      get { return testID_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocHisContinueMapRespFieldNames;
      if (hasTestID) {
        output.WriteUInt32(1, field_names[0], TestID);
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
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, TestID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static ProtocHisContinueMapResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProtocHisContinueMapResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private ProtocHisContinueMapResp MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocHisContinueMapResp prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ProtocHisContinueMapResp, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private ProtocHisContinueMapResp result;
      public Builder() {
        result = ProtocHisContinueMapResp.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocHisContinueMapResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private ProtocHisContinueMapResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocHisContinueMapResp original = result;
          result = new ProtocHisContinueMapResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ProtocHisContinueMapResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = ProtocHisContinueMapResp.DefaultInstance;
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
        get { return global::BTSCS.ProtocHisContinueMapResp.Descriptor; }
      }
      
      public override ProtocHisContinueMapResp DefaultInstanceForType {
        get { return global::BTSCS.ProtocHisContinueMapResp.DefaultInstance; }
      }
      
      public override ProtocHisContinueMapResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocHisContinueMapResp) {
          return MergeFrom((ProtocHisContinueMapResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ProtocHisContinueMapResp other) {
        if (other == global::BTSCS.ProtocHisContinueMapResp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTestID) {
          TestID = other.TestID;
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
            int field_ordinal = global::System.Array.BinarySearch(_protocHisContinueMapRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocHisContinueMapRespFieldTags[field_ordinal];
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
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasTestID {
        get { return result.hasTestID; }
      }
      [global::System.CLSCompliant(false)]
      public uint TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetTestID(uint value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }
      public Builder ClearTestID() {
        PrepareBuilder();
        result.hasTestID = false;
        result.testID_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
