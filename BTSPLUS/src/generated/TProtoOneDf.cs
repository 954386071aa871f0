// Generated from ChlCtrl.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoOneDf : pb::GeneratedMessage<TProtoOneDf, TProtoOneDf.Builder>, ProtoInterface {
    private static readonly TProtoOneDf defaultInstance = new TProtoOneDf().MakeReadOnly();
    private static readonly string[] _tProtoOneDfFieldNames = new string[] { "MainData", "RunInfo", "TestInfo" };
    private static readonly uint[] _tProtoOneDfFieldTags = new uint[] { 10, 18, 26 };
    
    static TProtoOneDf() {
      object.ReferenceEquals(global::BTSPLUS.ChlCtrl.Descriptor, null);
    }
    
    public const int MainDataFieldNumber = 1;
    private bool hasMainData;
    private global::BTSPLUS.TProtoMainData mainData_;
    public const int RunInfoFieldNumber = 2;
    private bool hasRunInfo;
    private global::BTSPLUS.TProtoRunInfo runInfo_;
    public const int TestInfoFieldNumber = 3;
    private bool hasTestInfo;
    private global::BTSPLUS.TProtoTestInfo testInfo_;
    private int memoizedSerializedSize = -1;

    private TProtoOneDf() { }
    
    public static TProtoOneDf DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoOneDf DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoOneDf ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ChlCtrl.internal__static_BTSPLUS_TProtoOneDf__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoOneDf, TProtoOneDf.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ChlCtrl.internal__static_BTSPLUS_TProtoOneDf__FieldAccessorTable; }
    }
    
    public bool HasMainData {
      get { return hasMainData; }
    }
    public global::BTSPLUS.TProtoMainData MainData {
      get { return mainData_ ?? global::BTSPLUS.TProtoMainData.DefaultInstance; }
    }
    
    public bool HasRunInfo {
      get { return hasRunInfo; }
    }
    public global::BTSPLUS.TProtoRunInfo RunInfo {
      get { return runInfo_ ?? global::BTSPLUS.TProtoRunInfo.DefaultInstance; }
    }
    
    public bool HasTestInfo {
      get { return hasTestInfo; }
    }
    public global::BTSPLUS.TProtoTestInfo TestInfo {
      get { return testInfo_ ?? global::BTSPLUS.TProtoTestInfo.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoOneDfFieldNames;
      if (hasMainData) {
        output.WriteMessage(1, field_names[0], MainData);
      }
      if (hasRunInfo) {
        output.WriteMessage(2, field_names[1], RunInfo);
      }
      if (hasTestInfo) {
        output.WriteMessage(3, field_names[2], TestInfo);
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
      if (hasMainData) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, MainData);
      }
      if (hasRunInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, RunInfo);
      }
      if (hasTestInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, TestInfo);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static TProtoOneDf ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoOneDf ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoOneDf ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoOneDf ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private TProtoOneDf MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoOneDf prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoOneDf, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private TProtoOneDf result;
      public Builder() {
        result = TProtoOneDf.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoOneDf cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private TProtoOneDf PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoOneDf original = result;
          result = new TProtoOneDf();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoOneDf MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = TProtoOneDf.DefaultInstance;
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
        get { return global::BTSPLUS.TProtoOneDf.Descriptor; }
      }
      
      public override TProtoOneDf DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoOneDf.DefaultInstance; }
      }
      
      public override TProtoOneDf BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoOneDf) {
          return MergeFrom((TProtoOneDf) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoOneDf other) {
        if (other == global::BTSPLUS.TProtoOneDf.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMainData) {
          MergeMainData(other.MainData);
        }
        if (other.HasRunInfo) {
          MergeRunInfo(other.RunInfo);
        }
        if (other.HasTestInfo) {
          MergeTestInfo(other.TestInfo);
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
            int field_ordinal = global::System.Array.BinarySearch(_tProtoOneDfFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoOneDfFieldTags[field_ordinal];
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
              global::BTSPLUS.TProtoMainData.Builder subBuilder = global::BTSPLUS.TProtoMainData.CreateBuilder();
              if (result.hasMainData) {
                subBuilder.MergeFrom(MainData);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MainData = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::BTSPLUS.TProtoRunInfo.Builder subBuilder = global::BTSPLUS.TProtoRunInfo.CreateBuilder();
              if (result.hasRunInfo) {
                subBuilder.MergeFrom(RunInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RunInfo = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::BTSPLUS.TProtoTestInfo.Builder subBuilder = global::BTSPLUS.TProtoTestInfo.CreateBuilder();
              if (result.hasTestInfo) {
                subBuilder.MergeFrom(TestInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TestInfo = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasMainData {
        get { return result.hasMainData; }
      }
      public global::BTSPLUS.TProtoMainData MainData {
        get { return result.MainData; }
        set { SetMainData(value); }
      }
      public Builder SetMainData(global::BTSPLUS.TProtoMainData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMainData = true;
        result.mainData_ = value;
        return this;
      }
      public Builder SetMainData(global::BTSPLUS.TProtoMainData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMainData = true;
        result.mainData_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMainData(global::BTSPLUS.TProtoMainData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMainData &&
            result.mainData_ != global::BTSPLUS.TProtoMainData.DefaultInstance) {
            result.mainData_ = global::BTSPLUS.TProtoMainData.CreateBuilder(result.mainData_).MergeFrom(value).BuildPartial();
        } else {
          result.mainData_ = value;
        }
        result.hasMainData = true;
        return this;
      }
      public Builder ClearMainData() {
        PrepareBuilder();
        result.hasMainData = false;
        result.mainData_ = null;
        return this;
      }
      
      public bool HasRunInfo {
        get { return result.hasRunInfo; }
      }
      public global::BTSPLUS.TProtoRunInfo RunInfo {
        get { return result.RunInfo; }
        set { SetRunInfo(value); }
      }
      public Builder SetRunInfo(global::BTSPLUS.TProtoRunInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRunInfo = true;
        result.runInfo_ = value;
        return this;
      }
      public Builder SetRunInfo(global::BTSPLUS.TProtoRunInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRunInfo = true;
        result.runInfo_ = builderForValue.Build();
        return this;
      }
      public Builder MergeRunInfo(global::BTSPLUS.TProtoRunInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRunInfo &&
            result.runInfo_ != global::BTSPLUS.TProtoRunInfo.DefaultInstance) {
            result.runInfo_ = global::BTSPLUS.TProtoRunInfo.CreateBuilder(result.runInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.runInfo_ = value;
        }
        result.hasRunInfo = true;
        return this;
      }
      public Builder ClearRunInfo() {
        PrepareBuilder();
        result.hasRunInfo = false;
        result.runInfo_ = null;
        return this;
      }
      
      public bool HasTestInfo {
        get { return result.hasTestInfo; }
      }
      public global::BTSPLUS.TProtoTestInfo TestInfo {
        get { return result.TestInfo; }
        set { SetTestInfo(value); }
      }
      public Builder SetTestInfo(global::BTSPLUS.TProtoTestInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestInfo = true;
        result.testInfo_ = value;
        return this;
      }
      public Builder SetTestInfo(global::BTSPLUS.TProtoTestInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTestInfo = true;
        result.testInfo_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTestInfo(global::BTSPLUS.TProtoTestInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTestInfo &&
            result.testInfo_ != global::BTSPLUS.TProtoTestInfo.DefaultInstance) {
            result.testInfo_ = global::BTSPLUS.TProtoTestInfo.CreateBuilder(result.testInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.testInfo_ = value;
        }
        result.hasTestInfo = true;
        return this;
      }
      public Builder ClearTestInfo() {
        PrepareBuilder();
        result.hasTestInfo = false;
        result.testInfo_ = null;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
