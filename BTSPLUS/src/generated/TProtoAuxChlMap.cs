// Generated from DeviceInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoAuxChlMap : pb::GeneratedMessage<TProtoAuxChlMap, TProtoAuxChlMap.Builder>, ProtoInterface {
    private static readonly TProtoAuxChlMap defaultInstance = new TProtoAuxChlMap().MakeReadOnly();
    private static readonly string[] _tProtoAuxChlMapFieldNames = new string[] { "AuxChl", "MainChlID" };
    private static readonly uint[] _tProtoAuxChlMapFieldTags = new uint[] { 18, 8 };
    
    static TProtoAuxChlMap() {
      object.ReferenceEquals(global::BTSPLUS.DeviceInfo.Descriptor, null);
    }
    
    public const int MainChlIDFieldNumber = 1;
    private bool hasMainChlID;
    private uint mainChlID_;
    public const int AuxChlFieldNumber = 2;
    private pbc::PopsicleList<global::BTSPLUS.TProtoAuxChlItem> auxChl_ = new pbc::PopsicleList<global::BTSPLUS.TProtoAuxChlItem>();
    private int memoizedSerializedSize = -1;

    private TProtoAuxChlMap() { }
    
    public static TProtoAuxChlMap DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoAuxChlMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoAuxChlMap ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoAuxChlMap__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoAuxChlMap, TProtoAuxChlMap.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.DeviceInfo.internal__static_BTSPLUS_TProtoAuxChlMap__FieldAccessorTable; }
    }
    
    public bool HasMainChlID {
      get { return hasMainChlID; }
    }
    [global::System.CLSCompliant(false)]
    public uint MainChlID {
      get { return mainChlID_; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoAuxChlItem> AuxChlList {
      get { return auxChl_; }
    }
    public int AuxChlCount {
      get { return auxChl_.Count; }
    }
    public global::BTSPLUS.TProtoAuxChlItem GetAuxChl(int index) {
      return auxChl_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoAuxChlMapFieldNames;
      if (hasMainChlID) {
        output.WriteUInt32(1, field_names[1], MainChlID);
      }
      if (auxChl_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoAuxChlItem>(2, field_names[0], auxChl_);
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
      if (hasMainChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, MainChlID);
      }
      foreach (global::BTSPLUS.TProtoAuxChlItem element in AuxChlList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoAuxChlMap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoAuxChlMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoAuxChlMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoAuxChlMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoAuxChlMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoAuxChlMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoAuxChlMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoAuxChlMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoAuxChlMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoAuxChlMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoAuxChlMap MakeReadOnly() {
      auxChl_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoAuxChlMap prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoAuxChlMap, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoAuxChlMap result;
      public Builder() {
        result = TProtoAuxChlMap.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoAuxChlMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoAuxChlMap PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAuxChlMap original = result;
          result = new TProtoAuxChlMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoAuxChlMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoAuxChlMap.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoAuxChlMap.Descriptor; }
      }
      
      public override TProtoAuxChlMap DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoAuxChlMap.DefaultInstance; }
      }
      
      public override TProtoAuxChlMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAuxChlMap) {
          return MergeFrom((TProtoAuxChlMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoAuxChlMap other) {
        if (other == global::BTSPLUS.TProtoAuxChlMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMainChlID) {
          MainChlID = other.MainChlID;
        }
        if (other.auxChl_.Count != 0) {
          result.auxChl_.Add(other.auxChl_);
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAuxChlMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAuxChlMapFieldTags[field_ordinal];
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
              result.hasMainChlID = input.ReadUInt32(ref result.mainChlID_);
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.auxChl_, global::BTSPLUS.TProtoAuxChlItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasMainChlID {
        get { return result.hasMainChlID; }
      }
      [global::System.CLSCompliant(false)]
      public uint MainChlID {
        get { return result.MainChlID; }
        set { SetMainChlID(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetMainChlID(uint value) {
        PrepareBuilder();
        result.hasMainChlID = true;
        result.mainChlID_ = value;
        return this;
      }
      public Builder ClearMainChlID() {
        PrepareBuilder();
        result.hasMainChlID = false;
        result.mainChlID_ = 0;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoAuxChlItem> AuxChlList {
        get { return PrepareBuilder().auxChl_; }
      }
      public int AuxChlCount {
        get { return result.AuxChlCount; }
      }
      public global::BTSPLUS.TProtoAuxChlItem GetAuxChl(int index) {
        return result.GetAuxChl(index);
      }
      public Builder SetAuxChl(int index, global::BTSPLUS.TProtoAuxChlItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxChl_[index] = value;
        return this;
      }
      public Builder SetAuxChl(int index, global::BTSPLUS.TProtoAuxChlItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxChl_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAuxChl(global::BTSPLUS.TProtoAuxChlItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxChl_.Add(value);
        return this;
      }
      public Builder AddAuxChl(global::BTSPLUS.TProtoAuxChlItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxChl_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAuxChl(scg::IEnumerable<global::BTSPLUS.TProtoAuxChlItem> values) {
        PrepareBuilder();
        result.auxChl_.Add(values);
        return this;
      }
      public Builder ClearAuxChl() {
        PrepareBuilder();
        result.auxChl_.Clear();
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
