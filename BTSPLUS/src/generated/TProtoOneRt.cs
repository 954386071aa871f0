// Generated from RtData.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoOneRt : pb::GeneratedMessage<TProtoOneRt, TProtoOneRt.Builder>, ProtoInterface {
    private static readonly TProtoOneRt defaultInstance = new TProtoOneRt().MakeReadOnly();
    private static readonly string[] _tProtoOneRtFieldNames = new string[] { "AuxRt", "ChNo", "DbcRt", "MainRt", "SmbusRt" };
    private static readonly uint[] _tProtoOneRtFieldTags = new uint[] { 18, 40, 26, 10, 34 };
    
    static TProtoOneRt() {
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }
    
    public const int MainRtFieldNumber = 1;
    private bool hasMainRt;
    private global::BTSPLUS.TProtoMainRt mainRt_;
    public const int AuxRtFieldNumber = 2;
    private pbc::PopsicleList<global::BTSPLUS.TProtoAuxRt> auxRt_ = new pbc::PopsicleList<global::BTSPLUS.TProtoAuxRt>();
    public const int DbcRtFieldNumber = 3;
    private pbc::PopsicleList<global::BTSPLUS.TProtoDbcRt> dbcRt_ = new pbc::PopsicleList<global::BTSPLUS.TProtoDbcRt>();
    public const int SmbusRtFieldNumber = 4;
    private pbc::PopsicleList<global::BTSPLUS.TProtoDbcRt> smbusRt_ = new pbc::PopsicleList<global::BTSPLUS.TProtoDbcRt>();
    public const int ChNoFieldNumber = 5;
    private bool hasChNo;
    private uint chNo_;
    private int memoizedSerializedSize = -1;

    private TProtoOneRt() { }
    
    public static TProtoOneRt DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoOneRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoOneRt ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoOneRt__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoOneRt, TProtoOneRt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoOneRt__FieldAccessorTable; }
    }
    
    public bool HasMainRt {
      get { return hasMainRt; }
    }
    public global::BTSPLUS.TProtoMainRt MainRt {
      get { return mainRt_ ?? global::BTSPLUS.TProtoMainRt.DefaultInstance; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoAuxRt> AuxRtList {
      get { return auxRt_; }
    }
    public int AuxRtCount {
      get { return auxRt_.Count; }
    }
    public global::BTSPLUS.TProtoAuxRt GetAuxRt(int index) {
      return auxRt_[index];
    }
    
    public scg::IList<global::BTSPLUS.TProtoDbcRt> DbcRtList {
      get { return dbcRt_; }
    }
    public int DbcRtCount {
      get { return dbcRt_.Count; }
    }
    public global::BTSPLUS.TProtoDbcRt GetDbcRt(int index) {
      return dbcRt_[index];
    }
    
    public scg::IList<global::BTSPLUS.TProtoDbcRt> SmbusRtList {
      get { return smbusRt_; }
    }
    public int SmbusRtCount {
      get { return smbusRt_.Count; }
    }
    public global::BTSPLUS.TProtoDbcRt GetSmbusRt(int index) {
      return smbusRt_[index];
    }
    
    public bool HasChNo {
      get { return hasChNo; }
    }
    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoOneRtFieldNames;
      if (hasMainRt) {
        output.WriteMessage(1, field_names[3], MainRt);
      }
      if (auxRt_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoAuxRt>(2, field_names[0], auxRt_);
      }
      if (dbcRt_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoDbcRt>(3, field_names[2], dbcRt_);
      }
      if (smbusRt_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoDbcRt>(4, field_names[4], smbusRt_);
      }
      if (hasChNo) {
        output.WriteUInt32(5, field_names[1], ChNo);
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
      if (hasMainRt) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, MainRt);
      }
      foreach (global::BTSPLUS.TProtoAuxRt element in AuxRtList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      foreach (global::BTSPLUS.TProtoDbcRt element in DbcRtList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::BTSPLUS.TProtoDbcRt element in SmbusRtList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, ChNo);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoOneRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoOneRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoOneRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoOneRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoOneRt MakeReadOnly() {
      auxRt_.MakeReadOnly();
      dbcRt_.MakeReadOnly();
      smbusRt_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoOneRt prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoOneRt, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoOneRt result;
      public Builder() {
        result = TProtoOneRt.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoOneRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoOneRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoOneRt original = result;
          result = new TProtoOneRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoOneRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoOneRt.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoOneRt.Descriptor; }
      }
      
      public override TProtoOneRt DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoOneRt.DefaultInstance; }
      }
      
      public override TProtoOneRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoOneRt) {
          return MergeFrom((TProtoOneRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoOneRt other) {
        if (other == global::BTSPLUS.TProtoOneRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMainRt) {
          MergeMainRt(other.MainRt);
        }
        if (other.auxRt_.Count != 0) {
          result.auxRt_.Add(other.auxRt_);
        }
        if (other.dbcRt_.Count != 0) {
          result.dbcRt_.Add(other.dbcRt_);
        }
        if (other.smbusRt_.Count != 0) {
          result.smbusRt_.Add(other.smbusRt_);
        }
        if (other.HasChNo) {
          ChNo = other.ChNo;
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoOneRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoOneRtFieldTags[field_ordinal];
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
              global::BTSPLUS.TProtoMainRt.Builder subBuilder = global::BTSPLUS.TProtoMainRt.CreateBuilder();
              if (result.hasMainRt) {
                subBuilder.MergeFrom(MainRt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MainRt = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.auxRt_, global::BTSPLUS.TProtoAuxRt.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.dbcRt_, global::BTSPLUS.TProtoDbcRt.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.smbusRt_, global::BTSPLUS.TProtoDbcRt.DefaultInstance, extensionRegistry);
              break;
            }
            case 40: {
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasMainRt {
        get { return result.hasMainRt; }
      }
      public global::BTSPLUS.TProtoMainRt MainRt {
        get { return result.MainRt; }
        set { SetMainRt(value); }
      }
      public Builder SetMainRt(global::BTSPLUS.TProtoMainRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMainRt = true;
        result.mainRt_ = value;
        return this;
      }
      public Builder SetMainRt(global::BTSPLUS.TProtoMainRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMainRt = true;
        result.mainRt_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMainRt(global::BTSPLUS.TProtoMainRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMainRt &&
            result.mainRt_ != global::BTSPLUS.TProtoMainRt.DefaultInstance) {
            result.mainRt_ = global::BTSPLUS.TProtoMainRt.CreateBuilder(result.mainRt_).MergeFrom(value).BuildPartial();
        } else {
          result.mainRt_ = value;
        }
        result.hasMainRt = true;
        return this;
      }
      public Builder ClearMainRt() {
        PrepareBuilder();
        result.hasMainRt = false;
        result.mainRt_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoAuxRt> AuxRtList {
        get { return PrepareBuilder().auxRt_; }
      }
      public int AuxRtCount {
        get { return result.AuxRtCount; }
      }
      public global::BTSPLUS.TProtoAuxRt GetAuxRt(int index) {
        return result.GetAuxRt(index);
      }
      public Builder SetAuxRt(int index, global::BTSPLUS.TProtoAuxRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxRt_[index] = value;
        return this;
      }
      public Builder SetAuxRt(int index, global::BTSPLUS.TProtoAuxRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxRt_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAuxRt(global::BTSPLUS.TProtoAuxRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxRt_.Add(value);
        return this;
      }
      public Builder AddAuxRt(global::BTSPLUS.TProtoAuxRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxRt_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAuxRt(scg::IEnumerable<global::BTSPLUS.TProtoAuxRt> values) {
        PrepareBuilder();
        result.auxRt_.Add(values);
        return this;
      }
      public Builder ClearAuxRt() {
        PrepareBuilder();
        result.auxRt_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoDbcRt> DbcRtList {
        get { return PrepareBuilder().dbcRt_; }
      }
      public int DbcRtCount {
        get { return result.DbcRtCount; }
      }
      public global::BTSPLUS.TProtoDbcRt GetDbcRt(int index) {
        return result.GetDbcRt(index);
      }
      public Builder SetDbcRt(int index, global::BTSPLUS.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dbcRt_[index] = value;
        return this;
      }
      public Builder SetDbcRt(int index, global::BTSPLUS.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dbcRt_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDbcRt(global::BTSPLUS.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dbcRt_.Add(value);
        return this;
      }
      public Builder AddDbcRt(global::BTSPLUS.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dbcRt_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDbcRt(scg::IEnumerable<global::BTSPLUS.TProtoDbcRt> values) {
        PrepareBuilder();
        result.dbcRt_.Add(values);
        return this;
      }
      public Builder ClearDbcRt() {
        PrepareBuilder();
        result.dbcRt_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoDbcRt> SmbusRtList {
        get { return PrepareBuilder().smbusRt_; }
      }
      public int SmbusRtCount {
        get { return result.SmbusRtCount; }
      }
      public global::BTSPLUS.TProtoDbcRt GetSmbusRt(int index) {
        return result.GetSmbusRt(index);
      }
      public Builder SetSmbusRt(int index, global::BTSPLUS.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusRt_[index] = value;
        return this;
      }
      public Builder SetSmbusRt(int index, global::BTSPLUS.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusRt_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddSmbusRt(global::BTSPLUS.TProtoDbcRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusRt_.Add(value);
        return this;
      }
      public Builder AddSmbusRt(global::BTSPLUS.TProtoDbcRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusRt_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeSmbusRt(scg::IEnumerable<global::BTSPLUS.TProtoDbcRt> values) {
        PrepareBuilder();
        result.smbusRt_.Add(values);
        return this;
      }
      public Builder ClearSmbusRt() {
        PrepareBuilder();
        result.smbusRt_.Clear();
        return this;
      }
      
      public bool HasChNo {
        get { return result.hasChNo; }
      }
      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }
      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        result.chNo_ = 0;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
