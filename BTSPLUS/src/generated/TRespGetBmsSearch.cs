// Generated from Server.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TRespGetBmsSearch : pb::GeneratedMessage<TRespGetBmsSearch, TRespGetBmsSearch.Builder>, ProtoInterface {
    private static readonly TRespGetBmsSearch defaultInstance = new TRespGetBmsSearch().MakeReadOnly();
    private static readonly string[] _tRespGetBmsSearchFieldNames = new string[] { "BusIndex", "SearchResult", "SearchType" };
    private static readonly uint[] _tRespGetBmsSearchFieldTags = new uint[] { 8, 26, 16 };
    
    static TRespGetBmsSearch() {
      object.ReferenceEquals(global::BTSPLUS.Server.Descriptor, null);
    }
    
    public const int BusIndexFieldNumber = 1;
    private bool hasBusIndex;
    private uint busIndex_;
    public const int SearchTypeFieldNumber = 2;
    private bool hasSearchType;
    private uint searchType_;
    public const int SearchResultFieldNumber = 3;
    private bool hasSearchResult;
    private pb::ByteString searchResult_ = pb::ByteString.Empty;
    private int memoizedSerializedSize = -1;

    private TRespGetBmsSearch() { }
    
    public static TRespGetBmsSearch DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TRespGetBmsSearch DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TRespGetBmsSearch ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Server.internal__static_BTSPLUS_TRespGetBmsSearch__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TRespGetBmsSearch, TRespGetBmsSearch.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Server.internal__static_BTSPLUS_TRespGetBmsSearch__FieldAccessorTable; }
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
    
    public bool HasSearchResult {
      get { return hasSearchResult; }
    }
    public pb::ByteString SearchResult {
      get { return searchResult_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespGetBmsSearchFieldNames;
      if (hasBusIndex) {
        output.WriteUInt32(1, field_names[0], BusIndex);
      }
      if (hasSearchType) {
        output.WriteUInt32(2, field_names[2], SearchType);
      }
      if (hasSearchResult) {
        output.WriteBytes(3, field_names[1], SearchResult);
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
      if (hasSearchResult) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, SearchResult);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TRespGetBmsSearch ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TRespGetBmsSearch ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TRespGetBmsSearch ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TRespGetBmsSearch ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TRespGetBmsSearch MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TRespGetBmsSearch prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TRespGetBmsSearch, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TRespGetBmsSearch result;
      public Builder() {
        result = TRespGetBmsSearch.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TRespGetBmsSearch cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TRespGetBmsSearch PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGetBmsSearch original = result;
          result = new TRespGetBmsSearch();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TRespGetBmsSearch MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TRespGetBmsSearch.DefaultInstance;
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
        get { return global::BTSPLUS.TRespGetBmsSearch.Descriptor; }
      }
      
      public override TRespGetBmsSearch DefaultInstanceForType {
        get { return global::BTSPLUS.TRespGetBmsSearch.DefaultInstance; }
      }
      
      public override TRespGetBmsSearch BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGetBmsSearch) {
          return MergeFrom((TRespGetBmsSearch) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TRespGetBmsSearch other) {
        if (other == global::BTSPLUS.TRespGetBmsSearch.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBusIndex) {
          BusIndex = other.BusIndex;
        }
        if (other.HasSearchType) {
          SearchType = other.SearchType;
        }
        if (other.HasSearchResult) {
          SearchResult = other.SearchResult;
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
            int field_ordinal = global::System.Array.BinarySearch(_tRespGetBmsSearchFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGetBmsSearchFieldTags[field_ordinal];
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
              result.hasSearchResult = input.ReadBytes(ref result.searchResult_);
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
      
      public bool HasSearchResult {
        get { return result.hasSearchResult; }
      }
      public pb::ByteString SearchResult {
        get { return result.SearchResult; }
        set { SetSearchResult(value); }
      }
      public Builder SetSearchResult(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSearchResult = true;
        result.searchResult_ = value;
        return this;
      }
      public Builder ClearSearchResult() {
        PrepareBuilder();
        result.hasSearchResult = false;
        result.searchResult_ = pb::ByteString.Empty;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
