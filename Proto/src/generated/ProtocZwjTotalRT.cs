// Generated from Btscs.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ProtocZwjTotalRT : pb::GeneratedMessage<ProtocZwjTotalRT, ProtocZwjTotalRT.Builder> {
    private static readonly ProtocZwjTotalRT defaultInstance = new ProtocZwjTotalRT().MakeReadOnly();
    private static readonly string[] _protocZwjTotalRTFieldNames = new string[] { "Cpu", "Disk", "DraughtFan", "Memory", "PanStatus", "Temperature" };
    private static readonly uint[] _protocZwjTotalRTFieldTags = new uint[] { 10, 26, 32, 18, 40, 50 };
    
    static ProtocZwjTotalRT() {
      object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
    }
    
    public const int CpuFieldNumber = 1;
    private bool hasCpu;
    private global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo cpu_;
    public const int MemoryFieldNumber = 2;
    private bool hasMemory;
    private global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo memory_;
    public const int DiskFieldNumber = 3;
    private pbc::PopsicleList<global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo> disk_ = new pbc::PopsicleList<global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo>();
    public const int DraughtFanFieldNumber = 4;
    private pbc::PopsicleList<int> draughtFan_ = new pbc::PopsicleList<int>();
    public const int PanStatusFieldNumber = 5;
    private pbc::PopsicleList<int> panStatus_ = new pbc::PopsicleList<int>();
    public const int TemperatureFieldNumber = 6;
    private pbc::PopsicleList<global::BTSCS.TemperatureStatus> temperature_ = new pbc::PopsicleList<global::BTSCS.TemperatureStatus>();
    private int memoizedSerializedSize = -1;

    private ProtocZwjTotalRT() { }
    
    public static ProtocZwjTotalRT DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ProtocZwjTotalRT DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ProtocZwjTotalRT ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocZwjTotalRT__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ProtocZwjTotalRT, ProtocZwjTotalRT.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocZwjTotalRT__FieldAccessorTable; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CpuInfo : pb::GeneratedMessage<CpuInfo, CpuInfo.Builder> {
        private static readonly CpuInfo defaultInstance = new CpuInfo().MakeReadOnly();
        private static readonly string[] _cpuInfoFieldNames = new string[] { "Rate" };
        private static readonly uint[] _cpuInfoFieldTags = new uint[] { 13 };
        
        static CpuInfo() {
          object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
        }
        
        public const int RateFieldNumber = 1;
        private bool hasRate;
        private float rate_;
        private int memoizedSerializedSize = -1;

        private CpuInfo() { }
        
        public static CpuInfo DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CpuInfo DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override CpuInfo ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocZwjTotalRT_CpuInfo__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<CpuInfo, CpuInfo.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocZwjTotalRT_CpuInfo__FieldAccessorTable; }
        }
        
        public bool HasRate {
          get { return hasRate; }
        }
        public float Rate {
          get { return rate_; }
        }
        
        public override bool IsInitialized {
          get {
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _cpuInfoFieldNames;
          if (hasRate) {
            output.WriteFloat(1, field_names[0], Rate);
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
          if (hasRate) {
            size += pb::CodedOutputStream.ComputeFloatSize(1, Rate);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        
        public static CpuInfo ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static CpuInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static CpuInfo ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static CpuInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static CpuInfo ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static CpuInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static CpuInfo ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static CpuInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static CpuInfo ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static CpuInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        
        private CpuInfo MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(CpuInfo prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<CpuInfo, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          private bool resultIsReadOnly;
          private CpuInfo result;
          public Builder() {
            result = CpuInfo.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(CpuInfo cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          private CpuInfo PrepareBuilder() {
            if (resultIsReadOnly) {
              CpuInfo original = result;
              result = new CpuInfo();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override CpuInfo MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = CpuInfo.DefaultInstance;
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
            get { return global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo.Descriptor; }
          }
          
          public override CpuInfo DefaultInstanceForType {
            get { return global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo.DefaultInstance; }
          }
          
          public override CpuInfo BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is CpuInfo) {
              return MergeFrom((CpuInfo) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(CpuInfo other) {
            if (other == global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasRate) {
              Rate = other.Rate;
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
                int field_ordinal = global::System.Array.BinarySearch(_cpuInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _cpuInfoFieldTags[field_ordinal];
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
                case 13: {
                  result.hasRate = input.ReadFloat(ref result.rate_);
                  break;
                }
              }
            }
            
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          public bool HasRate {
            get { return result.hasRate; }
          }
          public float Rate {
            get { return result.Rate; }
            set { SetRate(value); }
          }
          public Builder SetRate(float value) {
            PrepareBuilder();
            result.hasRate = true;
            result.rate_ = value;
            return this;
          }
          public Builder ClearRate() {
            PrepareBuilder();
            result.hasRate = false;
            result.rate_ = 0F;
            return this;
          }
          
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class SpaceInfo : pb::GeneratedMessage<SpaceInfo, SpaceInfo.Builder> {
        private static readonly SpaceInfo defaultInstance = new SpaceInfo().MakeReadOnly();
        private static readonly string[] _spaceInfoFieldNames = new string[] { "Total", "Used" };
        private static readonly uint[] _spaceInfoFieldTags = new uint[] { 8, 16 };
        
        static SpaceInfo() {
          object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
        }
        
        public const int TotalFieldNumber = 1;
        private bool hasTotal;
        private ulong total_;
        public const int UsedFieldNumber = 2;
        private bool hasUsed;
        private ulong used_;
        private int memoizedSerializedSize = -1;

        private SpaceInfo() { }
        
        public static SpaceInfo DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override SpaceInfo DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override SpaceInfo ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocZwjTotalRT_SpaceInfo__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<SpaceInfo, SpaceInfo.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocZwjTotalRT_SpaceInfo__FieldAccessorTable; }
        }
        
        public bool HasTotal {
          get { return hasTotal; }
        }
        [global::System.CLSCompliant(false)]
        public ulong Total {
          get { return total_; }
        }
        
        public bool HasUsed {
          get { return hasUsed; }
        }
        [global::System.CLSCompliant(false)]
        public ulong Used {
          get { return used_; }
        }
        
        public override bool IsInitialized {
          get {
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _spaceInfoFieldNames;
          if (hasTotal) {
            output.WriteUInt64(1, field_names[0], Total);
          }
          if (hasUsed) {
            output.WriteUInt64(2, field_names[1], Used);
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
          if (hasTotal) {
            size += pb::CodedOutputStream.ComputeUInt64Size(1, Total);
          }
          if (hasUsed) {
            size += pb::CodedOutputStream.ComputeUInt64Size(2, Used);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        
        public static SpaceInfo ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static SpaceInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static SpaceInfo ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static SpaceInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static SpaceInfo ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static SpaceInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static SpaceInfo ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static SpaceInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static SpaceInfo ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static SpaceInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        
        private SpaceInfo MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(SpaceInfo prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<SpaceInfo, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          private bool resultIsReadOnly;
          private SpaceInfo result;
          public Builder() {
            result = SpaceInfo.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(SpaceInfo cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          private SpaceInfo PrepareBuilder() {
            if (resultIsReadOnly) {
              SpaceInfo original = result;
              result = new SpaceInfo();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override SpaceInfo MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = SpaceInfo.DefaultInstance;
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
            get { return global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.Descriptor; }
          }
          
          public override SpaceInfo DefaultInstanceForType {
            get { return global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.DefaultInstance; }
          }
          
          public override SpaceInfo BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is SpaceInfo) {
              return MergeFrom((SpaceInfo) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(SpaceInfo other) {
            if (other == global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasTotal) {
              Total = other.Total;
            }
            if (other.HasUsed) {
              Used = other.Used;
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
                int field_ordinal = global::System.Array.BinarySearch(_spaceInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _spaceInfoFieldTags[field_ordinal];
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
                  result.hasTotal = input.ReadUInt64(ref result.total_);
                  break;
                }
                case 16: {
                  result.hasUsed = input.ReadUInt64(ref result.used_);
                  break;
                }
              }
            }
            
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          public bool HasTotal {
            get { return result.hasTotal; }
          }
          [global::System.CLSCompliant(false)]
          public ulong Total {
            get { return result.Total; }
            set { SetTotal(value); }
          }
          [global::System.CLSCompliant(false)]
          public Builder SetTotal(ulong value) {
            PrepareBuilder();
            result.hasTotal = true;
            result.total_ = value;
            return this;
          }
          public Builder ClearTotal() {
            PrepareBuilder();
            result.hasTotal = false;
            result.total_ = 0UL;
            return this;
          }
          
          public bool HasUsed {
            get { return result.hasUsed; }
          }
          [global::System.CLSCompliant(false)]
          public ulong Used {
            get { return result.Used; }
            set { SetUsed(value); }
          }
          [global::System.CLSCompliant(false)]
          public Builder SetUsed(ulong value) {
            PrepareBuilder();
            result.hasUsed = true;
            result.used_ = value;
            return this;
          }
          public Builder ClearUsed() {
            PrepareBuilder();
            result.hasUsed = false;
            result.used_ = 0UL;
            return this;
          }
          
        }
      }
    }
    #endregion
    
    public bool HasCpu {
      get { return hasCpu; }
    }
    public global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo Cpu {
      get { return cpu_ ?? global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo.DefaultInstance; }
    }
    
    public bool HasMemory {
      get { return hasMemory; }
    }
    public global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo Memory {
      get { return memory_ ?? global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.DefaultInstance; }
    }
    
    public scg::IList<global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo> DiskList {
      get { return disk_; }
    }
    public int DiskCount {
      get { return disk_.Count; }
    }
    public global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo GetDisk(int index) {
      return disk_[index];
    }
    
    public scg::IList<int> DraughtFanList {
      get { return pbc::Lists.AsReadOnly(draughtFan_); }
    }
    public int DraughtFanCount {
      get { return draughtFan_.Count; }
    }
    public int GetDraughtFan(int index) {
      return draughtFan_[index];
    }
    
    public scg::IList<int> PanStatusList {
      get { return pbc::Lists.AsReadOnly(panStatus_); }
    }
    public int PanStatusCount {
      get { return panStatus_.Count; }
    }
    public int GetPanStatus(int index) {
      return panStatus_[index];
    }
    
    public scg::IList<global::BTSCS.TemperatureStatus> TemperatureList {
      get { return temperature_; }
    }
    public int TemperatureCount {
      get { return temperature_.Count; }
    }
    public global::BTSCS.TemperatureStatus GetTemperature(int index) {
      return temperature_[index];
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocZwjTotalRTFieldNames;
      if (hasCpu) {
        output.WriteMessage(1, field_names[0], Cpu);
      }
      if (hasMemory) {
        output.WriteMessage(2, field_names[3], Memory);
      }
      if (disk_.Count > 0) {
        output.WriteMessageArray<global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo>(3, field_names[1], disk_);
      }
      if (draughtFan_.Count > 0) {
        output.WriteInt32Array(4, field_names[2], draughtFan_);
      }
      if (panStatus_.Count > 0) {
        output.WriteInt32Array(5, field_names[4], panStatus_);
      }
      if (temperature_.Count > 0) {
        output.WriteMessageArray<global::BTSCS.TemperatureStatus>(6, field_names[5], temperature_);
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
      if (hasCpu) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Cpu);
      }
      if (hasMemory) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Memory);
      }
      foreach (global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo element in DiskList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      {
        int dataSize = 0;
        foreach (int element in DraughtFanList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * draughtFan_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in PanStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * panStatus_.Count;
      }
      foreach (global::BTSCS.TemperatureStatus element in TemperatureList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static ProtocZwjTotalRT ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProtocZwjTotalRT ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private ProtocZwjTotalRT MakeReadOnly() {
      disk_.MakeReadOnly();
      draughtFan_.MakeReadOnly();
      panStatus_.MakeReadOnly();
      temperature_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocZwjTotalRT prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ProtocZwjTotalRT, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private ProtocZwjTotalRT result;
      public Builder() {
        result = ProtocZwjTotalRT.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocZwjTotalRT cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private ProtocZwjTotalRT PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocZwjTotalRT original = result;
          result = new ProtocZwjTotalRT();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ProtocZwjTotalRT MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = ProtocZwjTotalRT.DefaultInstance;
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
        get { return global::BTSCS.ProtocZwjTotalRT.Descriptor; }
      }
      
      public override ProtocZwjTotalRT DefaultInstanceForType {
        get { return global::BTSCS.ProtocZwjTotalRT.DefaultInstance; }
      }
      
      public override ProtocZwjTotalRT BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocZwjTotalRT) {
          return MergeFrom((ProtocZwjTotalRT) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ProtocZwjTotalRT other) {
        if (other == global::BTSCS.ProtocZwjTotalRT.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCpu) {
          MergeCpu(other.Cpu);
        }
        if (other.HasMemory) {
          MergeMemory(other.Memory);
        }
        if (other.disk_.Count != 0) {
          result.disk_.Add(other.disk_);
        }
        if (other.draughtFan_.Count != 0) {
          result.draughtFan_.Add(other.draughtFan_);
        }
        if (other.panStatus_.Count != 0) {
          result.panStatus_.Add(other.panStatus_);
        }
        if (other.temperature_.Count != 0) {
          result.temperature_.Add(other.temperature_);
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
            int field_ordinal = global::System.Array.BinarySearch(_protocZwjTotalRTFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocZwjTotalRTFieldTags[field_ordinal];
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
              global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo.Builder subBuilder = global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo.CreateBuilder();
              if (result.hasCpu) {
                subBuilder.MergeFrom(Cpu);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Cpu = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.Builder subBuilder = global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.CreateBuilder();
              if (result.hasMemory) {
                subBuilder.MergeFrom(Memory);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Memory = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              input.ReadMessageArray(tag, field_name, result.disk_, global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 34:
            case 32: {
              input.ReadInt32Array(tag, field_name, result.draughtFan_);
              break;
            }
            case 42:
            case 40: {
              input.ReadInt32Array(tag, field_name, result.panStatus_);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.temperature_, global::BTSCS.TemperatureStatus.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasCpu {
        get { return result.hasCpu; }
      }
      public global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo Cpu {
        get { return result.Cpu; }
        set { SetCpu(value); }
      }
      public Builder SetCpu(global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCpu = true;
        result.cpu_ = value;
        return this;
      }
      public Builder SetCpu(global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCpu = true;
        result.cpu_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCpu(global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCpu &&
            result.cpu_ != global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo.DefaultInstance) {
            result.cpu_ = global::BTSCS.ProtocZwjTotalRT.Types.CpuInfo.CreateBuilder(result.cpu_).MergeFrom(value).BuildPartial();
        } else {
          result.cpu_ = value;
        }
        result.hasCpu = true;
        return this;
      }
      public Builder ClearCpu() {
        PrepareBuilder();
        result.hasCpu = false;
        result.cpu_ = null;
        return this;
      }
      
      public bool HasMemory {
        get { return result.hasMemory; }
      }
      public global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo Memory {
        get { return result.Memory; }
        set { SetMemory(value); }
      }
      public Builder SetMemory(global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMemory = true;
        result.memory_ = value;
        return this;
      }
      public Builder SetMemory(global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMemory = true;
        result.memory_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMemory(global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMemory &&
            result.memory_ != global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.DefaultInstance) {
            result.memory_ = global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.CreateBuilder(result.memory_).MergeFrom(value).BuildPartial();
        } else {
          result.memory_ = value;
        }
        result.hasMemory = true;
        return this;
      }
      public Builder ClearMemory() {
        PrepareBuilder();
        result.hasMemory = false;
        result.memory_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo> DiskList {
        get { return PrepareBuilder().disk_; }
      }
      public int DiskCount {
        get { return result.DiskCount; }
      }
      public global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo GetDisk(int index) {
        return result.GetDisk(index);
      }
      public Builder SetDisk(int index, global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.disk_[index] = value;
        return this;
      }
      public Builder SetDisk(int index, global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.disk_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDisk(global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.disk_.Add(value);
        return this;
      }
      public Builder AddDisk(global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.disk_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDisk(scg::IEnumerable<global::BTSCS.ProtocZwjTotalRT.Types.SpaceInfo> values) {
        PrepareBuilder();
        result.disk_.Add(values);
        return this;
      }
      public Builder ClearDisk() {
        PrepareBuilder();
        result.disk_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<int> DraughtFanList {
        get { return PrepareBuilder().draughtFan_; }
      }
      public int DraughtFanCount {
        get { return result.DraughtFanCount; }
      }
      public int GetDraughtFan(int index) {
        return result.GetDraughtFan(index);
      }
      public Builder SetDraughtFan(int index, int value) {
        PrepareBuilder();
        result.draughtFan_[index] = value;
        return this;
      }
      public Builder AddDraughtFan(int value) {
        PrepareBuilder();
        result.draughtFan_.Add(value);
        return this;
      }
      public Builder AddRangeDraughtFan(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.draughtFan_.Add(values);
        return this;
      }
      public Builder ClearDraughtFan() {
        PrepareBuilder();
        result.draughtFan_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<int> PanStatusList {
        get { return PrepareBuilder().panStatus_; }
      }
      public int PanStatusCount {
        get { return result.PanStatusCount; }
      }
      public int GetPanStatus(int index) {
        return result.GetPanStatus(index);
      }
      public Builder SetPanStatus(int index, int value) {
        PrepareBuilder();
        result.panStatus_[index] = value;
        return this;
      }
      public Builder AddPanStatus(int value) {
        PrepareBuilder();
        result.panStatus_.Add(value);
        return this;
      }
      public Builder AddRangePanStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.panStatus_.Add(values);
        return this;
      }
      public Builder ClearPanStatus() {
        PrepareBuilder();
        result.panStatus_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSCS.TemperatureStatus> TemperatureList {
        get { return PrepareBuilder().temperature_; }
      }
      public int TemperatureCount {
        get { return result.TemperatureCount; }
      }
      public global::BTSCS.TemperatureStatus GetTemperature(int index) {
        return result.GetTemperature(index);
      }
      public Builder SetTemperature(int index, global::BTSCS.TemperatureStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.temperature_[index] = value;
        return this;
      }
      public Builder SetTemperature(int index, global::BTSCS.TemperatureStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.temperature_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddTemperature(global::BTSCS.TemperatureStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.temperature_.Add(value);
        return this;
      }
      public Builder AddTemperature(global::BTSCS.TemperatureStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.temperature_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeTemperature(scg::IEnumerable<global::BTSCS.TemperatureStatus> values) {
        PrepareBuilder();
        result.temperature_.Add(values);
        return this;
      }
      public Builder ClearTemperature() {
        PrepareBuilder();
        result.temperature_.Clear();
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
