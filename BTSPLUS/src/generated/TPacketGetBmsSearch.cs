// Generated from BmsSearch.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TPacketGetBmsSearch : pb::GeneratedMessage<TPacketGetBmsSearch, TPacketGetBmsSearch.Builder>, ProtoInterface {
    private static readonly TPacketGetBmsSearch defaultInstance = new TPacketGetBmsSearch().MakeReadOnly();
    private static readonly string[] _tPacketGetBmsSearchFieldNames = new string[] { "BusIndex", "GetSubPacketIndex", "SearchCfg", "SearchParm", "SearchType" };
    private static readonly uint[] _tPacketGetBmsSearchFieldTags = new uint[] { 8, 40, 26, 34, 16 };
    
    static TPacketGetBmsSearch() {
      object.ReferenceEquals(global::BTSPLUS.BmsSearch.Descriptor, null);
    }
    
    public const int BusIndexFieldNumber = 1;
    private bool hasBusIndex;
    private uint busIndex_;
    public const int SearchTypeFieldNumber = 2;
    private bool hasSearchType;
    private uint searchType_;
    public const int SearchCfgFieldNumber = 3;
    private bool hasSearchCfg;
    private pb::ByteString searchCfg_ = pb::ByteString.Empty;
    public const int SearchParmFieldNumber = 4;
    private bool hasSearchParm;
    private global::BTSPLUS.TBmsSearchCANSetParm searchParm_;
    public const int GetSubPacketIndexFieldNumber = 5;
    private bool hasGetSubPacketIndex;
    private uint getSubPacketIndex_;
    private int memoizedSerializedSize = -1;

    private TPacketGetBmsSearch() { }
    
    public static TPacketGetBmsSearch DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TPacketGetBmsSearch DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TPacketGetBmsSearch ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.BmsSearch.internal__static_BTSPLUS_TPacketGetBmsSearch__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TPacketGetBmsSearch, TPacketGetBmsSearch.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.BmsSearch.internal__static_BTSPLUS_TPacketGetBmsSearch__FieldAccessorTable; }
    }
    
    public bool HasBusIndex {
      get { return hasBusIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint BusIndex {
      get { return busIndex_; }
    }
    
    public bool HasSearchType {
      get { return hasSearchType; }
    }
    [global::System.CLSCompliant(false)]
    public uint SearchType {
      get { return searchType_; }
    }
    
    public bool HasSearchCfg {
      get { return hasSearchCfg; }
    }
    public pb::ByteString SearchCfg {
      get { return searchCfg_; }
    }
    
    public bool HasSearchParm {
      get { return hasSearchParm; }
    }
    public global::BTSPLUS.TBmsSearchCANSetParm SearchParm {
      get { return searchParm_ ?? global::BTSPLUS.TBmsSearchCANSetParm.DefaultInstance; }
    }
    
    public bool HasGetSubPacketIndex {
      get { return hasGetSubPacketIndex; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetSubPacketIndex {
      get { return getSubPacketIndex_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketGetBmsSearchFieldNames;
      if (hasBusIndex) {
        output.WriteUInt32(1, field_names[0], BusIndex);
      }
      if (hasSearchType) {
        output.WriteUInt32(2, field_names[4], SearchType);
      }
      if (hasSearchCfg) {
        output.WriteBytes(3, field_names[2], SearchCfg);
      }
      if (hasSearchParm) {
        output.WriteMessage(4, field_names[3], SearchParm);
      }
      if (hasGetSubPacketIndex) {
        output.WriteUInt32(5, field_names[1], GetSubPacketIndex);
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
      if (hasBusIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, BusIndex);
      }
      if (hasSearchType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SearchType);
      }
      if (hasSearchCfg) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, SearchCfg);
      }
      if (hasSearchParm) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, SearchParm);
      }
      if (hasGetSubPacketIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, GetSubPacketIndex);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TPacketGetBmsSearch ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TPacketGetBmsSearch ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TPacketGetBmsSearch MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TPacketGetBmsSearch prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TPacketGetBmsSearch, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TPacketGetBmsSearch result;
      public Builder() {
        result = TPacketGetBmsSearch.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TPacketGetBmsSearch cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TPacketGetBmsSearch PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketGetBmsSearch original = result;
          result = new TPacketGetBmsSearch();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TPacketGetBmsSearch MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TPacketGetBmsSearch.DefaultInstance;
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
        get { return global::BTSPLUS.TPacketGetBmsSearch.Descriptor; }
      }
      
      public override TPacketGetBmsSearch DefaultInstanceForType {
        get { return global::BTSPLUS.TPacketGetBmsSearch.DefaultInstance; }
      }
      
      public override TPacketGetBmsSearch BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketGetBmsSearch) {
          return MergeFrom((TPacketGetBmsSearch) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TPacketGetBmsSearch other) {
        if (other == global::BTSPLUS.TPacketGetBmsSearch.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBusIndex) {
          BusIndex = other.BusIndex;
        }
        if (other.HasSearchType) {
          SearchType = other.SearchType;
        }
        if (other.HasSearchCfg) {
          SearchCfg = other.SearchCfg;
        }
        if (other.HasSearchParm) {
          MergeSearchParm(other.SearchParm);
        }
        if (other.HasGetSubPacketIndex) {
          GetSubPacketIndex = other.GetSubPacketIndex;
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
            int field_ordinal = global::System.Array.BinarySearch(_tPacketGetBmsSearchFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketGetBmsSearchFieldTags[field_ordinal];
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
              result.hasBusIndex = input.ReadUInt32(ref result.busIndex_);
              break;
            }
            case 16: {
              result.hasSearchType = input.ReadUInt32(ref result.searchType_);
              break;
            }
            case 26: {
              result.hasSearchCfg = input.ReadBytes(ref result.searchCfg_);
              break;
            }
            case 34: {
              global::BTSPLUS.TBmsSearchCANSetParm.Builder subBuilder = global::BTSPLUS.TBmsSearchCANSetParm.CreateBuilder();
              if (result.hasSearchParm) {
                subBuilder.MergeFrom(SearchParm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SearchParm = subBuilder.BuildPartial();
              break;
            }
            case 40: {
              result.hasGetSubPacketIndex = input.ReadUInt32(ref result.getSubPacketIndex_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasBusIndex {
        get { return result.hasBusIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint BusIndex {
        get { return result.BusIndex; }
        set { SetBusIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBusIndex(uint value) {
        PrepareBuilder();
        result.hasBusIndex = true;
        result.busIndex_ = value;
        return this;
      }
      public Builder ClearBusIndex() {
        PrepareBuilder();
        result.hasBusIndex = false;
        result.busIndex_ = 0;
        return this;
      }
      
      public bool HasSearchType {
        get { return result.hasSearchType; }
      }
      [global::System.CLSCompliant(false)]
      public uint SearchType {
        get { return result.SearchType; }
        set { SetSearchType(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetSearchType(uint value) {
        PrepareBuilder();
        result.hasSearchType = true;
        result.searchType_ = value;
        return this;
      }
      public Builder ClearSearchType() {
        PrepareBuilder();
        result.hasSearchType = false;
        result.searchType_ = 0;
        return this;
      }
      
      public bool HasSearchCfg {
        get { return result.hasSearchCfg; }
      }
      public pb::ByteString SearchCfg {
        get { return result.SearchCfg; }
        set { SetSearchCfg(value); }
      }
      public Builder SetSearchCfg(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSearchCfg = true;
        result.searchCfg_ = value;
        return this;
      }
      public Builder ClearSearchCfg() {
        PrepareBuilder();
        result.hasSearchCfg = false;
        result.searchCfg_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasSearchParm {
        get { return result.hasSearchParm; }
      }
      public global::BTSPLUS.TBmsSearchCANSetParm SearchParm {
        get { return result.SearchParm; }
        set { SetSearchParm(value); }
      }
      public Builder SetSearchParm(global::BTSPLUS.TBmsSearchCANSetParm value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSearchParm = true;
        result.searchParm_ = value;
        return this;
      }
      public Builder SetSearchParm(global::BTSPLUS.TBmsSearchCANSetParm.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSearchParm = true;
        result.searchParm_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSearchParm(global::BTSPLUS.TBmsSearchCANSetParm value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSearchParm &&
            result.searchParm_ != global::BTSPLUS.TBmsSearchCANSetParm.DefaultInstance) {
            result.searchParm_ = global::BTSPLUS.TBmsSearchCANSetParm.CreateBuilder(result.searchParm_).MergeFrom(value).BuildPartial();
        } else {
          result.searchParm_ = value;
        }
        result.hasSearchParm = true;
        return this;
      }
      public Builder ClearSearchParm() {
        PrepareBuilder();
        result.hasSearchParm = false;
        result.searchParm_ = null;
        return this;
      }
      
      public bool HasGetSubPacketIndex {
        get { return result.hasGetSubPacketIndex; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetSubPacketIndex {
        get { return result.GetSubPacketIndex; }
        set { SetGetSubPacketIndex(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetGetSubPacketIndex(uint value) {
        PrepareBuilder();
        result.hasGetSubPacketIndex = true;
        result.getSubPacketIndex_ = value;
        return this;
      }
      public Builder ClearGetSubPacketIndex() {
        PrepareBuilder();
        result.hasGetSubPacketIndex = false;
        result.getSubPacketIndex_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
