// Generated from Server.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TPacketCali : pb::GeneratedMessage<TPacketCali, TPacketCali.Builder>, ProtoInterface {
    private static readonly TPacketCali defaultInstance = new TPacketCali().MakeReadOnly();
    private static readonly string[] _tPacketCaliFieldNames = new string[] { "Buf" };
    private static readonly uint[] _tPacketCaliFieldTags = new uint[] { 10 };
    
    static TPacketCali() {
      object.ReferenceEquals(global::BTSPLUS.Server.Descriptor, null);
    }
    
    public const int BufFieldNumber = 1;
    private bool hasBuf;
    private pb::ByteString buf_ = pb::ByteString.Empty;
    private int memoizedSerializedSize = -1;

    private TPacketCali() { }
    
    public static TPacketCali DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TPacketCali DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TPacketCali ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Server.internal__static_BTSPLUS_TPacketCali__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TPacketCali, TPacketCali.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Server.internal__static_BTSPLUS_TPacketCali__FieldAccessorTable; }
    }
    
    public bool HasBuf {
      get { return hasBuf; }
    }
    public pb::ByteString Buf {
      get { return buf_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketCaliFieldNames;
      if (hasBuf) {
        output.WriteBytes(1, field_names[0], Buf);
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
      if (hasBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Buf);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TPacketCali ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketCali ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketCali ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketCali ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketCali ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketCali ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketCali ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TPacketCali ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketCali ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketCali ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TPacketCali MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketCali prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TPacketCali, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TPacketCali result;
      public Builder() {
        result = TPacketCali.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketCali cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TPacketCali PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketCali original = result;
          result = new TPacketCali();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TPacketCali MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TPacketCali.DefaultInstance;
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
        get { return global::BTSPLUS.TPacketCali.Descriptor; }
      }
      
      public override TPacketCali DefaultInstanceForType {
        get { return global::BTSPLUS.TPacketCali.DefaultInstance; }
      }
      
      public override TPacketCali BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketCali) {
          return MergeFrom((TPacketCali) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TPacketCali other) {
        if (other == global::BTSPLUS.TPacketCali.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBuf) {
          Buf = other.Buf;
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
            int field_ordinal = global::System.Array.BinarySearch(_tPacketCaliFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketCaliFieldTags[field_ordinal];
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
              result.hasBuf = input.ReadBytes(ref result.buf_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasBuf {
        get { return result.hasBuf; }
      }
      public pb::ByteString Buf {
        get { return result.Buf; }
        set { SetBuf(value); }
      }
      public Builder SetBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBuf = true;
        result.buf_ = value;
        return this;
      }
      public Builder ClearBuf() {
        PrepareBuilder();
        result.hasBuf = false;
        result.buf_ = pb::ByteString.Empty;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
