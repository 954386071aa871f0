// Generated from StepInfo.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoExtDevCtrlBlockItem : pb::GeneratedMessage<TProtoExtDevCtrlBlockItem, TProtoExtDevCtrlBlockItem.Builder>, ProtoInterface {
    private static readonly TProtoExtDevCtrlBlockItem defaultInstance = new TProtoExtDevCtrlBlockItem().MakeReadOnly();
    private static readonly string[] _tProtoExtDevCtrlBlockItemFieldNames = new string[] { "AllPacks", "BtsUsed" };
    private static readonly uint[] _tProtoExtDevCtrlBlockItemFieldTags = new uint[] { 18, 10 };
    
    static TProtoExtDevCtrlBlockItem() {
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }
    
    public const int BtsUsedFieldNumber = 1;
    private bool hasBtsUsed;
    private global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo btsUsed_;
    public const int AllPacksFieldNumber = 2;
    private pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack> allPacks_ = new pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack>();
    private int memoizedSerializedSize = -1;

    private TProtoExtDevCtrlBlockItem() { }
    
    public static TProtoExtDevCtrlBlockItem DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoExtDevCtrlBlockItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoExtDevCtrlBlockItem ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlBlockItem, TProtoExtDevCtrlBlockItem.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__FieldAccessorTable; }
    }
    
    public bool HasBtsUsed {
      get { return hasBtsUsed; }
    }
    public global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo BtsUsed {
      get { return btsUsed_ ?? global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.DefaultInstance; }
    }
    
    public scg::IList<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack> AllPacksList {
      get { return allPacks_; }
    }
    public int AllPacksCount {
      get { return allPacks_.Count; }
    }
    public global::BTSPLUS.TProtoExtDevCtrlBlockItemPack GetAllPacks(int index) {
      return allPacks_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlBlockItemFieldNames;
      if (hasBtsUsed) {
        output.WriteMessage(1, field_names[1], BtsUsed);
      }
      if (allPacks_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack>(2, field_names[0], allPacks_);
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
      if (hasBtsUsed) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, BtsUsed);
      }
      foreach (global::BTSPLUS.TProtoExtDevCtrlBlockItemPack element in AllPacksList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoExtDevCtrlBlockItem MakeReadOnly() {
      allPacks_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoExtDevCtrlBlockItem prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlBlockItem, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoExtDevCtrlBlockItem result;
      public Builder() {
        result = TProtoExtDevCtrlBlockItem.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoExtDevCtrlBlockItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoExtDevCtrlBlockItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlBlockItem original = result;
          result = new TProtoExtDevCtrlBlockItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoExtDevCtrlBlockItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoExtDevCtrlBlockItem.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoExtDevCtrlBlockItem.Descriptor; }
      }
      
      public override TProtoExtDevCtrlBlockItem DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoExtDevCtrlBlockItem.DefaultInstance; }
      }
      
      public override TProtoExtDevCtrlBlockItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlBlockItem) {
          return MergeFrom((TProtoExtDevCtrlBlockItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoExtDevCtrlBlockItem other) {
        if (other == global::BTSPLUS.TProtoExtDevCtrlBlockItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBtsUsed) {
          MergeBtsUsed(other.BtsUsed);
        }
        if (other.allPacks_.Count != 0) {
          result.allPacks_.Add(other.allPacks_);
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlBlockItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlBlockItemFieldTags[field_ordinal];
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
              global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.Builder subBuilder = global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.CreateBuilder();
              if (result.hasBtsUsed) {
                subBuilder.MergeFrom(BtsUsed);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BtsUsed = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.allPacks_, global::BTSPLUS.TProtoExtDevCtrlBlockItemPack.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasBtsUsed {
        get { return result.hasBtsUsed; }
      }
      public global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo BtsUsed {
        get { return result.BtsUsed; }
        set { SetBtsUsed(value); }
      }
      public Builder SetBtsUsed(global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBtsUsed = true;
        result.btsUsed_ = value;
        return this;
      }
      public Builder SetBtsUsed(global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBtsUsed = true;
        result.btsUsed_ = builderForValue.Build();
        return this;
      }
      public Builder MergeBtsUsed(global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBtsUsed &&
            result.btsUsed_ != global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.DefaultInstance) {
            result.btsUsed_ = global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.CreateBuilder(result.btsUsed_).MergeFrom(value).BuildPartial();
        } else {
          result.btsUsed_ = value;
        }
        result.hasBtsUsed = true;
        return this;
      }
      public Builder ClearBtsUsed() {
        PrepareBuilder();
        result.hasBtsUsed = false;
        result.btsUsed_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack> AllPacksList {
        get { return PrepareBuilder().allPacks_; }
      }
      public int AllPacksCount {
        get { return result.AllPacksCount; }
      }
      public global::BTSPLUS.TProtoExtDevCtrlBlockItemPack GetAllPacks(int index) {
        return result.GetAllPacks(index);
      }
      public Builder SetAllPacks(int index, global::BTSPLUS.TProtoExtDevCtrlBlockItemPack value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.allPacks_[index] = value;
        return this;
      }
      public Builder SetAllPacks(int index, global::BTSPLUS.TProtoExtDevCtrlBlockItemPack.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.allPacks_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAllPacks(global::BTSPLUS.TProtoExtDevCtrlBlockItemPack value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.allPacks_.Add(value);
        return this;
      }
      public Builder AddAllPacks(global::BTSPLUS.TProtoExtDevCtrlBlockItemPack.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.allPacks_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAllPacks(scg::IEnumerable<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack> values) {
        PrepareBuilder();
        result.allPacks_.Add(values);
        return this;
      }
      public Builder ClearAllPacks() {
        PrepareBuilder();
        result.allPacks_.Clear();
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
