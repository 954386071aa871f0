// Generated from Btscs.proto. DO NOT EDIT!
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ProtocPLCStatus : pb::GeneratedMessage<ProtocPLCStatus, ProtocPLCStatus.Builder> {
    private static readonly ProtocPLCStatus defaultInstance = new ProtocPLCStatus().MakeReadOnly();
    private static readonly string[] _protocPLCStatusFieldNames = new string[] { "AllNG", "BarcodeComeFrom", "BarcodeValid", "CapFinish", "Chl5VErr", "ConnectStatus", "FixtureScreen", "FixtureTemp", "IcOrAg", "Move12", "Move22", "PLCDeviceType", "PLCStatus", "PLCStatus10PPM", "PLCStatus432", "PLCStatusM2AU", "PLCStatusMiniCell", "PLCStatusTFE", "Param1", "Param10", "Param11", "Param2", "Param3", "Param4", "Param5", "Param6", "Param7", "Param8", "Param9", "PlcStatus3PT", "PlcStatusJN", "PlcStatusMTW", "Polarity", "PressureChange", "PressureErr", "StepFinish", "TempHeatingSwitch", "WithOrWithoutBattery2" };
    private static readonly uint[] _protocPLCStatusFieldTags = new uint[] { 88, 32, 96, 104, 112, 16, 40, 48, 72, 64, 80, 8, 24, 266, 248, 274, 282, 306, 160, 232, 240, 168, 176, 184, 192, 200, 208, 216, 224, 290, 298, 258, 136, 144, 120, 152, 128, 56 };
    
    static ProtocPLCStatus() {
      object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
    }
    
    public const int PLCDeviceTypeFieldNumber = 1;
    private bool hasPLCDeviceType;
    private int pLCDeviceType_;
    public const int ConnectStatusFieldNumber = 2;
    private bool hasConnectStatus;
    private int connectStatus_;
    public const int PLCStatusFieldNumber = 3;
    private pbc::PopsicleList<int> pLCStatus_ = new pbc::PopsicleList<int>();
    public const int BarcodeComeFromFieldNumber = 4;
    private pbc::PopsicleList<int> barcodeComeFrom_ = new pbc::PopsicleList<int>();
    public const int FixtureScreenFieldNumber = 5;
    private bool hasFixtureScreen;
    private int fixtureScreen_;
    public const int FixtureTempFieldNumber = 6;
    private bool hasFixtureTemp;
    private int fixtureTemp_;
    public const int WithOrWithoutBattery2FieldNumber = 7;
    private bool hasWithOrWithoutBattery2;
    private int withOrWithoutBattery2_;
    public const int Move12FieldNumber = 8;
    private bool hasMove12;
    private int move12_;
    public const int IcOrAgFieldNumber = 9;
    private bool hasIcOrAg;
    private int icOrAg_;
    public const int Move22FieldNumber = 10;
    private bool hasMove22;
    private int move22_;
    public const int AllNGFieldNumber = 11;
    private bool hasAllNG;
    private int allNG_;
    public const int BarcodeValidFieldNumber = 12;
    private bool hasBarcodeValid;
    private int barcodeValid_;
    public const int CapFinishFieldNumber = 13;
    private bool hasCapFinish;
    private int capFinish_;
    public const int Chl5VErrFieldNumber = 14;
    private bool hasChl5VErr;
    private int chl5VErr_;
    public const int PressureErrFieldNumber = 15;
    private bool hasPressureErr;
    private int pressureErr_;
    public const int TempHeatingSwitchFieldNumber = 16;
    private bool hasTempHeatingSwitch;
    private int tempHeatingSwitch_;
    public const int PolarityFieldNumber = 17;
    private bool hasPolarity;
    private int polarity_;
    public const int PressureChangeFieldNumber = 18;
    private bool hasPressureChange;
    private int pressureChange_;
    public const int StepFinishFieldNumber = 19;
    private bool hasStepFinish;
    private int stepFinish_;
    public const int Param1FieldNumber = 20;
    private bool hasParam1;
    private int param1_;
    public const int Param2FieldNumber = 21;
    private bool hasParam2;
    private int param2_;
    public const int Param3FieldNumber = 22;
    private bool hasParam3;
    private int param3_;
    public const int Param4FieldNumber = 23;
    private bool hasParam4;
    private int param4_;
    public const int Param5FieldNumber = 24;
    private bool hasParam5;
    private int param5_;
    public const int Param6FieldNumber = 25;
    private bool hasParam6;
    private int param6_;
    public const int Param7FieldNumber = 26;
    private bool hasParam7;
    private int param7_;
    public const int Param8FieldNumber = 27;
    private bool hasParam8;
    private int param8_;
    public const int Param9FieldNumber = 28;
    private bool hasParam9;
    private int param9_;
    public const int Param10FieldNumber = 29;
    private bool hasParam10;
    private int param10_;
    public const int Param11FieldNumber = 30;
    private bool hasParam11;
    private int param11_;
    public const int PLCStatus432FieldNumber = 31;
    private pbc::PopsicleList<uint> pLCStatus432_ = new pbc::PopsicleList<uint>();
    public const int PlcStatusMTWFieldNumber = 32;
    private pbc::PopsicleList<global::BTSCS.ProtocPLCStatus.Types.StatusMTW> plcStatusMTW_ = new pbc::PopsicleList<global::BTSCS.ProtocPLCStatus.Types.StatusMTW>();
    public const int PLCStatus10PPMFieldNumber = 33;
    private bool hasPLCStatus10PPM;
    private global::BTSCS.ProtocPLCStatus.Types.Status10PPM pLCStatus10PPM_;
    public const int PLCStatusM2AUFieldNumber = 34;
    private bool hasPLCStatusM2AU;
    private global::BTSCS.ProtocPLCStatus.Types.StatusM2AU pLCStatusM2AU_;
    public const int PLCStatusMiniCellFieldNumber = 35;
    private bool hasPLCStatusMiniCell;
    private global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell pLCStatusMiniCell_;
    public const int PlcStatus3PTFieldNumber = 36;
    private bool hasPlcStatus3PT;
    private global::BTSCS.ProtocPLCStatus.Types.Status3PT plcStatus3PT_;
    public const int PlcStatusJNFieldNumber = 37;
    private bool hasPlcStatusJN;
    private global::BTSCS.ProtocPLCStatus.Types.StatusJN plcStatusJN_;
    public const int PLCStatusTFEFieldNumber = 38;
    private bool hasPLCStatusTFE;
    private global::PLCStatusTFEInfo pLCStatusTFE_;
    private int memoizedSerializedSize = -1;

    private ProtocPLCStatus() { }
    
    public static ProtocPLCStatus DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ProtocPLCStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ProtocPLCStatus ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ProtocPLCStatus, ProtocPLCStatus.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus__FieldAccessorTable; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class CoolStatus : pb::GeneratedMessage<CoolStatus, CoolStatus.Builder> {
        private static readonly CoolStatus defaultInstance = new CoolStatus().MakeReadOnly();
        private static readonly string[] _coolStatusFieldNames = new string[] { "ComeFrom", "Press", "PressSet", "Status", "Temp", "TempIn", "TempOut1", "TempOut2" };
        private static readonly uint[] _coolStatusFieldTags = new uint[] { 8, 24, 32, 16, 64, 40, 48, 56 };
        
        static CoolStatus() {
          object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
        }
        
        public const int ComeFromFieldNumber = 1;
        private bool hasComeFrom;
        private int comeFrom_;
        public const int StatusFieldNumber = 2;
        private bool hasStatus;
        private int status_;
        public const int PressFieldNumber = 3;
        private bool hasPress;
        private int press_;
        public const int PressSetFieldNumber = 4;
        private bool hasPressSet;
        private int pressSet_;
        public const int TempInFieldNumber = 5;
        private bool hasTempIn;
        private int tempIn_;
        public const int TempOut1FieldNumber = 6;
        private bool hasTempOut1;
        private int tempOut1_;
        public const int TempOut2FieldNumber = 7;
        private bool hasTempOut2;
        private int tempOut2_;
        public const int TempFieldNumber = 8;
        private pbc::PopsicleList<int> temp_ = new pbc::PopsicleList<int>();
        private int memoizedSerializedSize = -1;

        private CoolStatus() { }
        
        public static CoolStatus DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CoolStatus DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override CoolStatus ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_CoolStatus__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<CoolStatus, CoolStatus.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_CoolStatus__FieldAccessorTable; }
        }
        
        public bool HasComeFrom {
          get { return hasComeFrom; }
        }
        public int ComeFrom {
          get { return comeFrom_; }
        }
        
        public bool HasStatus {
          get { return hasStatus; }
        }
        public int Status {
          get { return status_; }
        }
        
        public bool HasPress {
          get { return hasPress; }
        }
        public int Press {
          get { return press_; }
        }
        
        public bool HasPressSet {
          get { return hasPressSet; }
        }
        public int PressSet {
          get { return pressSet_; }
        }
        
        public bool HasTempIn {
          get { return hasTempIn; }
        }
        public int TempIn {
          get { return tempIn_; }
        }
        
        public bool HasTempOut1 {
          get { return hasTempOut1; }
        }
        public int TempOut1 {
          get { return tempOut1_; }
        }
        
        public bool HasTempOut2 {
          get { return hasTempOut2; }
        }
        public int TempOut2 {
          get { return tempOut2_; }
        }
        
        public scg::IList<int> TempList {
          get { return pbc::Lists.AsReadOnly(temp_); }
        }
        public int TempCount {
          get { return temp_.Count; }
        }
        public int GetTemp(int index) {
          return temp_[index];
        }
        
        public override bool IsInitialized {
          get {
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _coolStatusFieldNames;
          if (hasComeFrom) {
            output.WriteInt32(1, field_names[0], ComeFrom);
          }
          if (hasStatus) {
            output.WriteInt32(2, field_names[3], Status);
          }
          if (hasPress) {
            output.WriteInt32(3, field_names[1], Press);
          }
          if (hasPressSet) {
            output.WriteInt32(4, field_names[2], PressSet);
          }
          if (hasTempIn) {
            output.WriteInt32(5, field_names[5], TempIn);
          }
          if (hasTempOut1) {
            output.WriteInt32(6, field_names[6], TempOut1);
          }
          if (hasTempOut2) {
            output.WriteInt32(7, field_names[7], TempOut2);
          }
          if (temp_.Count > 0) {
            output.WriteInt32Array(8, field_names[4], temp_);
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
          if (hasComeFrom) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, ComeFrom);
          }
          if (hasStatus) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Status);
          }
          if (hasPress) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, Press);
          }
          if (hasPressSet) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, PressSet);
          }
          if (hasTempIn) {
            size += pb::CodedOutputStream.ComputeInt32Size(5, TempIn);
          }
          if (hasTempOut1) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, TempOut1);
          }
          if (hasTempOut2) {
            size += pb::CodedOutputStream.ComputeInt32Size(7, TempOut2);
          }
          {
            int dataSize = 0;
            foreach (int element in TempList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * temp_.Count;
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        
        public static CoolStatus ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static CoolStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static CoolStatus ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static CoolStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static CoolStatus ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static CoolStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static CoolStatus ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static CoolStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static CoolStatus ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static CoolStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        
        private CoolStatus MakeReadOnly() {
          temp_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(CoolStatus prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<CoolStatus, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          private bool resultIsReadOnly;
          private CoolStatus result;
          public Builder() {
            result = CoolStatus.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(CoolStatus cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          private CoolStatus PrepareBuilder() {
            if (resultIsReadOnly) {
              CoolStatus original = result;
              result = new CoolStatus();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override CoolStatus MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = CoolStatus.DefaultInstance;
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
            get { return global::BTSCS.ProtocPLCStatus.Types.CoolStatus.Descriptor; }
          }
          
          public override CoolStatus DefaultInstanceForType {
            get { return global::BTSCS.ProtocPLCStatus.Types.CoolStatus.DefaultInstance; }
          }
          
          public override CoolStatus BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is CoolStatus) {
              return MergeFrom((CoolStatus) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(CoolStatus other) {
            if (other == global::BTSCS.ProtocPLCStatus.Types.CoolStatus.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasComeFrom) {
              ComeFrom = other.ComeFrom;
            }
            if (other.HasStatus) {
              Status = other.Status;
            }
            if (other.HasPress) {
              Press = other.Press;
            }
            if (other.HasPressSet) {
              PressSet = other.PressSet;
            }
            if (other.HasTempIn) {
              TempIn = other.TempIn;
            }
            if (other.HasTempOut1) {
              TempOut1 = other.TempOut1;
            }
            if (other.HasTempOut2) {
              TempOut2 = other.TempOut2;
            }
            if (other.temp_.Count != 0) {
              result.temp_.Add(other.temp_);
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
                int field_ordinal = global::System.Array.BinarySearch(_coolStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _coolStatusFieldTags[field_ordinal];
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
                  result.hasComeFrom = input.ReadInt32(ref result.comeFrom_);
                  break;
                }
                case 16: {
                  result.hasStatus = input.ReadInt32(ref result.status_);
                  break;
                }
                case 24: {
                  result.hasPress = input.ReadInt32(ref result.press_);
                  break;
                }
                case 32: {
                  result.hasPressSet = input.ReadInt32(ref result.pressSet_);
                  break;
                }
                case 40: {
                  result.hasTempIn = input.ReadInt32(ref result.tempIn_);
                  break;
                }
                case 48: {
                  result.hasTempOut1 = input.ReadInt32(ref result.tempOut1_);
                  break;
                }
                case 56: {
                  result.hasTempOut2 = input.ReadInt32(ref result.tempOut2_);
                  break;
                }
                case 66:
                case 64: {
                  input.ReadInt32Array(tag, field_name, result.temp_);
                  break;
                }
              }
            }
            
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          public bool HasComeFrom {
            get { return result.hasComeFrom; }
          }
          public int ComeFrom {
            get { return result.ComeFrom; }
            set { SetComeFrom(value); }
          }
          public Builder SetComeFrom(int value) {
            PrepareBuilder();
            result.hasComeFrom = true;
            result.comeFrom_ = value;
            return this;
          }
          public Builder ClearComeFrom() {
            PrepareBuilder();
            result.hasComeFrom = false;
            result.comeFrom_ = 0;
            return this;
          }
          
          public bool HasStatus {
            get { return result.hasStatus; }
          }
          public int Status {
            get { return result.Status; }
            set { SetStatus(value); }
          }
          public Builder SetStatus(int value) {
            PrepareBuilder();
            result.hasStatus = true;
            result.status_ = value;
            return this;
          }
          public Builder ClearStatus() {
            PrepareBuilder();
            result.hasStatus = false;
            result.status_ = 0;
            return this;
          }
          
          public bool HasPress {
            get { return result.hasPress; }
          }
          public int Press {
            get { return result.Press; }
            set { SetPress(value); }
          }
          public Builder SetPress(int value) {
            PrepareBuilder();
            result.hasPress = true;
            result.press_ = value;
            return this;
          }
          public Builder ClearPress() {
            PrepareBuilder();
            result.hasPress = false;
            result.press_ = 0;
            return this;
          }
          
          public bool HasPressSet {
            get { return result.hasPressSet; }
          }
          public int PressSet {
            get { return result.PressSet; }
            set { SetPressSet(value); }
          }
          public Builder SetPressSet(int value) {
            PrepareBuilder();
            result.hasPressSet = true;
            result.pressSet_ = value;
            return this;
          }
          public Builder ClearPressSet() {
            PrepareBuilder();
            result.hasPressSet = false;
            result.pressSet_ = 0;
            return this;
          }
          
          public bool HasTempIn {
            get { return result.hasTempIn; }
          }
          public int TempIn {
            get { return result.TempIn; }
            set { SetTempIn(value); }
          }
          public Builder SetTempIn(int value) {
            PrepareBuilder();
            result.hasTempIn = true;
            result.tempIn_ = value;
            return this;
          }
          public Builder ClearTempIn() {
            PrepareBuilder();
            result.hasTempIn = false;
            result.tempIn_ = 0;
            return this;
          }
          
          public bool HasTempOut1 {
            get { return result.hasTempOut1; }
          }
          public int TempOut1 {
            get { return result.TempOut1; }
            set { SetTempOut1(value); }
          }
          public Builder SetTempOut1(int value) {
            PrepareBuilder();
            result.hasTempOut1 = true;
            result.tempOut1_ = value;
            return this;
          }
          public Builder ClearTempOut1() {
            PrepareBuilder();
            result.hasTempOut1 = false;
            result.tempOut1_ = 0;
            return this;
          }
          
          public bool HasTempOut2 {
            get { return result.hasTempOut2; }
          }
          public int TempOut2 {
            get { return result.TempOut2; }
            set { SetTempOut2(value); }
          }
          public Builder SetTempOut2(int value) {
            PrepareBuilder();
            result.hasTempOut2 = true;
            result.tempOut2_ = value;
            return this;
          }
          public Builder ClearTempOut2() {
            PrepareBuilder();
            result.hasTempOut2 = false;
            result.tempOut2_ = 0;
            return this;
          }
          
          public pbc::IPopsicleList<int> TempList {
            get { return PrepareBuilder().temp_; }
          }
          public int TempCount {
            get { return result.TempCount; }
          }
          public int GetTemp(int index) {
            return result.GetTemp(index);
          }
          public Builder SetTemp(int index, int value) {
            PrepareBuilder();
            result.temp_[index] = value;
            return this;
          }
          public Builder AddTemp(int value) {
            PrepareBuilder();
            result.temp_.Add(value);
            return this;
          }
          public Builder AddRangeTemp(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.temp_.Add(values);
            return this;
          }
          public Builder ClearTemp() {
            PrepareBuilder();
            result.temp_.Clear();
            return this;
          }
          
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Status10PPM : pb::GeneratedMessage<Status10PPM, Status10PPM.Builder> {
        private static readonly Status10PPM defaultInstance = new Status10PPM().MakeReadOnly();
        private static readonly string[] _status10PPMFieldNames = new string[] { "ConnectStatus", "CoolStatus", "HotStatus" };
        private static readonly uint[] _status10PPMFieldTags = new uint[] { 8, 26, 16 };
        
        static Status10PPM() {
          object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
        }
        
        public const int ConnectStatusFieldNumber = 1;
        private bool hasConnectStatus;
        private int connectStatus_;
        public const int HotStatusFieldNumber = 2;
        private pbc::PopsicleList<int> hotStatus_ = new pbc::PopsicleList<int>();
        public const int CoolStatusFieldNumber = 3;
        private pbc::PopsicleList<global::BTSCS.ProtocPLCStatus.Types.CoolStatus> coolStatus_ = new pbc::PopsicleList<global::BTSCS.ProtocPLCStatus.Types.CoolStatus>();
        private int memoizedSerializedSize = -1;

        private Status10PPM() { }
        
        public static Status10PPM DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Status10PPM DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override Status10PPM ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_Status10PPM__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<Status10PPM, Status10PPM.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_Status10PPM__FieldAccessorTable; }
        }
        
        public bool HasConnectStatus {
          get { return hasConnectStatus; }
        }
        public int ConnectStatus {
          get { return connectStatus_; }
        }
        
        public scg::IList<int> HotStatusList {
          get { return pbc::Lists.AsReadOnly(hotStatus_); }
        }
        public int HotStatusCount {
          get { return hotStatus_.Count; }
        }
        public int GetHotStatus(int index) {
          return hotStatus_[index];
        }
        
        public scg::IList<global::BTSCS.ProtocPLCStatus.Types.CoolStatus> CoolStatusList {
          get { return coolStatus_; }
        }
        public int CoolStatusCount {
          get { return coolStatus_.Count; }
        }
        public global::BTSCS.ProtocPLCStatus.Types.CoolStatus GetCoolStatus(int index) {
          return coolStatus_[index];
        }
        
        public override bool IsInitialized {
          get {
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _status10PPMFieldNames;
          if (hasConnectStatus) {
            output.WriteInt32(1, field_names[0], ConnectStatus);
          }
          if (hotStatus_.Count > 0) {
            output.WriteInt32Array(2, field_names[2], hotStatus_);
          }
          if (coolStatus_.Count > 0) {
            output.WriteMessageArray<global::BTSCS.ProtocPLCStatus.Types.CoolStatus>(3, field_names[1], coolStatus_);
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
          if (hasConnectStatus) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
          }
          {
            int dataSize = 0;
            foreach (int element in HotStatusList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * hotStatus_.Count;
          }
          foreach (global::BTSCS.ProtocPLCStatus.Types.CoolStatus element in CoolStatusList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        
        public static Status10PPM ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Status10PPM ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Status10PPM ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Status10PPM ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Status10PPM ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Status10PPM ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static Status10PPM ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static Status10PPM ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static Status10PPM ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Status10PPM ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        
        private Status10PPM MakeReadOnly() {
          hotStatus_.MakeReadOnly();
          coolStatus_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(Status10PPM prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<Status10PPM, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          private bool resultIsReadOnly;
          private Status10PPM result;
          public Builder() {
            result = Status10PPM.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(Status10PPM cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          private Status10PPM PrepareBuilder() {
            if (resultIsReadOnly) {
              Status10PPM original = result;
              result = new Status10PPM();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override Status10PPM MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = Status10PPM.DefaultInstance;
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
            get { return global::BTSCS.ProtocPLCStatus.Types.Status10PPM.Descriptor; }
          }
          
          public override Status10PPM DefaultInstanceForType {
            get { return global::BTSCS.ProtocPLCStatus.Types.Status10PPM.DefaultInstance; }
          }
          
          public override Status10PPM BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is Status10PPM) {
              return MergeFrom((Status10PPM) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(Status10PPM other) {
            if (other == global::BTSCS.ProtocPLCStatus.Types.Status10PPM.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasConnectStatus) {
              ConnectStatus = other.ConnectStatus;
            }
            if (other.hotStatus_.Count != 0) {
              result.hotStatus_.Add(other.hotStatus_);
            }
            if (other.coolStatus_.Count != 0) {
              result.coolStatus_.Add(other.coolStatus_);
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
                int field_ordinal = global::System.Array.BinarySearch(_status10PPMFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _status10PPMFieldTags[field_ordinal];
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
                  result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
                  break;
                }
                case 18:
                case 16: {
                  input.ReadInt32Array(tag, field_name, result.hotStatus_);
                  break;
                }
                case 26: {
                  input.ReadMessageArray(tag, field_name, result.coolStatus_, global::BTSCS.ProtocPLCStatus.Types.CoolStatus.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          public bool HasConnectStatus {
            get { return result.hasConnectStatus; }
          }
          public int ConnectStatus {
            get { return result.ConnectStatus; }
            set { SetConnectStatus(value); }
          }
          public Builder SetConnectStatus(int value) {
            PrepareBuilder();
            result.hasConnectStatus = true;
            result.connectStatus_ = value;
            return this;
          }
          public Builder ClearConnectStatus() {
            PrepareBuilder();
            result.hasConnectStatus = false;
            result.connectStatus_ = 0;
            return this;
          }
          
          public pbc::IPopsicleList<int> HotStatusList {
            get { return PrepareBuilder().hotStatus_; }
          }
          public int HotStatusCount {
            get { return result.HotStatusCount; }
          }
          public int GetHotStatus(int index) {
            return result.GetHotStatus(index);
          }
          public Builder SetHotStatus(int index, int value) {
            PrepareBuilder();
            result.hotStatus_[index] = value;
            return this;
          }
          public Builder AddHotStatus(int value) {
            PrepareBuilder();
            result.hotStatus_.Add(value);
            return this;
          }
          public Builder AddRangeHotStatus(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.hotStatus_.Add(values);
            return this;
          }
          public Builder ClearHotStatus() {
            PrepareBuilder();
            result.hotStatus_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<global::BTSCS.ProtocPLCStatus.Types.CoolStatus> CoolStatusList {
            get { return PrepareBuilder().coolStatus_; }
          }
          public int CoolStatusCount {
            get { return result.CoolStatusCount; }
          }
          public global::BTSCS.ProtocPLCStatus.Types.CoolStatus GetCoolStatus(int index) {
            return result.GetCoolStatus(index);
          }
          public Builder SetCoolStatus(int index, global::BTSCS.ProtocPLCStatus.Types.CoolStatus value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.coolStatus_[index] = value;
            return this;
          }
          public Builder SetCoolStatus(int index, global::BTSCS.ProtocPLCStatus.Types.CoolStatus.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.coolStatus_[index] = builderForValue.Build();
            return this;
          }
          public Builder AddCoolStatus(global::BTSCS.ProtocPLCStatus.Types.CoolStatus value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.coolStatus_.Add(value);
            return this;
          }
          public Builder AddCoolStatus(global::BTSCS.ProtocPLCStatus.Types.CoolStatus.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.coolStatus_.Add(builderForValue.Build());
            return this;
          }
          public Builder AddRangeCoolStatus(scg::IEnumerable<global::BTSCS.ProtocPLCStatus.Types.CoolStatus> values) {
            PrepareBuilder();
            result.coolStatus_.Add(values);
            return this;
          }
          public Builder ClearCoolStatus() {
            PrepareBuilder();
            result.coolStatus_.Clear();
            return this;
          }
          
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class BarcodeInfo : pb::GeneratedMessage<BarcodeInfo, BarcodeInfo.Builder> {
        private static readonly BarcodeInfo defaultInstance = new BarcodeInfo().MakeReadOnly();
        private static readonly string[] _barcodeInfoFieldNames = new string[] { "Barcode" };
        private static readonly uint[] _barcodeInfoFieldTags = new uint[] { 10 };
        
        static BarcodeInfo() {
          object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
        }
        
        public const int BarcodeFieldNumber = 1;
        private pbc::PopsicleList<string> barcode_ = new pbc::PopsicleList<string>();
        private int memoizedSerializedSize = -1;

        private BarcodeInfo() { }
        
        public static BarcodeInfo DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override BarcodeInfo DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override BarcodeInfo ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_BarcodeInfo__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<BarcodeInfo, BarcodeInfo.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_BarcodeInfo__FieldAccessorTable; }
        }
        
        public scg::IList<string> BarcodeList {
          get { return pbc::Lists.AsReadOnly(barcode_); }
        }
        public int BarcodeCount {
          get { return barcode_.Count; }
        }
        public string GetBarcode(int index) {
          return barcode_[index];
        }
        
        public override bool IsInitialized {
          get {
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _barcodeInfoFieldNames;
          if (barcode_.Count > 0) {
            output.WriteStringArray(1, field_names[0], barcode_);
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
          {
            int dataSize = 0;
            foreach (string element in BarcodeList) {
              dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
            }
            size += dataSize;
            size += 1 * barcode_.Count;
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        
        public static BarcodeInfo ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static BarcodeInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static BarcodeInfo ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static BarcodeInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static BarcodeInfo ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static BarcodeInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static BarcodeInfo ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static BarcodeInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static BarcodeInfo ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static BarcodeInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        
        private BarcodeInfo MakeReadOnly() {
          barcode_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(BarcodeInfo prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<BarcodeInfo, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          private bool resultIsReadOnly;
          private BarcodeInfo result;
          public Builder() {
            result = BarcodeInfo.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(BarcodeInfo cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          private BarcodeInfo PrepareBuilder() {
            if (resultIsReadOnly) {
              BarcodeInfo original = result;
              result = new BarcodeInfo();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override BarcodeInfo MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = BarcodeInfo.DefaultInstance;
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
            get { return global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo.Descriptor; }
          }
          
          public override BarcodeInfo DefaultInstanceForType {
            get { return global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo.DefaultInstance; }
          }
          
          public override BarcodeInfo BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is BarcodeInfo) {
              return MergeFrom((BarcodeInfo) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(BarcodeInfo other) {
            if (other == global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo.DefaultInstance) return this;
            PrepareBuilder();
            if (other.barcode_.Count != 0) {
              result.barcode_.Add(other.barcode_);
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
                int field_ordinal = global::System.Array.BinarySearch(_barcodeInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _barcodeInfoFieldTags[field_ordinal];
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
                  input.ReadStringArray(tag, field_name, result.barcode_);
                  break;
                }
              }
            }
            
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          public pbc::IPopsicleList<string> BarcodeList {
            get { return PrepareBuilder().barcode_; }
          }
          public int BarcodeCount {
            get { return result.BarcodeCount; }
          }
          public string GetBarcode(int index) {
            return result.GetBarcode(index);
          }
          public Builder SetBarcode(int index, string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.barcode_[index] = value;
            return this;
          }
          public Builder AddBarcode(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.barcode_.Add(value);
            return this;
          }
          public Builder AddRangeBarcode(scg::IEnumerable<string> values) {
            PrepareBuilder();
            result.barcode_.Add(values);
            return this;
          }
          public Builder ClearBarcode() {
            PrepareBuilder();
            result.barcode_.Clear();
            return this;
          }
          
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class StatusM2AU : pb::GeneratedMessage<StatusM2AU, StatusM2AU.Builder> {
        private static readonly StatusM2AU defaultInstance = new StatusM2AU().MakeReadOnly();
        private static readonly string[] _statusM2AUFieldNames = new string[] { "BarcodeIndex", "BarcodeInfo", "BatteryLoc", "ConnectStatus", "CoolBarcodeIndex", "CoolStatus", "HotBarcodeIndex", "HotStatus", "OtherZwj", "OtherZwjHotStatus" };
        private static readonly uint[] _statusM2AUFieldTags = new uint[] { 48, 42, 32, 8, 64, 26, 56, 16, 72, 80 };
        
        static StatusM2AU() {
          object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
        }
        
        public const int ConnectStatusFieldNumber = 1;
        private bool hasConnectStatus;
        private int connectStatus_;
        public const int HotStatusFieldNumber = 2;
        private pbc::PopsicleList<int> hotStatus_ = new pbc::PopsicleList<int>();
        public const int CoolStatusFieldNumber = 3;
        private pbc::PopsicleList<global::BTSCS.ProtocPLCStatus.Types.CoolStatus> coolStatus_ = new pbc::PopsicleList<global::BTSCS.ProtocPLCStatus.Types.CoolStatus>();
        public const int BatteryLocFieldNumber = 4;
        private pbc::PopsicleList<int> batteryLoc_ = new pbc::PopsicleList<int>();
        public const int BarcodeInfoFieldNumber = 5;
        private pbc::PopsicleList<global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo> barcodeInfo_ = new pbc::PopsicleList<global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo>();
        public const int BarcodeIndexFieldNumber = 6;
        private bool hasBarcodeIndex;
        private bool barcodeIndex_;
        public const int HotBarcodeIndexFieldNumber = 7;
        private pbc::PopsicleList<int> hotBarcodeIndex_ = new pbc::PopsicleList<int>();
        public const int CoolBarcodeIndexFieldNumber = 8;
        private pbc::PopsicleList<int> coolBarcodeIndex_ = new pbc::PopsicleList<int>();
        public const int OtherZwjFieldNumber = 9;
        private bool hasOtherZwj;
        private int otherZwj_;
        public const int OtherZwjHotStatusFieldNumber = 10;
        private pbc::PopsicleList<int> otherZwjHotStatus_ = new pbc::PopsicleList<int>();
        private int memoizedSerializedSize = -1;

        private StatusM2AU() { }
        
        public static StatusM2AU DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override StatusM2AU DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override StatusM2AU ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_StatusM2AU__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<StatusM2AU, StatusM2AU.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_StatusM2AU__FieldAccessorTable; }
        }
        
        public bool HasConnectStatus {
          get { return hasConnectStatus; }
        }
        public int ConnectStatus {
          get { return connectStatus_; }
        }
        
        public scg::IList<int> HotStatusList {
          get { return pbc::Lists.AsReadOnly(hotStatus_); }
        }
        public int HotStatusCount {
          get { return hotStatus_.Count; }
        }
        public int GetHotStatus(int index) {
          return hotStatus_[index];
        }
        
        public scg::IList<global::BTSCS.ProtocPLCStatus.Types.CoolStatus> CoolStatusList {
          get { return coolStatus_; }
        }
        public int CoolStatusCount {
          get { return coolStatus_.Count; }
        }
        public global::BTSCS.ProtocPLCStatus.Types.CoolStatus GetCoolStatus(int index) {
          return coolStatus_[index];
        }
        
        public scg::IList<int> BatteryLocList {
          get { return pbc::Lists.AsReadOnly(batteryLoc_); }
        }
        public int BatteryLocCount {
          get { return batteryLoc_.Count; }
        }
        public int GetBatteryLoc(int index) {
          return batteryLoc_[index];
        }
        
        public scg::IList<global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo> BarcodeInfoList {
          get { return barcodeInfo_; }
        }
        public int BarcodeInfoCount {
          get { return barcodeInfo_.Count; }
        }
        public global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo GetBarcodeInfo(int index) {
          return barcodeInfo_[index];
        }
        
        public bool HasBarcodeIndex {
          get { return hasBarcodeIndex; }
        }
        public bool BarcodeIndex {
          get { return barcodeIndex_; }
        }
        
        public scg::IList<int> HotBarcodeIndexList {
          get { return pbc::Lists.AsReadOnly(hotBarcodeIndex_); }
        }
        public int HotBarcodeIndexCount {
          get { return hotBarcodeIndex_.Count; }
        }
        public int GetHotBarcodeIndex(int index) {
          return hotBarcodeIndex_[index];
        }
        
        public scg::IList<int> CoolBarcodeIndexList {
          get { return pbc::Lists.AsReadOnly(coolBarcodeIndex_); }
        }
        public int CoolBarcodeIndexCount {
          get { return coolBarcodeIndex_.Count; }
        }
        public int GetCoolBarcodeIndex(int index) {
          return coolBarcodeIndex_[index];
        }
        
        public bool HasOtherZwj {
          get { return hasOtherZwj; }
        }
        public int OtherZwj {
          get { return otherZwj_; }
        }
        
        public scg::IList<int> OtherZwjHotStatusList {
          get { return pbc::Lists.AsReadOnly(otherZwjHotStatus_); }
        }
        public int OtherZwjHotStatusCount {
          get { return otherZwjHotStatus_.Count; }
        }
        public int GetOtherZwjHotStatus(int index) {
          return otherZwjHotStatus_[index];
        }
        
        public override bool IsInitialized {
          get {
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _statusM2AUFieldNames;
          if (hasConnectStatus) {
            output.WriteInt32(1, field_names[3], ConnectStatus);
          }
          if (hotStatus_.Count > 0) {
            output.WriteInt32Array(2, field_names[7], hotStatus_);
          }
          if (coolStatus_.Count > 0) {
            output.WriteMessageArray<global::BTSCS.ProtocPLCStatus.Types.CoolStatus>(3, field_names[5], coolStatus_);
          }
          if (batteryLoc_.Count > 0) {
            output.WriteInt32Array(4, field_names[2], batteryLoc_);
          }
          if (barcodeInfo_.Count > 0) {
            output.WriteMessageArray<global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo>(5, field_names[1], barcodeInfo_);
          }
          if (hasBarcodeIndex) {
            output.WriteBool(6, field_names[0], BarcodeIndex);
          }
          if (hotBarcodeIndex_.Count > 0) {
            output.WriteInt32Array(7, field_names[6], hotBarcodeIndex_);
          }
          if (coolBarcodeIndex_.Count > 0) {
            output.WriteInt32Array(8, field_names[4], coolBarcodeIndex_);
          }
          if (hasOtherZwj) {
            output.WriteInt32(9, field_names[8], OtherZwj);
          }
          if (otherZwjHotStatus_.Count > 0) {
            output.WriteInt32Array(10, field_names[9], otherZwjHotStatus_);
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
          if (hasConnectStatus) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
          }
          {
            int dataSize = 0;
            foreach (int element in HotStatusList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * hotStatus_.Count;
          }
          foreach (global::BTSCS.ProtocPLCStatus.Types.CoolStatus element in CoolStatusList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
          {
            int dataSize = 0;
            foreach (int element in BatteryLocList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * batteryLoc_.Count;
          }
          foreach (global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo element in BarcodeInfoList) {
            size += pb::CodedOutputStream.ComputeMessageSize(5, element);
          }
          if (hasBarcodeIndex) {
            size += pb::CodedOutputStream.ComputeBoolSize(6, BarcodeIndex);
          }
          {
            int dataSize = 0;
            foreach (int element in HotBarcodeIndexList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * hotBarcodeIndex_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in CoolBarcodeIndexList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * coolBarcodeIndex_.Count;
          }
          if (hasOtherZwj) {
            size += pb::CodedOutputStream.ComputeInt32Size(9, OtherZwj);
          }
          {
            int dataSize = 0;
            foreach (int element in OtherZwjHotStatusList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * otherZwjHotStatus_.Count;
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        
        public static StatusM2AU ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StatusM2AU ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static StatusM2AU ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StatusM2AU ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static StatusM2AU ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StatusM2AU ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static StatusM2AU ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static StatusM2AU ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static StatusM2AU ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StatusM2AU ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        
        private StatusM2AU MakeReadOnly() {
          hotStatus_.MakeReadOnly();
          coolStatus_.MakeReadOnly();
          batteryLoc_.MakeReadOnly();
          barcodeInfo_.MakeReadOnly();
          hotBarcodeIndex_.MakeReadOnly();
          coolBarcodeIndex_.MakeReadOnly();
          otherZwjHotStatus_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(StatusM2AU prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<StatusM2AU, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          private bool resultIsReadOnly;
          private StatusM2AU result;
          public Builder() {
            result = StatusM2AU.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(StatusM2AU cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          private StatusM2AU PrepareBuilder() {
            if (resultIsReadOnly) {
              StatusM2AU original = result;
              result = new StatusM2AU();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override StatusM2AU MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = StatusM2AU.DefaultInstance;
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
            get { return global::BTSCS.ProtocPLCStatus.Types.StatusM2AU.Descriptor; }
          }
          
          public override StatusM2AU DefaultInstanceForType {
            get { return global::BTSCS.ProtocPLCStatus.Types.StatusM2AU.DefaultInstance; }
          }
          
          public override StatusM2AU BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is StatusM2AU) {
              return MergeFrom((StatusM2AU) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(StatusM2AU other) {
            if (other == global::BTSCS.ProtocPLCStatus.Types.StatusM2AU.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasConnectStatus) {
              ConnectStatus = other.ConnectStatus;
            }
            if (other.hotStatus_.Count != 0) {
              result.hotStatus_.Add(other.hotStatus_);
            }
            if (other.coolStatus_.Count != 0) {
              result.coolStatus_.Add(other.coolStatus_);
            }
            if (other.batteryLoc_.Count != 0) {
              result.batteryLoc_.Add(other.batteryLoc_);
            }
            if (other.barcodeInfo_.Count != 0) {
              result.barcodeInfo_.Add(other.barcodeInfo_);
            }
            if (other.HasBarcodeIndex) {
              BarcodeIndex = other.BarcodeIndex;
            }
            if (other.hotBarcodeIndex_.Count != 0) {
              result.hotBarcodeIndex_.Add(other.hotBarcodeIndex_);
            }
            if (other.coolBarcodeIndex_.Count != 0) {
              result.coolBarcodeIndex_.Add(other.coolBarcodeIndex_);
            }
            if (other.HasOtherZwj) {
              OtherZwj = other.OtherZwj;
            }
            if (other.otherZwjHotStatus_.Count != 0) {
              result.otherZwjHotStatus_.Add(other.otherZwjHotStatus_);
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
                int field_ordinal = global::System.Array.BinarySearch(_statusM2AUFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _statusM2AUFieldTags[field_ordinal];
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
                  result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
                  break;
                }
                case 18:
                case 16: {
                  input.ReadInt32Array(tag, field_name, result.hotStatus_);
                  break;
                }
                case 26: {
                  input.ReadMessageArray(tag, field_name, result.coolStatus_, global::BTSCS.ProtocPLCStatus.Types.CoolStatus.DefaultInstance, extensionRegistry);
                  break;
                }
                case 34:
                case 32: {
                  input.ReadInt32Array(tag, field_name, result.batteryLoc_);
                  break;
                }
                case 42: {
                  input.ReadMessageArray(tag, field_name, result.barcodeInfo_, global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo.DefaultInstance, extensionRegistry);
                  break;
                }
                case 48: {
                  result.hasBarcodeIndex = input.ReadBool(ref result.barcodeIndex_);
                  break;
                }
                case 58:
                case 56: {
                  input.ReadInt32Array(tag, field_name, result.hotBarcodeIndex_);
                  break;
                }
                case 66:
                case 64: {
                  input.ReadInt32Array(tag, field_name, result.coolBarcodeIndex_);
                  break;
                }
                case 72: {
                  result.hasOtherZwj = input.ReadInt32(ref result.otherZwj_);
                  break;
                }
                case 82:
                case 80: {
                  input.ReadInt32Array(tag, field_name, result.otherZwjHotStatus_);
                  break;
                }
              }
            }
            
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          public bool HasConnectStatus {
            get { return result.hasConnectStatus; }
          }
          public int ConnectStatus {
            get { return result.ConnectStatus; }
            set { SetConnectStatus(value); }
          }
          public Builder SetConnectStatus(int value) {
            PrepareBuilder();
            result.hasConnectStatus = true;
            result.connectStatus_ = value;
            return this;
          }
          public Builder ClearConnectStatus() {
            PrepareBuilder();
            result.hasConnectStatus = false;
            result.connectStatus_ = 0;
            return this;
          }
          
          public pbc::IPopsicleList<int> HotStatusList {
            get { return PrepareBuilder().hotStatus_; }
          }
          public int HotStatusCount {
            get { return result.HotStatusCount; }
          }
          public int GetHotStatus(int index) {
            return result.GetHotStatus(index);
          }
          public Builder SetHotStatus(int index, int value) {
            PrepareBuilder();
            result.hotStatus_[index] = value;
            return this;
          }
          public Builder AddHotStatus(int value) {
            PrepareBuilder();
            result.hotStatus_.Add(value);
            return this;
          }
          public Builder AddRangeHotStatus(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.hotStatus_.Add(values);
            return this;
          }
          public Builder ClearHotStatus() {
            PrepareBuilder();
            result.hotStatus_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<global::BTSCS.ProtocPLCStatus.Types.CoolStatus> CoolStatusList {
            get { return PrepareBuilder().coolStatus_; }
          }
          public int CoolStatusCount {
            get { return result.CoolStatusCount; }
          }
          public global::BTSCS.ProtocPLCStatus.Types.CoolStatus GetCoolStatus(int index) {
            return result.GetCoolStatus(index);
          }
          public Builder SetCoolStatus(int index, global::BTSCS.ProtocPLCStatus.Types.CoolStatus value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.coolStatus_[index] = value;
            return this;
          }
          public Builder SetCoolStatus(int index, global::BTSCS.ProtocPLCStatus.Types.CoolStatus.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.coolStatus_[index] = builderForValue.Build();
            return this;
          }
          public Builder AddCoolStatus(global::BTSCS.ProtocPLCStatus.Types.CoolStatus value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.coolStatus_.Add(value);
            return this;
          }
          public Builder AddCoolStatus(global::BTSCS.ProtocPLCStatus.Types.CoolStatus.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.coolStatus_.Add(builderForValue.Build());
            return this;
          }
          public Builder AddRangeCoolStatus(scg::IEnumerable<global::BTSCS.ProtocPLCStatus.Types.CoolStatus> values) {
            PrepareBuilder();
            result.coolStatus_.Add(values);
            return this;
          }
          public Builder ClearCoolStatus() {
            PrepareBuilder();
            result.coolStatus_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<int> BatteryLocList {
            get { return PrepareBuilder().batteryLoc_; }
          }
          public int BatteryLocCount {
            get { return result.BatteryLocCount; }
          }
          public int GetBatteryLoc(int index) {
            return result.GetBatteryLoc(index);
          }
          public Builder SetBatteryLoc(int index, int value) {
            PrepareBuilder();
            result.batteryLoc_[index] = value;
            return this;
          }
          public Builder AddBatteryLoc(int value) {
            PrepareBuilder();
            result.batteryLoc_.Add(value);
            return this;
          }
          public Builder AddRangeBatteryLoc(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.batteryLoc_.Add(values);
            return this;
          }
          public Builder ClearBatteryLoc() {
            PrepareBuilder();
            result.batteryLoc_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo> BarcodeInfoList {
            get { return PrepareBuilder().barcodeInfo_; }
          }
          public int BarcodeInfoCount {
            get { return result.BarcodeInfoCount; }
          }
          public global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo GetBarcodeInfo(int index) {
            return result.GetBarcodeInfo(index);
          }
          public Builder SetBarcodeInfo(int index, global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.barcodeInfo_[index] = value;
            return this;
          }
          public Builder SetBarcodeInfo(int index, global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.barcodeInfo_[index] = builderForValue.Build();
            return this;
          }
          public Builder AddBarcodeInfo(global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.barcodeInfo_.Add(value);
            return this;
          }
          public Builder AddBarcodeInfo(global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.barcodeInfo_.Add(builderForValue.Build());
            return this;
          }
          public Builder AddRangeBarcodeInfo(scg::IEnumerable<global::BTSCS.ProtocPLCStatus.Types.BarcodeInfo> values) {
            PrepareBuilder();
            result.barcodeInfo_.Add(values);
            return this;
          }
          public Builder ClearBarcodeInfo() {
            PrepareBuilder();
            result.barcodeInfo_.Clear();
            return this;
          }
          
          public bool HasBarcodeIndex {
            get { return result.hasBarcodeIndex; }
          }
          public bool BarcodeIndex {
            get { return result.BarcodeIndex; }
            set { SetBarcodeIndex(value); }
          }
          public Builder SetBarcodeIndex(bool value) {
            PrepareBuilder();
            result.hasBarcodeIndex = true;
            result.barcodeIndex_ = value;
            return this;
          }
          public Builder ClearBarcodeIndex() {
            PrepareBuilder();
            result.hasBarcodeIndex = false;
            result.barcodeIndex_ = false;
            return this;
          }
          
          public pbc::IPopsicleList<int> HotBarcodeIndexList {
            get { return PrepareBuilder().hotBarcodeIndex_; }
          }
          public int HotBarcodeIndexCount {
            get { return result.HotBarcodeIndexCount; }
          }
          public int GetHotBarcodeIndex(int index) {
            return result.GetHotBarcodeIndex(index);
          }
          public Builder SetHotBarcodeIndex(int index, int value) {
            PrepareBuilder();
            result.hotBarcodeIndex_[index] = value;
            return this;
          }
          public Builder AddHotBarcodeIndex(int value) {
            PrepareBuilder();
            result.hotBarcodeIndex_.Add(value);
            return this;
          }
          public Builder AddRangeHotBarcodeIndex(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.hotBarcodeIndex_.Add(values);
            return this;
          }
          public Builder ClearHotBarcodeIndex() {
            PrepareBuilder();
            result.hotBarcodeIndex_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<int> CoolBarcodeIndexList {
            get { return PrepareBuilder().coolBarcodeIndex_; }
          }
          public int CoolBarcodeIndexCount {
            get { return result.CoolBarcodeIndexCount; }
          }
          public int GetCoolBarcodeIndex(int index) {
            return result.GetCoolBarcodeIndex(index);
          }
          public Builder SetCoolBarcodeIndex(int index, int value) {
            PrepareBuilder();
            result.coolBarcodeIndex_[index] = value;
            return this;
          }
          public Builder AddCoolBarcodeIndex(int value) {
            PrepareBuilder();
            result.coolBarcodeIndex_.Add(value);
            return this;
          }
          public Builder AddRangeCoolBarcodeIndex(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.coolBarcodeIndex_.Add(values);
            return this;
          }
          public Builder ClearCoolBarcodeIndex() {
            PrepareBuilder();
            result.coolBarcodeIndex_.Clear();
            return this;
          }
          
          public bool HasOtherZwj {
            get { return result.hasOtherZwj; }
          }
          public int OtherZwj {
            get { return result.OtherZwj; }
            set { SetOtherZwj(value); }
          }
          public Builder SetOtherZwj(int value) {
            PrepareBuilder();
            result.hasOtherZwj = true;
            result.otherZwj_ = value;
            return this;
          }
          public Builder ClearOtherZwj() {
            PrepareBuilder();
            result.hasOtherZwj = false;
            result.otherZwj_ = 0;
            return this;
          }
          
          public pbc::IPopsicleList<int> OtherZwjHotStatusList {
            get { return PrepareBuilder().otherZwjHotStatus_; }
          }
          public int OtherZwjHotStatusCount {
            get { return result.OtherZwjHotStatusCount; }
          }
          public int GetOtherZwjHotStatus(int index) {
            return result.GetOtherZwjHotStatus(index);
          }
          public Builder SetOtherZwjHotStatus(int index, int value) {
            PrepareBuilder();
            result.otherZwjHotStatus_[index] = value;
            return this;
          }
          public Builder AddOtherZwjHotStatus(int value) {
            PrepareBuilder();
            result.otherZwjHotStatus_.Add(value);
            return this;
          }
          public Builder AddRangeOtherZwjHotStatus(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.otherZwjHotStatus_.Add(values);
            return this;
          }
          public Builder ClearOtherZwjHotStatus() {
            PrepareBuilder();
            result.otherZwjHotStatus_.Clear();
            return this;
          }
          
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class StatusMiniCell : pb::GeneratedMessage<StatusMiniCell, StatusMiniCell.Builder> {
        private static readonly StatusMiniCell defaultInstance = new StatusMiniCell().MakeReadOnly();
        private static readonly string[] _statusMiniCellFieldNames = new string[] { "ConnectStatus", "PressSetting1", "PressSetting2", "PressSetting3", "Pressure", "Status" };
        private static readonly uint[] _statusMiniCellFieldTags = new uint[] { 8, 24, 32, 40, 16, 48 };
        
        static StatusMiniCell() {
          object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
        }
        
        public const int ConnectStatusFieldNumber = 1;
        private bool hasConnectStatus;
        private int connectStatus_;
        public const int PressureFieldNumber = 2;
        private pbc::PopsicleList<int> pressure_ = new pbc::PopsicleList<int>();
        public const int PressSetting1FieldNumber = 3;
        private pbc::PopsicleList<int> pressSetting1_ = new pbc::PopsicleList<int>();
        public const int PressSetting2FieldNumber = 4;
        private pbc::PopsicleList<int> pressSetting2_ = new pbc::PopsicleList<int>();
        public const int PressSetting3FieldNumber = 5;
        private pbc::PopsicleList<int> pressSetting3_ = new pbc::PopsicleList<int>();
        public const int StatusFieldNumber = 6;
        private pbc::PopsicleList<int> status_ = new pbc::PopsicleList<int>();
        private int memoizedSerializedSize = -1;

        private StatusMiniCell() { }
        
        public static StatusMiniCell DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override StatusMiniCell DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override StatusMiniCell ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_StatusMiniCell__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<StatusMiniCell, StatusMiniCell.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_StatusMiniCell__FieldAccessorTable; }
        }
        
        public bool HasConnectStatus {
          get { return hasConnectStatus; }
        }
        public int ConnectStatus {
          get { return connectStatus_; }
        }
        
        public scg::IList<int> PressureList {
          get { return pbc::Lists.AsReadOnly(pressure_); }
        }
        public int PressureCount {
          get { return pressure_.Count; }
        }
        public int GetPressure(int index) {
          return pressure_[index];
        }
        
        public scg::IList<int> PressSetting1List {
          get { return pbc::Lists.AsReadOnly(pressSetting1_); }
        }
        public int PressSetting1Count {
          get { return pressSetting1_.Count; }
        }
        public int GetPressSetting1(int index) {
          return pressSetting1_[index];
        }
        
        public scg::IList<int> PressSetting2List {
          get { return pbc::Lists.AsReadOnly(pressSetting2_); }
        }
        public int PressSetting2Count {
          get { return pressSetting2_.Count; }
        }
        public int GetPressSetting2(int index) {
          return pressSetting2_[index];
        }
        
        public scg::IList<int> PressSetting3List {
          get { return pbc::Lists.AsReadOnly(pressSetting3_); }
        }
        public int PressSetting3Count {
          get { return pressSetting3_.Count; }
        }
        public int GetPressSetting3(int index) {
          return pressSetting3_[index];
        }
        
        public scg::IList<int> StatusList {
          get { return pbc::Lists.AsReadOnly(status_); }
        }
        public int StatusCount {
          get { return status_.Count; }
        }
        public int GetStatus(int index) {
          return status_[index];
        }
        
        public override bool IsInitialized {
          get {
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _statusMiniCellFieldNames;
          if (hasConnectStatus) {
            output.WriteInt32(1, field_names[0], ConnectStatus);
          }
          if (pressure_.Count > 0) {
            output.WriteInt32Array(2, field_names[4], pressure_);
          }
          if (pressSetting1_.Count > 0) {
            output.WriteInt32Array(3, field_names[1], pressSetting1_);
          }
          if (pressSetting2_.Count > 0) {
            output.WriteInt32Array(4, field_names[2], pressSetting2_);
          }
          if (pressSetting3_.Count > 0) {
            output.WriteInt32Array(5, field_names[3], pressSetting3_);
          }
          if (status_.Count > 0) {
            output.WriteInt32Array(6, field_names[5], status_);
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
          if (hasConnectStatus) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
          }
          {
            int dataSize = 0;
            foreach (int element in PressureList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * pressure_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in PressSetting1List) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * pressSetting1_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in PressSetting2List) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * pressSetting2_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in PressSetting3List) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * pressSetting3_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in StatusList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * status_.Count;
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        
        public static StatusMiniCell ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StatusMiniCell ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static StatusMiniCell ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StatusMiniCell ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static StatusMiniCell ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StatusMiniCell ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static StatusMiniCell ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static StatusMiniCell ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static StatusMiniCell ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StatusMiniCell ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        
        private StatusMiniCell MakeReadOnly() {
          pressure_.MakeReadOnly();
          pressSetting1_.MakeReadOnly();
          pressSetting2_.MakeReadOnly();
          pressSetting3_.MakeReadOnly();
          status_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(StatusMiniCell prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<StatusMiniCell, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          private bool resultIsReadOnly;
          private StatusMiniCell result;
          public Builder() {
            result = StatusMiniCell.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(StatusMiniCell cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          private StatusMiniCell PrepareBuilder() {
            if (resultIsReadOnly) {
              StatusMiniCell original = result;
              result = new StatusMiniCell();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override StatusMiniCell MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = StatusMiniCell.DefaultInstance;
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
            get { return global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell.Descriptor; }
          }
          
          public override StatusMiniCell DefaultInstanceForType {
            get { return global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell.DefaultInstance; }
          }
          
          public override StatusMiniCell BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is StatusMiniCell) {
              return MergeFrom((StatusMiniCell) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(StatusMiniCell other) {
            if (other == global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasConnectStatus) {
              ConnectStatus = other.ConnectStatus;
            }
            if (other.pressure_.Count != 0) {
              result.pressure_.Add(other.pressure_);
            }
            if (other.pressSetting1_.Count != 0) {
              result.pressSetting1_.Add(other.pressSetting1_);
            }
            if (other.pressSetting2_.Count != 0) {
              result.pressSetting2_.Add(other.pressSetting2_);
            }
            if (other.pressSetting3_.Count != 0) {
              result.pressSetting3_.Add(other.pressSetting3_);
            }
            if (other.status_.Count != 0) {
              result.status_.Add(other.status_);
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
                int field_ordinal = global::System.Array.BinarySearch(_statusMiniCellFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _statusMiniCellFieldTags[field_ordinal];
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
                  result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
                  break;
                }
                case 18:
                case 16: {
                  input.ReadInt32Array(tag, field_name, result.pressure_);
                  break;
                }
                case 26:
                case 24: {
                  input.ReadInt32Array(tag, field_name, result.pressSetting1_);
                  break;
                }
                case 34:
                case 32: {
                  input.ReadInt32Array(tag, field_name, result.pressSetting2_);
                  break;
                }
                case 42:
                case 40: {
                  input.ReadInt32Array(tag, field_name, result.pressSetting3_);
                  break;
                }
                case 50:
                case 48: {
                  input.ReadInt32Array(tag, field_name, result.status_);
                  break;
                }
              }
            }
            
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          public bool HasConnectStatus {
            get { return result.hasConnectStatus; }
          }
          public int ConnectStatus {
            get { return result.ConnectStatus; }
            set { SetConnectStatus(value); }
          }
          public Builder SetConnectStatus(int value) {
            PrepareBuilder();
            result.hasConnectStatus = true;
            result.connectStatus_ = value;
            return this;
          }
          public Builder ClearConnectStatus() {
            PrepareBuilder();
            result.hasConnectStatus = false;
            result.connectStatus_ = 0;
            return this;
          }
          
          public pbc::IPopsicleList<int> PressureList {
            get { return PrepareBuilder().pressure_; }
          }
          public int PressureCount {
            get { return result.PressureCount; }
          }
          public int GetPressure(int index) {
            return result.GetPressure(index);
          }
          public Builder SetPressure(int index, int value) {
            PrepareBuilder();
            result.pressure_[index] = value;
            return this;
          }
          public Builder AddPressure(int value) {
            PrepareBuilder();
            result.pressure_.Add(value);
            return this;
          }
          public Builder AddRangePressure(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.pressure_.Add(values);
            return this;
          }
          public Builder ClearPressure() {
            PrepareBuilder();
            result.pressure_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<int> PressSetting1List {
            get { return PrepareBuilder().pressSetting1_; }
          }
          public int PressSetting1Count {
            get { return result.PressSetting1Count; }
          }
          public int GetPressSetting1(int index) {
            return result.GetPressSetting1(index);
          }
          public Builder SetPressSetting1(int index, int value) {
            PrepareBuilder();
            result.pressSetting1_[index] = value;
            return this;
          }
          public Builder AddPressSetting1(int value) {
            PrepareBuilder();
            result.pressSetting1_.Add(value);
            return this;
          }
          public Builder AddRangePressSetting1(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.pressSetting1_.Add(values);
            return this;
          }
          public Builder ClearPressSetting1() {
            PrepareBuilder();
            result.pressSetting1_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<int> PressSetting2List {
            get { return PrepareBuilder().pressSetting2_; }
          }
          public int PressSetting2Count {
            get { return result.PressSetting2Count; }
          }
          public int GetPressSetting2(int index) {
            return result.GetPressSetting2(index);
          }
          public Builder SetPressSetting2(int index, int value) {
            PrepareBuilder();
            result.pressSetting2_[index] = value;
            return this;
          }
          public Builder AddPressSetting2(int value) {
            PrepareBuilder();
            result.pressSetting2_.Add(value);
            return this;
          }
          public Builder AddRangePressSetting2(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.pressSetting2_.Add(values);
            return this;
          }
          public Builder ClearPressSetting2() {
            PrepareBuilder();
            result.pressSetting2_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<int> PressSetting3List {
            get { return PrepareBuilder().pressSetting3_; }
          }
          public int PressSetting3Count {
            get { return result.PressSetting3Count; }
          }
          public int GetPressSetting3(int index) {
            return result.GetPressSetting3(index);
          }
          public Builder SetPressSetting3(int index, int value) {
            PrepareBuilder();
            result.pressSetting3_[index] = value;
            return this;
          }
          public Builder AddPressSetting3(int value) {
            PrepareBuilder();
            result.pressSetting3_.Add(value);
            return this;
          }
          public Builder AddRangePressSetting3(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.pressSetting3_.Add(values);
            return this;
          }
          public Builder ClearPressSetting3() {
            PrepareBuilder();
            result.pressSetting3_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<int> StatusList {
            get { return PrepareBuilder().status_; }
          }
          public int StatusCount {
            get { return result.StatusCount; }
          }
          public int GetStatus(int index) {
            return result.GetStatus(index);
          }
          public Builder SetStatus(int index, int value) {
            PrepareBuilder();
            result.status_[index] = value;
            return this;
          }
          public Builder AddStatus(int value) {
            PrepareBuilder();
            result.status_.Add(value);
            return this;
          }
          public Builder AddRangeStatus(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.status_.Add(values);
            return this;
          }
          public Builder ClearStatus() {
            PrepareBuilder();
            result.status_.Clear();
            return this;
          }
          
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Status3PTItem : pb::GeneratedMessage<Status3PTItem, Status3PTItem.Builder> {
        private static readonly Status3PTItem defaultInstance = new Status3PTItem().MakeReadOnly();
        private static readonly string[] _status3PTItemFieldNames = new string[] { "CtrlType", "ErrCode", "EvnTemp", "EvnTemp3", "EvnTemp4", "EvnTemp5", "EvnTemp6", "EvnTemp7", "EvnTemp8", "EvnTempRight", "Press", "Status" };
        private static readonly uint[] _status3PTItemFieldTags = new uint[] { 16, 24, 40, 56, 64, 72, 80, 88, 96, 48, 32, 8 };
        
        static Status3PTItem() {
          object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
        }
        
        public const int StatusFieldNumber = 1;
        private bool hasStatus;
        private int status_;
        public const int CtrlTypeFieldNumber = 2;
        private bool hasCtrlType;
        private int ctrlType_;
        public const int ErrCodeFieldNumber = 3;
        private bool hasErrCode;
        private int errCode_;
        public const int PressFieldNumber = 4;
        private bool hasPress;
        private int press_;
        public const int EvnTempFieldNumber = 5;
        private bool hasEvnTemp;
        private int evnTemp_;
        public const int EvnTempRightFieldNumber = 6;
        private bool hasEvnTempRight;
        private int evnTempRight_;
        public const int EvnTemp3FieldNumber = 7;
        private bool hasEvnTemp3;
        private int evnTemp3_;
        public const int EvnTemp4FieldNumber = 8;
        private bool hasEvnTemp4;
        private int evnTemp4_;
        public const int EvnTemp5FieldNumber = 9;
        private bool hasEvnTemp5;
        private int evnTemp5_;
        public const int EvnTemp6FieldNumber = 10;
        private bool hasEvnTemp6;
        private int evnTemp6_;
        public const int EvnTemp7FieldNumber = 11;
        private bool hasEvnTemp7;
        private int evnTemp7_;
        public const int EvnTemp8FieldNumber = 12;
        private bool hasEvnTemp8;
        private int evnTemp8_;
        private int memoizedSerializedSize = -1;

        private Status3PTItem() { }
        
        public static Status3PTItem DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Status3PTItem DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override Status3PTItem ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_Status3PTItem__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<Status3PTItem, Status3PTItem.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_Status3PTItem__FieldAccessorTable; }
        }
        
        public bool HasStatus {
          get { return hasStatus; }
        }
        public int Status {
          get { return status_; }
        }
        
        public bool HasCtrlType {
          get { return hasCtrlType; }
        }
        public int CtrlType {
          get { return ctrlType_; }
        }
        
        public bool HasErrCode {
          get { return hasErrCode; }
        }
        public int ErrCode {
          get { return errCode_; }
        }
        
        public bool HasPress {
          get { return hasPress; }
        }
        public int Press {
          get { return press_; }
        }
        
        public bool HasEvnTemp {
          get { return hasEvnTemp; }
        }
        public int EvnTemp {
          get { return evnTemp_; }
        }
        
        public bool HasEvnTempRight {
          get { return hasEvnTempRight; }
        }
        public int EvnTempRight {
          get { return evnTempRight_; }
        }
        
        public bool HasEvnTemp3 {
          get { return hasEvnTemp3; }
        }
        public int EvnTemp3 {
          get { return evnTemp3_; }
        }
        
        public bool HasEvnTemp4 {
          get { return hasEvnTemp4; }
        }
        public int EvnTemp4 {
          get { return evnTemp4_; }
        }
        
        public bool HasEvnTemp5 {
          get { return hasEvnTemp5; }
        }
        public int EvnTemp5 {
          get { return evnTemp5_; }
        }
        
        public bool HasEvnTemp6 {
          get { return hasEvnTemp6; }
        }
        public int EvnTemp6 {
          get { return evnTemp6_; }
        }
        
        public bool HasEvnTemp7 {
          get { return hasEvnTemp7; }
        }
        public int EvnTemp7 {
          get { return evnTemp7_; }
        }
        
        public bool HasEvnTemp8 {
          get { return hasEvnTemp8; }
        }
        public int EvnTemp8 {
          get { return evnTemp8_; }
        }
        
        public override bool IsInitialized {
          get {
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _status3PTItemFieldNames;
          if (hasStatus) {
            output.WriteInt32(1, field_names[11], Status);
          }
          if (hasCtrlType) {
            output.WriteInt32(2, field_names[0], CtrlType);
          }
          if (hasErrCode) {
            output.WriteInt32(3, field_names[1], ErrCode);
          }
          if (hasPress) {
            output.WriteInt32(4, field_names[10], Press);
          }
          if (hasEvnTemp) {
            output.WriteInt32(5, field_names[2], EvnTemp);
          }
          if (hasEvnTempRight) {
            output.WriteInt32(6, field_names[9], EvnTempRight);
          }
          if (hasEvnTemp3) {
            output.WriteInt32(7, field_names[3], EvnTemp3);
          }
          if (hasEvnTemp4) {
            output.WriteInt32(8, field_names[4], EvnTemp4);
          }
          if (hasEvnTemp5) {
            output.WriteInt32(9, field_names[5], EvnTemp5);
          }
          if (hasEvnTemp6) {
            output.WriteInt32(10, field_names[6], EvnTemp6);
          }
          if (hasEvnTemp7) {
            output.WriteInt32(11, field_names[7], EvnTemp7);
          }
          if (hasEvnTemp8) {
            output.WriteInt32(12, field_names[8], EvnTemp8);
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
          if (hasStatus) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Status);
          }
          if (hasCtrlType) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, CtrlType);
          }
          if (hasErrCode) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, ErrCode);
          }
          if (hasPress) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, Press);
          }
          if (hasEvnTemp) {
            size += pb::CodedOutputStream.ComputeInt32Size(5, EvnTemp);
          }
          if (hasEvnTempRight) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, EvnTempRight);
          }
          if (hasEvnTemp3) {
            size += pb::CodedOutputStream.ComputeInt32Size(7, EvnTemp3);
          }
          if (hasEvnTemp4) {
            size += pb::CodedOutputStream.ComputeInt32Size(8, EvnTemp4);
          }
          if (hasEvnTemp5) {
            size += pb::CodedOutputStream.ComputeInt32Size(9, EvnTemp5);
          }
          if (hasEvnTemp6) {
            size += pb::CodedOutputStream.ComputeInt32Size(10, EvnTemp6);
          }
          if (hasEvnTemp7) {
            size += pb::CodedOutputStream.ComputeInt32Size(11, EvnTemp7);
          }
          if (hasEvnTemp8) {
            size += pb::CodedOutputStream.ComputeInt32Size(12, EvnTemp8);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        
        public static Status3PTItem ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Status3PTItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Status3PTItem ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Status3PTItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Status3PTItem ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Status3PTItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static Status3PTItem ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static Status3PTItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static Status3PTItem ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Status3PTItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        
        private Status3PTItem MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(Status3PTItem prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<Status3PTItem, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          private bool resultIsReadOnly;
          private Status3PTItem result;
          public Builder() {
            result = Status3PTItem.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(Status3PTItem cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          private Status3PTItem PrepareBuilder() {
            if (resultIsReadOnly) {
              Status3PTItem original = result;
              result = new Status3PTItem();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override Status3PTItem MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = Status3PTItem.DefaultInstance;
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
            get { return global::BTSCS.ProtocPLCStatus.Types.Status3PTItem.Descriptor; }
          }
          
          public override Status3PTItem DefaultInstanceForType {
            get { return global::BTSCS.ProtocPLCStatus.Types.Status3PTItem.DefaultInstance; }
          }
          
          public override Status3PTItem BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is Status3PTItem) {
              return MergeFrom((Status3PTItem) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(Status3PTItem other) {
            if (other == global::BTSCS.ProtocPLCStatus.Types.Status3PTItem.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasStatus) {
              Status = other.Status;
            }
            if (other.HasCtrlType) {
              CtrlType = other.CtrlType;
            }
            if (other.HasErrCode) {
              ErrCode = other.ErrCode;
            }
            if (other.HasPress) {
              Press = other.Press;
            }
            if (other.HasEvnTemp) {
              EvnTemp = other.EvnTemp;
            }
            if (other.HasEvnTempRight) {
              EvnTempRight = other.EvnTempRight;
            }
            if (other.HasEvnTemp3) {
              EvnTemp3 = other.EvnTemp3;
            }
            if (other.HasEvnTemp4) {
              EvnTemp4 = other.EvnTemp4;
            }
            if (other.HasEvnTemp5) {
              EvnTemp5 = other.EvnTemp5;
            }
            if (other.HasEvnTemp6) {
              EvnTemp6 = other.EvnTemp6;
            }
            if (other.HasEvnTemp7) {
              EvnTemp7 = other.EvnTemp7;
            }
            if (other.HasEvnTemp8) {
              EvnTemp8 = other.EvnTemp8;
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
                int field_ordinal = global::System.Array.BinarySearch(_status3PTItemFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _status3PTItemFieldTags[field_ordinal];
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
                  result.hasStatus = input.ReadInt32(ref result.status_);
                  break;
                }
                case 16: {
                  result.hasCtrlType = input.ReadInt32(ref result.ctrlType_);
                  break;
                }
                case 24: {
                  result.hasErrCode = input.ReadInt32(ref result.errCode_);
                  break;
                }
                case 32: {
                  result.hasPress = input.ReadInt32(ref result.press_);
                  break;
                }
                case 40: {
                  result.hasEvnTemp = input.ReadInt32(ref result.evnTemp_);
                  break;
                }
                case 48: {
                  result.hasEvnTempRight = input.ReadInt32(ref result.evnTempRight_);
                  break;
                }
                case 56: {
                  result.hasEvnTemp3 = input.ReadInt32(ref result.evnTemp3_);
                  break;
                }
                case 64: {
                  result.hasEvnTemp4 = input.ReadInt32(ref result.evnTemp4_);
                  break;
                }
                case 72: {
                  result.hasEvnTemp5 = input.ReadInt32(ref result.evnTemp5_);
                  break;
                }
                case 80: {
                  result.hasEvnTemp6 = input.ReadInt32(ref result.evnTemp6_);
                  break;
                }
                case 88: {
                  result.hasEvnTemp7 = input.ReadInt32(ref result.evnTemp7_);
                  break;
                }
                case 96: {
                  result.hasEvnTemp8 = input.ReadInt32(ref result.evnTemp8_);
                  break;
                }
              }
            }
            
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          public bool HasStatus {
            get { return result.hasStatus; }
          }
          public int Status {
            get { return result.Status; }
            set { SetStatus(value); }
          }
          public Builder SetStatus(int value) {
            PrepareBuilder();
            result.hasStatus = true;
            result.status_ = value;
            return this;
          }
          public Builder ClearStatus() {
            PrepareBuilder();
            result.hasStatus = false;
            result.status_ = 0;
            return this;
          }
          
          public bool HasCtrlType {
            get { return result.hasCtrlType; }
          }
          public int CtrlType {
            get { return result.CtrlType; }
            set { SetCtrlType(value); }
          }
          public Builder SetCtrlType(int value) {
            PrepareBuilder();
            result.hasCtrlType = true;
            result.ctrlType_ = value;
            return this;
          }
          public Builder ClearCtrlType() {
            PrepareBuilder();
            result.hasCtrlType = false;
            result.ctrlType_ = 0;
            return this;
          }
          
          public bool HasErrCode {
            get { return result.hasErrCode; }
          }
          public int ErrCode {
            get { return result.ErrCode; }
            set { SetErrCode(value); }
          }
          public Builder SetErrCode(int value) {
            PrepareBuilder();
            result.hasErrCode = true;
            result.errCode_ = value;
            return this;
          }
          public Builder ClearErrCode() {
            PrepareBuilder();
            result.hasErrCode = false;
            result.errCode_ = 0;
            return this;
          }
          
          public bool HasPress {
            get { return result.hasPress; }
          }
          public int Press {
            get { return result.Press; }
            set { SetPress(value); }
          }
          public Builder SetPress(int value) {
            PrepareBuilder();
            result.hasPress = true;
            result.press_ = value;
            return this;
          }
          public Builder ClearPress() {
            PrepareBuilder();
            result.hasPress = false;
            result.press_ = 0;
            return this;
          }
          
          public bool HasEvnTemp {
            get { return result.hasEvnTemp; }
          }
          public int EvnTemp {
            get { return result.EvnTemp; }
            set { SetEvnTemp(value); }
          }
          public Builder SetEvnTemp(int value) {
            PrepareBuilder();
            result.hasEvnTemp = true;
            result.evnTemp_ = value;
            return this;
          }
          public Builder ClearEvnTemp() {
            PrepareBuilder();
            result.hasEvnTemp = false;
            result.evnTemp_ = 0;
            return this;
          }
          
          public bool HasEvnTempRight {
            get { return result.hasEvnTempRight; }
          }
          public int EvnTempRight {
            get { return result.EvnTempRight; }
            set { SetEvnTempRight(value); }
          }
          public Builder SetEvnTempRight(int value) {
            PrepareBuilder();
            result.hasEvnTempRight = true;
            result.evnTempRight_ = value;
            return this;
          }
          public Builder ClearEvnTempRight() {
            PrepareBuilder();
            result.hasEvnTempRight = false;
            result.evnTempRight_ = 0;
            return this;
          }
          
          public bool HasEvnTemp3 {
            get { return result.hasEvnTemp3; }
          }
          public int EvnTemp3 {
            get { return result.EvnTemp3; }
            set { SetEvnTemp3(value); }
          }
          public Builder SetEvnTemp3(int value) {
            PrepareBuilder();
            result.hasEvnTemp3 = true;
            result.evnTemp3_ = value;
            return this;
          }
          public Builder ClearEvnTemp3() {
            PrepareBuilder();
            result.hasEvnTemp3 = false;
            result.evnTemp3_ = 0;
            return this;
          }
          
          public bool HasEvnTemp4 {
            get { return result.hasEvnTemp4; }
          }
          public int EvnTemp4 {
            get { return result.EvnTemp4; }
            set { SetEvnTemp4(value); }
          }
          public Builder SetEvnTemp4(int value) {
            PrepareBuilder();
            result.hasEvnTemp4 = true;
            result.evnTemp4_ = value;
            return this;
          }
          public Builder ClearEvnTemp4() {
            PrepareBuilder();
            result.hasEvnTemp4 = false;
            result.evnTemp4_ = 0;
            return this;
          }
          
          public bool HasEvnTemp5 {
            get { return result.hasEvnTemp5; }
          }
          public int EvnTemp5 {
            get { return result.EvnTemp5; }
            set { SetEvnTemp5(value); }
          }
          public Builder SetEvnTemp5(int value) {
            PrepareBuilder();
            result.hasEvnTemp5 = true;
            result.evnTemp5_ = value;
            return this;
          }
          public Builder ClearEvnTemp5() {
            PrepareBuilder();
            result.hasEvnTemp5 = false;
            result.evnTemp5_ = 0;
            return this;
          }
          
          public bool HasEvnTemp6 {
            get { return result.hasEvnTemp6; }
          }
          public int EvnTemp6 {
            get { return result.EvnTemp6; }
            set { SetEvnTemp6(value); }
          }
          public Builder SetEvnTemp6(int value) {
            PrepareBuilder();
            result.hasEvnTemp6 = true;
            result.evnTemp6_ = value;
            return this;
          }
          public Builder ClearEvnTemp6() {
            PrepareBuilder();
            result.hasEvnTemp6 = false;
            result.evnTemp6_ = 0;
            return this;
          }
          
          public bool HasEvnTemp7 {
            get { return result.hasEvnTemp7; }
          }
          public int EvnTemp7 {
            get { return result.EvnTemp7; }
            set { SetEvnTemp7(value); }
          }
          public Builder SetEvnTemp7(int value) {
            PrepareBuilder();
            result.hasEvnTemp7 = true;
            result.evnTemp7_ = value;
            return this;
          }
          public Builder ClearEvnTemp7() {
            PrepareBuilder();
            result.hasEvnTemp7 = false;
            result.evnTemp7_ = 0;
            return this;
          }
          
          public bool HasEvnTemp8 {
            get { return result.hasEvnTemp8; }
          }
          public int EvnTemp8 {
            get { return result.EvnTemp8; }
            set { SetEvnTemp8(value); }
          }
          public Builder SetEvnTemp8(int value) {
            PrepareBuilder();
            result.hasEvnTemp8 = true;
            result.evnTemp8_ = value;
            return this;
          }
          public Builder ClearEvnTemp8() {
            PrepareBuilder();
            result.hasEvnTemp8 = false;
            result.evnTemp8_ = 0;
            return this;
          }
          
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Status3PT : pb::GeneratedMessage<Status3PT, Status3PT.Builder> {
        private static readonly Status3PT defaultInstance = new Status3PT().MakeReadOnly();
        private static readonly string[] _status3PTFieldNames = new string[] { "ConnectStatus", "GeneralStatus", "Status", "WholeStatus" };
        private static readonly uint[] _status3PTFieldTags = new uint[] { 8, 16, 34, 24 };
        
        static Status3PT() {
          object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
        }
        
        public const int ConnectStatusFieldNumber = 1;
        private bool hasConnectStatus;
        private int connectStatus_;
        public const int GeneralStatusFieldNumber = 2;
        private bool hasGeneralStatus;
        private int generalStatus_;
        public const int WholeStatusFieldNumber = 3;
        private bool hasWholeStatus;
        private int wholeStatus_;
        public const int StatusFieldNumber = 4;
        private pbc::PopsicleList<global::BTSCS.ProtocPLCStatus.Types.Status3PTItem> status_ = new pbc::PopsicleList<global::BTSCS.ProtocPLCStatus.Types.Status3PTItem>();
        private int memoizedSerializedSize = -1;

        private Status3PT() { }
        
        public static Status3PT DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Status3PT DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override Status3PT ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_Status3PT__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<Status3PT, Status3PT.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_Status3PT__FieldAccessorTable; }
        }
        
        public bool HasConnectStatus {
          get { return hasConnectStatus; }
        }
        public int ConnectStatus {
          get { return connectStatus_; }
        }
        
        public bool HasGeneralStatus {
          get { return hasGeneralStatus; }
        }
        public int GeneralStatus {
          get { return generalStatus_; }
        }
        
        public bool HasWholeStatus {
          get { return hasWholeStatus; }
        }
        public int WholeStatus {
          get { return wholeStatus_; }
        }
        
        public scg::IList<global::BTSCS.ProtocPLCStatus.Types.Status3PTItem> StatusList {
          get { return status_; }
        }
        public int StatusCount {
          get { return status_.Count; }
        }
        public global::BTSCS.ProtocPLCStatus.Types.Status3PTItem GetStatus(int index) {
          return status_[index];
        }
        
        public override bool IsInitialized {
          get {
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _status3PTFieldNames;
          if (hasConnectStatus) {
            output.WriteInt32(1, field_names[0], ConnectStatus);
          }
          if (hasGeneralStatus) {
            output.WriteInt32(2, field_names[1], GeneralStatus);
          }
          if (hasWholeStatus) {
            output.WriteInt32(3, field_names[3], WholeStatus);
          }
          if (status_.Count > 0) {
            output.WriteMessageArray<global::BTSCS.ProtocPLCStatus.Types.Status3PTItem>(4, field_names[2], status_);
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
          if (hasConnectStatus) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
          }
          if (hasGeneralStatus) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, GeneralStatus);
          }
          if (hasWholeStatus) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, WholeStatus);
          }
          foreach (global::BTSCS.ProtocPLCStatus.Types.Status3PTItem element in StatusList) {
            size += pb::CodedOutputStream.ComputeMessageSize(4, element);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        
        public static Status3PT ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Status3PT ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Status3PT ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Status3PT ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Status3PT ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Status3PT ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static Status3PT ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static Status3PT ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static Status3PT ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Status3PT ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        
        private Status3PT MakeReadOnly() {
          status_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(Status3PT prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<Status3PT, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          private bool resultIsReadOnly;
          private Status3PT result;
          public Builder() {
            result = Status3PT.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(Status3PT cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          private Status3PT PrepareBuilder() {
            if (resultIsReadOnly) {
              Status3PT original = result;
              result = new Status3PT();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override Status3PT MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = Status3PT.DefaultInstance;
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
            get { return global::BTSCS.ProtocPLCStatus.Types.Status3PT.Descriptor; }
          }
          
          public override Status3PT DefaultInstanceForType {
            get { return global::BTSCS.ProtocPLCStatus.Types.Status3PT.DefaultInstance; }
          }
          
          public override Status3PT BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is Status3PT) {
              return MergeFrom((Status3PT) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(Status3PT other) {
            if (other == global::BTSCS.ProtocPLCStatus.Types.Status3PT.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasConnectStatus) {
              ConnectStatus = other.ConnectStatus;
            }
            if (other.HasGeneralStatus) {
              GeneralStatus = other.GeneralStatus;
            }
            if (other.HasWholeStatus) {
              WholeStatus = other.WholeStatus;
            }
            if (other.status_.Count != 0) {
              result.status_.Add(other.status_);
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
                int field_ordinal = global::System.Array.BinarySearch(_status3PTFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _status3PTFieldTags[field_ordinal];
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
                  result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
                  break;
                }
                case 16: {
                  result.hasGeneralStatus = input.ReadInt32(ref result.generalStatus_);
                  break;
                }
                case 24: {
                  result.hasWholeStatus = input.ReadInt32(ref result.wholeStatus_);
                  break;
                }
                case 34: {
                  input.ReadMessageArray(tag, field_name, result.status_, global::BTSCS.ProtocPLCStatus.Types.Status3PTItem.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          public bool HasConnectStatus {
            get { return result.hasConnectStatus; }
          }
          public int ConnectStatus {
            get { return result.ConnectStatus; }
            set { SetConnectStatus(value); }
          }
          public Builder SetConnectStatus(int value) {
            PrepareBuilder();
            result.hasConnectStatus = true;
            result.connectStatus_ = value;
            return this;
          }
          public Builder ClearConnectStatus() {
            PrepareBuilder();
            result.hasConnectStatus = false;
            result.connectStatus_ = 0;
            return this;
          }
          
          public bool HasGeneralStatus {
            get { return result.hasGeneralStatus; }
          }
          public int GeneralStatus {
            get { return result.GeneralStatus; }
            set { SetGeneralStatus(value); }
          }
          public Builder SetGeneralStatus(int value) {
            PrepareBuilder();
            result.hasGeneralStatus = true;
            result.generalStatus_ = value;
            return this;
          }
          public Builder ClearGeneralStatus() {
            PrepareBuilder();
            result.hasGeneralStatus = false;
            result.generalStatus_ = 0;
            return this;
          }
          
          public bool HasWholeStatus {
            get { return result.hasWholeStatus; }
          }
          public int WholeStatus {
            get { return result.WholeStatus; }
            set { SetWholeStatus(value); }
          }
          public Builder SetWholeStatus(int value) {
            PrepareBuilder();
            result.hasWholeStatus = true;
            result.wholeStatus_ = value;
            return this;
          }
          public Builder ClearWholeStatus() {
            PrepareBuilder();
            result.hasWholeStatus = false;
            result.wholeStatus_ = 0;
            return this;
          }
          
          public pbc::IPopsicleList<global::BTSCS.ProtocPLCStatus.Types.Status3PTItem> StatusList {
            get { return PrepareBuilder().status_; }
          }
          public int StatusCount {
            get { return result.StatusCount; }
          }
          public global::BTSCS.ProtocPLCStatus.Types.Status3PTItem GetStatus(int index) {
            return result.GetStatus(index);
          }
          public Builder SetStatus(int index, global::BTSCS.ProtocPLCStatus.Types.Status3PTItem value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.status_[index] = value;
            return this;
          }
          public Builder SetStatus(int index, global::BTSCS.ProtocPLCStatus.Types.Status3PTItem.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.status_[index] = builderForValue.Build();
            return this;
          }
          public Builder AddStatus(global::BTSCS.ProtocPLCStatus.Types.Status3PTItem value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.status_.Add(value);
            return this;
          }
          public Builder AddStatus(global::BTSCS.ProtocPLCStatus.Types.Status3PTItem.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.status_.Add(builderForValue.Build());
            return this;
          }
          public Builder AddRangeStatus(scg::IEnumerable<global::BTSCS.ProtocPLCStatus.Types.Status3PTItem> values) {
            PrepareBuilder();
            result.status_.Add(values);
            return this;
          }
          public Builder ClearStatus() {
            PrepareBuilder();
            result.status_.Clear();
            return this;
          }
          
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class StatusJN : pb::GeneratedMessage<StatusJN, StatusJN.Builder> {
        private static readonly StatusJN defaultInstance = new StatusJN().MakeReadOnly();
        private static readonly string[] _statusJNFieldNames = new string[] { "Auto", "Location", "ProcessStatus", "RotateStatus", "Status", "TrayStatus" };
        private static readonly uint[] _statusJNFieldTags = new uint[] { 24, 16, 32, 40, 8, 48 };
        
        static StatusJN() {
          object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
        }
        
        public const int StatusFieldNumber = 1;
        private pbc::PopsicleList<int> status_ = new pbc::PopsicleList<int>();
        public const int LocationFieldNumber = 2;
        private pbc::PopsicleList<int> location_ = new pbc::PopsicleList<int>();
        public const int AutoFieldNumber = 3;
        private pbc::PopsicleList<int> auto_ = new pbc::PopsicleList<int>();
        public const int ProcessStatusFieldNumber = 4;
        private pbc::PopsicleList<int> processStatus_ = new pbc::PopsicleList<int>();
        public const int RotateStatusFieldNumber = 5;
        private pbc::PopsicleList<int> rotateStatus_ = new pbc::PopsicleList<int>();
        public const int TrayStatusFieldNumber = 6;
        private pbc::PopsicleList<int> trayStatus_ = new pbc::PopsicleList<int>();
        private int memoizedSerializedSize = -1;

        private StatusJN() { }
        
        public static StatusJN DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override StatusJN DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override StatusJN ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_StatusJN__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<StatusJN, StatusJN.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_StatusJN__FieldAccessorTable; }
        }
        
        public scg::IList<int> StatusList {
          get { return pbc::Lists.AsReadOnly(status_); }
        }
        public int StatusCount {
          get { return status_.Count; }
        }
        public int GetStatus(int index) {
          return status_[index];
        }
        
        public scg::IList<int> LocationList {
          get { return pbc::Lists.AsReadOnly(location_); }
        }
        public int LocationCount {
          get { return location_.Count; }
        }
        public int GetLocation(int index) {
          return location_[index];
        }
        
        public scg::IList<int> AutoList {
          get { return pbc::Lists.AsReadOnly(auto_); }
        }
        public int AutoCount {
          get { return auto_.Count; }
        }
        public int GetAuto(int index) {
          return auto_[index];
        }
        
        public scg::IList<int> ProcessStatusList {
          get { return pbc::Lists.AsReadOnly(processStatus_); }
        }
        public int ProcessStatusCount {
          get { return processStatus_.Count; }
        }
        public int GetProcessStatus(int index) {
          return processStatus_[index];
        }
        
        public scg::IList<int> RotateStatusList {
          get { return pbc::Lists.AsReadOnly(rotateStatus_); }
        }
        public int RotateStatusCount {
          get { return rotateStatus_.Count; }
        }
        public int GetRotateStatus(int index) {
          return rotateStatus_[index];
        }
        
        public scg::IList<int> TrayStatusList {
          get { return pbc::Lists.AsReadOnly(trayStatus_); }
        }
        public int TrayStatusCount {
          get { return trayStatus_.Count; }
        }
        public int GetTrayStatus(int index) {
          return trayStatus_[index];
        }
        
        public override bool IsInitialized {
          get {
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _statusJNFieldNames;
          if (status_.Count > 0) {
            output.WriteInt32Array(1, field_names[4], status_);
          }
          if (location_.Count > 0) {
            output.WriteInt32Array(2, field_names[1], location_);
          }
          if (auto_.Count > 0) {
            output.WriteInt32Array(3, field_names[0], auto_);
          }
          if (processStatus_.Count > 0) {
            output.WriteInt32Array(4, field_names[2], processStatus_);
          }
          if (rotateStatus_.Count > 0) {
            output.WriteInt32Array(5, field_names[3], rotateStatus_);
          }
          if (trayStatus_.Count > 0) {
            output.WriteInt32Array(6, field_names[5], trayStatus_);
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
          {
            int dataSize = 0;
            foreach (int element in StatusList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * status_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in LocationList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * location_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in AutoList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * auto_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in ProcessStatusList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * processStatus_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in RotateStatusList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * rotateStatus_.Count;
          }
          {
            int dataSize = 0;
            foreach (int element in TrayStatusList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * trayStatus_.Count;
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        
        public static StatusJN ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StatusJN ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static StatusJN ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StatusJN ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static StatusJN ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StatusJN ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static StatusJN ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static StatusJN ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static StatusJN ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StatusJN ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        
        private StatusJN MakeReadOnly() {
          status_.MakeReadOnly();
          location_.MakeReadOnly();
          auto_.MakeReadOnly();
          processStatus_.MakeReadOnly();
          rotateStatus_.MakeReadOnly();
          trayStatus_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(StatusJN prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<StatusJN, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          private bool resultIsReadOnly;
          private StatusJN result;
          public Builder() {
            result = StatusJN.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(StatusJN cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          private StatusJN PrepareBuilder() {
            if (resultIsReadOnly) {
              StatusJN original = result;
              result = new StatusJN();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override StatusJN MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = StatusJN.DefaultInstance;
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
            get { return global::BTSCS.ProtocPLCStatus.Types.StatusJN.Descriptor; }
          }
          
          public override StatusJN DefaultInstanceForType {
            get { return global::BTSCS.ProtocPLCStatus.Types.StatusJN.DefaultInstance; }
          }
          
          public override StatusJN BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is StatusJN) {
              return MergeFrom((StatusJN) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(StatusJN other) {
            if (other == global::BTSCS.ProtocPLCStatus.Types.StatusJN.DefaultInstance) return this;
            PrepareBuilder();
            if (other.status_.Count != 0) {
              result.status_.Add(other.status_);
            }
            if (other.location_.Count != 0) {
              result.location_.Add(other.location_);
            }
            if (other.auto_.Count != 0) {
              result.auto_.Add(other.auto_);
            }
            if (other.processStatus_.Count != 0) {
              result.processStatus_.Add(other.processStatus_);
            }
            if (other.rotateStatus_.Count != 0) {
              result.rotateStatus_.Add(other.rotateStatus_);
            }
            if (other.trayStatus_.Count != 0) {
              result.trayStatus_.Add(other.trayStatus_);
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
                int field_ordinal = global::System.Array.BinarySearch(_statusJNFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _statusJNFieldTags[field_ordinal];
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
                case 10:
                case 8: {
                  input.ReadInt32Array(tag, field_name, result.status_);
                  break;
                }
                case 18:
                case 16: {
                  input.ReadInt32Array(tag, field_name, result.location_);
                  break;
                }
                case 26:
                case 24: {
                  input.ReadInt32Array(tag, field_name, result.auto_);
                  break;
                }
                case 34:
                case 32: {
                  input.ReadInt32Array(tag, field_name, result.processStatus_);
                  break;
                }
                case 42:
                case 40: {
                  input.ReadInt32Array(tag, field_name, result.rotateStatus_);
                  break;
                }
                case 50:
                case 48: {
                  input.ReadInt32Array(tag, field_name, result.trayStatus_);
                  break;
                }
              }
            }
            
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          public pbc::IPopsicleList<int> StatusList {
            get { return PrepareBuilder().status_; }
          }
          public int StatusCount {
            get { return result.StatusCount; }
          }
          public int GetStatus(int index) {
            return result.GetStatus(index);
          }
          public Builder SetStatus(int index, int value) {
            PrepareBuilder();
            result.status_[index] = value;
            return this;
          }
          public Builder AddStatus(int value) {
            PrepareBuilder();
            result.status_.Add(value);
            return this;
          }
          public Builder AddRangeStatus(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.status_.Add(values);
            return this;
          }
          public Builder ClearStatus() {
            PrepareBuilder();
            result.status_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<int> LocationList {
            get { return PrepareBuilder().location_; }
          }
          public int LocationCount {
            get { return result.LocationCount; }
          }
          public int GetLocation(int index) {
            return result.GetLocation(index);
          }
          public Builder SetLocation(int index, int value) {
            PrepareBuilder();
            result.location_[index] = value;
            return this;
          }
          public Builder AddLocation(int value) {
            PrepareBuilder();
            result.location_.Add(value);
            return this;
          }
          public Builder AddRangeLocation(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.location_.Add(values);
            return this;
          }
          public Builder ClearLocation() {
            PrepareBuilder();
            result.location_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<int> AutoList {
            get { return PrepareBuilder().auto_; }
          }
          public int AutoCount {
            get { return result.AutoCount; }
          }
          public int GetAuto(int index) {
            return result.GetAuto(index);
          }
          public Builder SetAuto(int index, int value) {
            PrepareBuilder();
            result.auto_[index] = value;
            return this;
          }
          public Builder AddAuto(int value) {
            PrepareBuilder();
            result.auto_.Add(value);
            return this;
          }
          public Builder AddRangeAuto(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.auto_.Add(values);
            return this;
          }
          public Builder ClearAuto() {
            PrepareBuilder();
            result.auto_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<int> ProcessStatusList {
            get { return PrepareBuilder().processStatus_; }
          }
          public int ProcessStatusCount {
            get { return result.ProcessStatusCount; }
          }
          public int GetProcessStatus(int index) {
            return result.GetProcessStatus(index);
          }
          public Builder SetProcessStatus(int index, int value) {
            PrepareBuilder();
            result.processStatus_[index] = value;
            return this;
          }
          public Builder AddProcessStatus(int value) {
            PrepareBuilder();
            result.processStatus_.Add(value);
            return this;
          }
          public Builder AddRangeProcessStatus(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.processStatus_.Add(values);
            return this;
          }
          public Builder ClearProcessStatus() {
            PrepareBuilder();
            result.processStatus_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<int> RotateStatusList {
            get { return PrepareBuilder().rotateStatus_; }
          }
          public int RotateStatusCount {
            get { return result.RotateStatusCount; }
          }
          public int GetRotateStatus(int index) {
            return result.GetRotateStatus(index);
          }
          public Builder SetRotateStatus(int index, int value) {
            PrepareBuilder();
            result.rotateStatus_[index] = value;
            return this;
          }
          public Builder AddRotateStatus(int value) {
            PrepareBuilder();
            result.rotateStatus_.Add(value);
            return this;
          }
          public Builder AddRangeRotateStatus(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.rotateStatus_.Add(values);
            return this;
          }
          public Builder ClearRotateStatus() {
            PrepareBuilder();
            result.rotateStatus_.Clear();
            return this;
          }
          
          public pbc::IPopsicleList<int> TrayStatusList {
            get { return PrepareBuilder().trayStatus_; }
          }
          public int TrayStatusCount {
            get { return result.TrayStatusCount; }
          }
          public int GetTrayStatus(int index) {
            return result.GetTrayStatus(index);
          }
          public Builder SetTrayStatus(int index, int value) {
            PrepareBuilder();
            result.trayStatus_[index] = value;
            return this;
          }
          public Builder AddTrayStatus(int value) {
            PrepareBuilder();
            result.trayStatus_.Add(value);
            return this;
          }
          public Builder AddRangeTrayStatus(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.trayStatus_.Add(values);
            return this;
          }
          public Builder ClearTrayStatus() {
            PrepareBuilder();
            result.trayStatus_.Clear();
            return this;
          }
          
        }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class StatusMTW : pb::GeneratedMessage<StatusMTW, StatusMTW.Builder> {
        private static readonly StatusMTW defaultInstance = new StatusMTW().MakeReadOnly();
        private static readonly string[] _statusMTWFieldNames = new string[] { "Status" };
        private static readonly uint[] _statusMTWFieldTags = new uint[] { 8 };
        
        static StatusMTW() {
          object.ReferenceEquals(global::BTSCS.Btscs.Descriptor, null);
        }
        
        public const int StatusFieldNumber = 1;
        private pbc::PopsicleList<int> status_ = new pbc::PopsicleList<int>();
        private int memoizedSerializedSize = -1;

        private StatusMTW() { }
        
        public static StatusMTW DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override StatusMTW DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override StatusMTW ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_StatusMTW__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<StatusMTW, StatusMTW.Builder> InternalFieldAccessors {
          get { return global::BTSCS.Btscs.internal__static_BTSCS_ProtocPLCStatus_StatusMTW__FieldAccessorTable; }
        }
        
        public scg::IList<int> StatusList {
          get { return pbc::Lists.AsReadOnly(status_); }
        }
        public int StatusCount {
          get { return status_.Count; }
        }
        public int GetStatus(int index) {
          return status_[index];
        }
        
        public override bool IsInitialized {
          get {
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _statusMTWFieldNames;
          if (status_.Count > 0) {
            output.WriteInt32Array(1, field_names[0], status_);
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
          {
            int dataSize = 0;
            foreach (int element in StatusList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            size += 1 * status_.Count;
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        
        public static StatusMTW ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StatusMTW ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static StatusMTW ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static StatusMTW ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static StatusMTW ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StatusMTW ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static StatusMTW ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static StatusMTW ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static StatusMTW ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static StatusMTW ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        
        private StatusMTW MakeReadOnly() {
          status_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(StatusMTW prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<StatusMTW, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          private bool resultIsReadOnly;
          private StatusMTW result;
          public Builder() {
            result = StatusMTW.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(StatusMTW cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          private StatusMTW PrepareBuilder() {
            if (resultIsReadOnly) {
              StatusMTW original = result;
              result = new StatusMTW();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override StatusMTW MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = StatusMTW.DefaultInstance;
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
            get { return global::BTSCS.ProtocPLCStatus.Types.StatusMTW.Descriptor; }
          }
          
          public override StatusMTW DefaultInstanceForType {
            get { return global::BTSCS.ProtocPLCStatus.Types.StatusMTW.DefaultInstance; }
          }
          
          public override StatusMTW BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is StatusMTW) {
              return MergeFrom((StatusMTW) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(StatusMTW other) {
            if (other == global::BTSCS.ProtocPLCStatus.Types.StatusMTW.DefaultInstance) return this;
            PrepareBuilder();
            if (other.status_.Count != 0) {
              result.status_.Add(other.status_);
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
                int field_ordinal = global::System.Array.BinarySearch(_statusMTWFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _statusMTWFieldTags[field_ordinal];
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
                case 10:
                case 8: {
                  input.ReadInt32Array(tag, field_name, result.status_);
                  break;
                }
              }
            }
            
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          public pbc::IPopsicleList<int> StatusList {
            get { return PrepareBuilder().status_; }
          }
          public int StatusCount {
            get { return result.StatusCount; }
          }
          public int GetStatus(int index) {
            return result.GetStatus(index);
          }
          public Builder SetStatus(int index, int value) {
            PrepareBuilder();
            result.status_[index] = value;
            return this;
          }
          public Builder AddStatus(int value) {
            PrepareBuilder();
            result.status_.Add(value);
            return this;
          }
          public Builder AddRangeStatus(scg::IEnumerable<int> values) {
            PrepareBuilder();
            result.status_.Add(values);
            return this;
          }
          public Builder ClearStatus() {
            PrepareBuilder();
            result.status_.Clear();
            return this;
          }
          
        }
      }
    }
    #endregion
    
    public bool HasPLCDeviceType {
      get { return hasPLCDeviceType; }
    }
    public int PLCDeviceType {
      get { return pLCDeviceType_; }
    }
    
    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }
    public int ConnectStatus {
      get { return connectStatus_; }
    }
    
    public scg::IList<int> PLCStatusList {
      get { return pbc::Lists.AsReadOnly(pLCStatus_); }
    }
    public int PLCStatusCount {
      get { return pLCStatus_.Count; }
    }
    public int GetPLCStatus(int index) {
      return pLCStatus_[index];
    }
    
    public scg::IList<int> BarcodeComeFromList {
      get { return pbc::Lists.AsReadOnly(barcodeComeFrom_); }
    }
    public int BarcodeComeFromCount {
      get { return barcodeComeFrom_.Count; }
    }
    public int GetBarcodeComeFrom(int index) {
      return barcodeComeFrom_[index];
    }
    
    public bool HasFixtureScreen {
      get { return hasFixtureScreen; }
    }
    public int FixtureScreen {
      get { return fixtureScreen_; }
    }
    
    public bool HasFixtureTemp {
      get { return hasFixtureTemp; }
    }
    public int FixtureTemp {
      get { return fixtureTemp_; }
    }
    
    public bool HasWithOrWithoutBattery2 {
      get { return hasWithOrWithoutBattery2; }
    }
    public int WithOrWithoutBattery2 {
      get { return withOrWithoutBattery2_; }
    }
    
    public bool HasMove12 {
      get { return hasMove12; }
    }
    public int Move12 {
      get { return move12_; }
    }
    
    public bool HasIcOrAg {
      get { return hasIcOrAg; }
    }
    public int IcOrAg {
      get { return icOrAg_; }
    }
    
    public bool HasMove22 {
      get { return hasMove22; }
    }
    public int Move22 {
      get { return move22_; }
    }
    
    public bool HasAllNG {
      get { return hasAllNG; }
    }
    public int AllNG {
      get { return allNG_; }
    }
    
    public bool HasBarcodeValid {
      get { return hasBarcodeValid; }
    }
    public int BarcodeValid {
      get { return barcodeValid_; }
    }
    
    public bool HasCapFinish {
      get { return hasCapFinish; }
    }
    public int CapFinish {
      get { return capFinish_; }
    }
    
    public bool HasChl5VErr {
      get { return hasChl5VErr; }
    }
    public int Chl5VErr {
      get { return chl5VErr_; }
    }
    
    public bool HasPressureErr {
      get { return hasPressureErr; }
    }
    public int PressureErr {
      get { return pressureErr_; }
    }
    
    public bool HasTempHeatingSwitch {
      get { return hasTempHeatingSwitch; }
    }
    public int TempHeatingSwitch {
      get { return tempHeatingSwitch_; }
    }
    
    public bool HasPolarity {
      get { return hasPolarity; }
    }
    public int Polarity {
      get { return polarity_; }
    }
    
    public bool HasPressureChange {
      get { return hasPressureChange; }
    }
    public int PressureChange {
      get { return pressureChange_; }
    }
    
    public bool HasStepFinish {
      get { return hasStepFinish; }
    }
    public int StepFinish {
      get { return stepFinish_; }
    }
    
    public bool HasParam1 {
      get { return hasParam1; }
    }
    public int Param1 {
      get { return param1_; }
    }
    
    public bool HasParam2 {
      get { return hasParam2; }
    }
    public int Param2 {
      get { return param2_; }
    }
    
    public bool HasParam3 {
      get { return hasParam3; }
    }
    public int Param3 {
      get { return param3_; }
    }
    
    public bool HasParam4 {
      get { return hasParam4; }
    }
    public int Param4 {
      get { return param4_; }
    }
    
    public bool HasParam5 {
      get { return hasParam5; }
    }
    public int Param5 {
      get { return param5_; }
    }
    
    public bool HasParam6 {
      get { return hasParam6; }
    }
    public int Param6 {
      get { return param6_; }
    }
    
    public bool HasParam7 {
      get { return hasParam7; }
    }
    public int Param7 {
      get { return param7_; }
    }
    
    public bool HasParam8 {
      get { return hasParam8; }
    }
    public int Param8 {
      get { return param8_; }
    }
    
    public bool HasParam9 {
      get { return hasParam9; }
    }
    public int Param9 {
      get { return param9_; }
    }
    
    public bool HasParam10 {
      get { return hasParam10; }
    }
    public int Param10 {
      get { return param10_; }
    }
    
    public bool HasParam11 {
      get { return hasParam11; }
    }
    public int Param11 {
      get { return param11_; }
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> PLCStatus432List {
      get { return pbc::Lists.AsReadOnly(pLCStatus432_); }
    }
    public int PLCStatus432Count {
      get { return pLCStatus432_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetPLCStatus432(int index) {
      return pLCStatus432_[index];
    }
    
    public scg::IList<global::BTSCS.ProtocPLCStatus.Types.StatusMTW> PlcStatusMTWList {
      get { return plcStatusMTW_; }
    }
    public int PlcStatusMTWCount {
      get { return plcStatusMTW_.Count; }
    }
    public global::BTSCS.ProtocPLCStatus.Types.StatusMTW GetPlcStatusMTW(int index) {
      return plcStatusMTW_[index];
    }
    
    public bool HasPLCStatus10PPM {
      get { return hasPLCStatus10PPM; }
    }
    public global::BTSCS.ProtocPLCStatus.Types.Status10PPM PLCStatus10PPM {
      get { return pLCStatus10PPM_ ?? global::BTSCS.ProtocPLCStatus.Types.Status10PPM.DefaultInstance; }
    }
    
    public bool HasPLCStatusM2AU {
      get { return hasPLCStatusM2AU; }
    }
    public global::BTSCS.ProtocPLCStatus.Types.StatusM2AU PLCStatusM2AU {
      get { return pLCStatusM2AU_ ?? global::BTSCS.ProtocPLCStatus.Types.StatusM2AU.DefaultInstance; }
    }
    
    public bool HasPLCStatusMiniCell {
      get { return hasPLCStatusMiniCell; }
    }
    public global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell PLCStatusMiniCell {
      get { return pLCStatusMiniCell_ ?? global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell.DefaultInstance; }
    }
    
    public bool HasPlcStatus3PT {
      get { return hasPlcStatus3PT; }
    }
    public global::BTSCS.ProtocPLCStatus.Types.Status3PT PlcStatus3PT {
      get { return plcStatus3PT_ ?? global::BTSCS.ProtocPLCStatus.Types.Status3PT.DefaultInstance; }
    }
    
    public bool HasPlcStatusJN {
      get { return hasPlcStatusJN; }
    }
    public global::BTSCS.ProtocPLCStatus.Types.StatusJN PlcStatusJN {
      get { return plcStatusJN_ ?? global::BTSCS.ProtocPLCStatus.Types.StatusJN.DefaultInstance; }
    }
    
    public bool HasPLCStatusTFE {
      get { return hasPLCStatusTFE; }
    }
    public global::PLCStatusTFEInfo PLCStatusTFE {
      get { return pLCStatusTFE_ ?? global::PLCStatusTFEInfo.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocPLCStatusFieldNames;
      if (hasPLCDeviceType) {
        output.WriteInt32(1, field_names[11], PLCDeviceType);
      }
      if (hasConnectStatus) {
        output.WriteInt32(2, field_names[5], ConnectStatus);
      }
      if (pLCStatus_.Count > 0) {
        output.WriteInt32Array(3, field_names[12], pLCStatus_);
      }
      if (barcodeComeFrom_.Count > 0) {
        output.WriteInt32Array(4, field_names[1], barcodeComeFrom_);
      }
      if (hasFixtureScreen) {
        output.WriteInt32(5, field_names[6], FixtureScreen);
      }
      if (hasFixtureTemp) {
        output.WriteInt32(6, field_names[7], FixtureTemp);
      }
      if (hasWithOrWithoutBattery2) {
        output.WriteInt32(7, field_names[37], WithOrWithoutBattery2);
      }
      if (hasMove12) {
        output.WriteInt32(8, field_names[9], Move12);
      }
      if (hasIcOrAg) {
        output.WriteInt32(9, field_names[8], IcOrAg);
      }
      if (hasMove22) {
        output.WriteInt32(10, field_names[10], Move22);
      }
      if (hasAllNG) {
        output.WriteInt32(11, field_names[0], AllNG);
      }
      if (hasBarcodeValid) {
        output.WriteInt32(12, field_names[2], BarcodeValid);
      }
      if (hasCapFinish) {
        output.WriteInt32(13, field_names[3], CapFinish);
      }
      if (hasChl5VErr) {
        output.WriteInt32(14, field_names[4], Chl5VErr);
      }
      if (hasPressureErr) {
        output.WriteInt32(15, field_names[34], PressureErr);
      }
      if (hasTempHeatingSwitch) {
        output.WriteInt32(16, field_names[36], TempHeatingSwitch);
      }
      if (hasPolarity) {
        output.WriteInt32(17, field_names[32], Polarity);
      }
      if (hasPressureChange) {
        output.WriteInt32(18, field_names[33], PressureChange);
      }
      if (hasStepFinish) {
        output.WriteInt32(19, field_names[35], StepFinish);
      }
      if (hasParam1) {
        output.WriteInt32(20, field_names[18], Param1);
      }
      if (hasParam2) {
        output.WriteInt32(21, field_names[21], Param2);
      }
      if (hasParam3) {
        output.WriteInt32(22, field_names[22], Param3);
      }
      if (hasParam4) {
        output.WriteInt32(23, field_names[23], Param4);
      }
      if (hasParam5) {
        output.WriteInt32(24, field_names[24], Param5);
      }
      if (hasParam6) {
        output.WriteInt32(25, field_names[25], Param6);
      }
      if (hasParam7) {
        output.WriteInt32(26, field_names[26], Param7);
      }
      if (hasParam8) {
        output.WriteInt32(27, field_names[27], Param8);
      }
      if (hasParam9) {
        output.WriteInt32(28, field_names[28], Param9);
      }
      if (hasParam10) {
        output.WriteInt32(29, field_names[19], Param10);
      }
      if (hasParam11) {
        output.WriteInt32(30, field_names[20], Param11);
      }
      if (pLCStatus432_.Count > 0) {
        output.WriteUInt32Array(31, field_names[14], pLCStatus432_);
      }
      if (plcStatusMTW_.Count > 0) {
        output.WriteMessageArray<global::BTSCS.ProtocPLCStatus.Types.StatusMTW>(32, field_names[31], plcStatusMTW_);
      }
      if (hasPLCStatus10PPM) {
        output.WriteMessage(33, field_names[13], PLCStatus10PPM);
      }
      if (hasPLCStatusM2AU) {
        output.WriteMessage(34, field_names[15], PLCStatusM2AU);
      }
      if (hasPLCStatusMiniCell) {
        output.WriteMessage(35, field_names[16], PLCStatusMiniCell);
      }
      if (hasPlcStatus3PT) {
        output.WriteMessage(36, field_names[29], PlcStatus3PT);
      }
      if (hasPlcStatusJN) {
        output.WriteMessage(37, field_names[30], PlcStatusJN);
      }
      if (hasPLCStatusTFE) {
        output.WriteMessage(38, field_names[17], PLCStatusTFE);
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
      if (hasPLCDeviceType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PLCDeviceType);
      }
      if (hasConnectStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ConnectStatus);
      }
      {
        int dataSize = 0;
        foreach (int element in PLCStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * pLCStatus_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in BarcodeComeFromList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * barcodeComeFrom_.Count;
      }
      if (hasFixtureScreen) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, FixtureScreen);
      }
      if (hasFixtureTemp) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, FixtureTemp);
      }
      if (hasWithOrWithoutBattery2) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, WithOrWithoutBattery2);
      }
      if (hasMove12) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, Move12);
      }
      if (hasIcOrAg) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, IcOrAg);
      }
      if (hasMove22) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, Move22);
      }
      if (hasAllNG) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, AllNG);
      }
      if (hasBarcodeValid) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, BarcodeValid);
      }
      if (hasCapFinish) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, CapFinish);
      }
      if (hasChl5VErr) {
        size += pb::CodedOutputStream.ComputeInt32Size(14, Chl5VErr);
      }
      if (hasPressureErr) {
        size += pb::CodedOutputStream.ComputeInt32Size(15, PressureErr);
      }
      if (hasTempHeatingSwitch) {
        size += pb::CodedOutputStream.ComputeInt32Size(16, TempHeatingSwitch);
      }
      if (hasPolarity) {
        size += pb::CodedOutputStream.ComputeInt32Size(17, Polarity);
      }
      if (hasPressureChange) {
        size += pb::CodedOutputStream.ComputeInt32Size(18, PressureChange);
      }
      if (hasStepFinish) {
        size += pb::CodedOutputStream.ComputeInt32Size(19, StepFinish);
      }
      if (hasParam1) {
        size += pb::CodedOutputStream.ComputeInt32Size(20, Param1);
      }
      if (hasParam2) {
        size += pb::CodedOutputStream.ComputeInt32Size(21, Param2);
      }
      if (hasParam3) {
        size += pb::CodedOutputStream.ComputeInt32Size(22, Param3);
      }
      if (hasParam4) {
        size += pb::CodedOutputStream.ComputeInt32Size(23, Param4);
      }
      if (hasParam5) {
        size += pb::CodedOutputStream.ComputeInt32Size(24, Param5);
      }
      if (hasParam6) {
        size += pb::CodedOutputStream.ComputeInt32Size(25, Param6);
      }
      if (hasParam7) {
        size += pb::CodedOutputStream.ComputeInt32Size(26, Param7);
      }
      if (hasParam8) {
        size += pb::CodedOutputStream.ComputeInt32Size(27, Param8);
      }
      if (hasParam9) {
        size += pb::CodedOutputStream.ComputeInt32Size(28, Param9);
      }
      if (hasParam10) {
        size += pb::CodedOutputStream.ComputeInt32Size(29, Param10);
      }
      if (hasParam11) {
        size += pb::CodedOutputStream.ComputeInt32Size(30, Param11);
      }
      {
        int dataSize = 0;
        foreach (uint element in PLCStatus432List) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * pLCStatus432_.Count;
      }
      foreach (global::BTSCS.ProtocPLCStatus.Types.StatusMTW element in PlcStatusMTWList) {
        size += pb::CodedOutputStream.ComputeMessageSize(32, element);
      }
      if (hasPLCStatus10PPM) {
        size += pb::CodedOutputStream.ComputeMessageSize(33, PLCStatus10PPM);
      }
      if (hasPLCStatusM2AU) {
        size += pb::CodedOutputStream.ComputeMessageSize(34, PLCStatusM2AU);
      }
      if (hasPLCStatusMiniCell) {
        size += pb::CodedOutputStream.ComputeMessageSize(35, PLCStatusMiniCell);
      }
      if (hasPlcStatus3PT) {
        size += pb::CodedOutputStream.ComputeMessageSize(36, PlcStatus3PT);
      }
      if (hasPlcStatusJN) {
        size += pb::CodedOutputStream.ComputeMessageSize(37, PlcStatusJN);
      }
      if (hasPLCStatusTFE) {
        size += pb::CodedOutputStream.ComputeMessageSize(38, PLCStatusTFE);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static ProtocPLCStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProtocPLCStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ProtocPLCStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ProtocPLCStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    private ProtocPLCStatus MakeReadOnly() {
      pLCStatus_.MakeReadOnly();
      barcodeComeFrom_.MakeReadOnly();
      pLCStatus432_.MakeReadOnly();
      plcStatusMTW_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ProtocPLCStatus prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ProtocPLCStatus, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      private bool resultIsReadOnly;
      private ProtocPLCStatus result;
      public Builder() {
        result = ProtocPLCStatus.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ProtocPLCStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private ProtocPLCStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocPLCStatus original = result;
          result = new ProtocPLCStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override ProtocPLCStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = ProtocPLCStatus.DefaultInstance;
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
        get { return global::BTSCS.ProtocPLCStatus.Descriptor; }
      }
      
      public override ProtocPLCStatus DefaultInstanceForType {
        get { return global::BTSCS.ProtocPLCStatus.DefaultInstance; }
      }
      
      public override ProtocPLCStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocPLCStatus) {
          return MergeFrom((ProtocPLCStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ProtocPLCStatus other) {
        if (other == global::BTSCS.ProtocPLCStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPLCDeviceType) {
          PLCDeviceType = other.PLCDeviceType;
        }
        if (other.HasConnectStatus) {
          ConnectStatus = other.ConnectStatus;
        }
        if (other.pLCStatus_.Count != 0) {
          result.pLCStatus_.Add(other.pLCStatus_);
        }
        if (other.barcodeComeFrom_.Count != 0) {
          result.barcodeComeFrom_.Add(other.barcodeComeFrom_);
        }
        if (other.HasFixtureScreen) {
          FixtureScreen = other.FixtureScreen;
        }
        if (other.HasFixtureTemp) {
          FixtureTemp = other.FixtureTemp;
        }
        if (other.HasWithOrWithoutBattery2) {
          WithOrWithoutBattery2 = other.WithOrWithoutBattery2;
        }
        if (other.HasMove12) {
          Move12 = other.Move12;
        }
        if (other.HasIcOrAg) {
          IcOrAg = other.IcOrAg;
        }
        if (other.HasMove22) {
          Move22 = other.Move22;
        }
        if (other.HasAllNG) {
          AllNG = other.AllNG;
        }
        if (other.HasBarcodeValid) {
          BarcodeValid = other.BarcodeValid;
        }
        if (other.HasCapFinish) {
          CapFinish = other.CapFinish;
        }
        if (other.HasChl5VErr) {
          Chl5VErr = other.Chl5VErr;
        }
        if (other.HasPressureErr) {
          PressureErr = other.PressureErr;
        }
        if (other.HasTempHeatingSwitch) {
          TempHeatingSwitch = other.TempHeatingSwitch;
        }
        if (other.HasPolarity) {
          Polarity = other.Polarity;
        }
        if (other.HasPressureChange) {
          PressureChange = other.PressureChange;
        }
        if (other.HasStepFinish) {
          StepFinish = other.StepFinish;
        }
        if (other.HasParam1) {
          Param1 = other.Param1;
        }
        if (other.HasParam2) {
          Param2 = other.Param2;
        }
        if (other.HasParam3) {
          Param3 = other.Param3;
        }
        if (other.HasParam4) {
          Param4 = other.Param4;
        }
        if (other.HasParam5) {
          Param5 = other.Param5;
        }
        if (other.HasParam6) {
          Param6 = other.Param6;
        }
        if (other.HasParam7) {
          Param7 = other.Param7;
        }
        if (other.HasParam8) {
          Param8 = other.Param8;
        }
        if (other.HasParam9) {
          Param9 = other.Param9;
        }
        if (other.HasParam10) {
          Param10 = other.Param10;
        }
        if (other.HasParam11) {
          Param11 = other.Param11;
        }
        if (other.pLCStatus432_.Count != 0) {
          result.pLCStatus432_.Add(other.pLCStatus432_);
        }
        if (other.plcStatusMTW_.Count != 0) {
          result.plcStatusMTW_.Add(other.plcStatusMTW_);
        }
        if (other.HasPLCStatus10PPM) {
          MergePLCStatus10PPM(other.PLCStatus10PPM);
        }
        if (other.HasPLCStatusM2AU) {
          MergePLCStatusM2AU(other.PLCStatusM2AU);
        }
        if (other.HasPLCStatusMiniCell) {
          MergePLCStatusMiniCell(other.PLCStatusMiniCell);
        }
        if (other.HasPlcStatus3PT) {
          MergePlcStatus3PT(other.PlcStatus3PT);
        }
        if (other.HasPlcStatusJN) {
          MergePlcStatusJN(other.PlcStatusJN);
        }
        if (other.HasPLCStatusTFE) {
          MergePLCStatusTFE(other.PLCStatusTFE);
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
            int field_ordinal = global::System.Array.BinarySearch(_protocPLCStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocPLCStatusFieldTags[field_ordinal];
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
              result.hasPLCDeviceType = input.ReadInt32(ref result.pLCDeviceType_);
              break;
            }
            case 16: {
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            case 26:
            case 24: {
              input.ReadInt32Array(tag, field_name, result.pLCStatus_);
              break;
            }
            case 34:
            case 32: {
              input.ReadInt32Array(tag, field_name, result.barcodeComeFrom_);
              break;
            }
            case 40: {
              result.hasFixtureScreen = input.ReadInt32(ref result.fixtureScreen_);
              break;
            }
            case 48: {
              result.hasFixtureTemp = input.ReadInt32(ref result.fixtureTemp_);
              break;
            }
            case 56: {
              result.hasWithOrWithoutBattery2 = input.ReadInt32(ref result.withOrWithoutBattery2_);
              break;
            }
            case 64: {
              result.hasMove12 = input.ReadInt32(ref result.move12_);
              break;
            }
            case 72: {
              result.hasIcOrAg = input.ReadInt32(ref result.icOrAg_);
              break;
            }
            case 80: {
              result.hasMove22 = input.ReadInt32(ref result.move22_);
              break;
            }
            case 88: {
              result.hasAllNG = input.ReadInt32(ref result.allNG_);
              break;
            }
            case 96: {
              result.hasBarcodeValid = input.ReadInt32(ref result.barcodeValid_);
              break;
            }
            case 104: {
              result.hasCapFinish = input.ReadInt32(ref result.capFinish_);
              break;
            }
            case 112: {
              result.hasChl5VErr = input.ReadInt32(ref result.chl5VErr_);
              break;
            }
            case 120: {
              result.hasPressureErr = input.ReadInt32(ref result.pressureErr_);
              break;
            }
            case 128: {
              result.hasTempHeatingSwitch = input.ReadInt32(ref result.tempHeatingSwitch_);
              break;
            }
            case 136: {
              result.hasPolarity = input.ReadInt32(ref result.polarity_);
              break;
            }
            case 144: {
              result.hasPressureChange = input.ReadInt32(ref result.pressureChange_);
              break;
            }
            case 152: {
              result.hasStepFinish = input.ReadInt32(ref result.stepFinish_);
              break;
            }
            case 160: {
              result.hasParam1 = input.ReadInt32(ref result.param1_);
              break;
            }
            case 168: {
              result.hasParam2 = input.ReadInt32(ref result.param2_);
              break;
            }
            case 176: {
              result.hasParam3 = input.ReadInt32(ref result.param3_);
              break;
            }
            case 184: {
              result.hasParam4 = input.ReadInt32(ref result.param4_);
              break;
            }
            case 192: {
              result.hasParam5 = input.ReadInt32(ref result.param5_);
              break;
            }
            case 200: {
              result.hasParam6 = input.ReadInt32(ref result.param6_);
              break;
            }
            case 208: {
              result.hasParam7 = input.ReadInt32(ref result.param7_);
              break;
            }
            case 216: {
              result.hasParam8 = input.ReadInt32(ref result.param8_);
              break;
            }
            case 224: {
              result.hasParam9 = input.ReadInt32(ref result.param9_);
              break;
            }
            case 232: {
              result.hasParam10 = input.ReadInt32(ref result.param10_);
              break;
            }
            case 240: {
              result.hasParam11 = input.ReadInt32(ref result.param11_);
              break;
            }
            case 250:
            case 248: {
              input.ReadUInt32Array(tag, field_name, result.pLCStatus432_);
              break;
            }
            case 258: {
              input.ReadMessageArray(tag, field_name, result.plcStatusMTW_, global::BTSCS.ProtocPLCStatus.Types.StatusMTW.DefaultInstance, extensionRegistry);
              break;
            }
            case 266: {
              global::BTSCS.ProtocPLCStatus.Types.Status10PPM.Builder subBuilder = global::BTSCS.ProtocPLCStatus.Types.Status10PPM.CreateBuilder();
              if (result.hasPLCStatus10PPM) {
                subBuilder.MergeFrom(PLCStatus10PPM);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PLCStatus10PPM = subBuilder.BuildPartial();
              break;
            }
            case 274: {
              global::BTSCS.ProtocPLCStatus.Types.StatusM2AU.Builder subBuilder = global::BTSCS.ProtocPLCStatus.Types.StatusM2AU.CreateBuilder();
              if (result.hasPLCStatusM2AU) {
                subBuilder.MergeFrom(PLCStatusM2AU);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PLCStatusM2AU = subBuilder.BuildPartial();
              break;
            }
            case 282: {
              global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell.Builder subBuilder = global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell.CreateBuilder();
              if (result.hasPLCStatusMiniCell) {
                subBuilder.MergeFrom(PLCStatusMiniCell);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PLCStatusMiniCell = subBuilder.BuildPartial();
              break;
            }
            case 290: {
              global::BTSCS.ProtocPLCStatus.Types.Status3PT.Builder subBuilder = global::BTSCS.ProtocPLCStatus.Types.Status3PT.CreateBuilder();
              if (result.hasPlcStatus3PT) {
                subBuilder.MergeFrom(PlcStatus3PT);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PlcStatus3PT = subBuilder.BuildPartial();
              break;
            }
            case 298: {
              global::BTSCS.ProtocPLCStatus.Types.StatusJN.Builder subBuilder = global::BTSCS.ProtocPLCStatus.Types.StatusJN.CreateBuilder();
              if (result.hasPlcStatusJN) {
                subBuilder.MergeFrom(PlcStatusJN);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PlcStatusJN = subBuilder.BuildPartial();
              break;
            }
            case 306: {
              global::PLCStatusTFEInfo.Builder subBuilder = global::PLCStatusTFEInfo.CreateBuilder();
              if (result.hasPLCStatusTFE) {
                subBuilder.MergeFrom(PLCStatusTFE);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PLCStatusTFE = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasPLCDeviceType {
        get { return result.hasPLCDeviceType; }
      }
      public int PLCDeviceType {
        get { return result.PLCDeviceType; }
        set { SetPLCDeviceType(value); }
      }
      public Builder SetPLCDeviceType(int value) {
        PrepareBuilder();
        result.hasPLCDeviceType = true;
        result.pLCDeviceType_ = value;
        return this;
      }
      public Builder ClearPLCDeviceType() {
        PrepareBuilder();
        result.hasPLCDeviceType = false;
        result.pLCDeviceType_ = 0;
        return this;
      }
      
      public bool HasConnectStatus {
        get { return result.hasConnectStatus; }
      }
      public int ConnectStatus {
        get { return result.ConnectStatus; }
        set { SetConnectStatus(value); }
      }
      public Builder SetConnectStatus(int value) {
        PrepareBuilder();
        result.hasConnectStatus = true;
        result.connectStatus_ = value;
        return this;
      }
      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        result.connectStatus_ = 0;
        return this;
      }
      
      public pbc::IPopsicleList<int> PLCStatusList {
        get { return PrepareBuilder().pLCStatus_; }
      }
      public int PLCStatusCount {
        get { return result.PLCStatusCount; }
      }
      public int GetPLCStatus(int index) {
        return result.GetPLCStatus(index);
      }
      public Builder SetPLCStatus(int index, int value) {
        PrepareBuilder();
        result.pLCStatus_[index] = value;
        return this;
      }
      public Builder AddPLCStatus(int value) {
        PrepareBuilder();
        result.pLCStatus_.Add(value);
        return this;
      }
      public Builder AddRangePLCStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.pLCStatus_.Add(values);
        return this;
      }
      public Builder ClearPLCStatus() {
        PrepareBuilder();
        result.pLCStatus_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<int> BarcodeComeFromList {
        get { return PrepareBuilder().barcodeComeFrom_; }
      }
      public int BarcodeComeFromCount {
        get { return result.BarcodeComeFromCount; }
      }
      public int GetBarcodeComeFrom(int index) {
        return result.GetBarcodeComeFrom(index);
      }
      public Builder SetBarcodeComeFrom(int index, int value) {
        PrepareBuilder();
        result.barcodeComeFrom_[index] = value;
        return this;
      }
      public Builder AddBarcodeComeFrom(int value) {
        PrepareBuilder();
        result.barcodeComeFrom_.Add(value);
        return this;
      }
      public Builder AddRangeBarcodeComeFrom(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.barcodeComeFrom_.Add(values);
        return this;
      }
      public Builder ClearBarcodeComeFrom() {
        PrepareBuilder();
        result.barcodeComeFrom_.Clear();
        return this;
      }
      
      public bool HasFixtureScreen {
        get { return result.hasFixtureScreen; }
      }
      public int FixtureScreen {
        get { return result.FixtureScreen; }
        set { SetFixtureScreen(value); }
      }
      public Builder SetFixtureScreen(int value) {
        PrepareBuilder();
        result.hasFixtureScreen = true;
        result.fixtureScreen_ = value;
        return this;
      }
      public Builder ClearFixtureScreen() {
        PrepareBuilder();
        result.hasFixtureScreen = false;
        result.fixtureScreen_ = 0;
        return this;
      }
      
      public bool HasFixtureTemp {
        get { return result.hasFixtureTemp; }
      }
      public int FixtureTemp {
        get { return result.FixtureTemp; }
        set { SetFixtureTemp(value); }
      }
      public Builder SetFixtureTemp(int value) {
        PrepareBuilder();
        result.hasFixtureTemp = true;
        result.fixtureTemp_ = value;
        return this;
      }
      public Builder ClearFixtureTemp() {
        PrepareBuilder();
        result.hasFixtureTemp = false;
        result.fixtureTemp_ = 0;
        return this;
      }
      
      public bool HasWithOrWithoutBattery2 {
        get { return result.hasWithOrWithoutBattery2; }
      }
      public int WithOrWithoutBattery2 {
        get { return result.WithOrWithoutBattery2; }
        set { SetWithOrWithoutBattery2(value); }
      }
      public Builder SetWithOrWithoutBattery2(int value) {
        PrepareBuilder();
        result.hasWithOrWithoutBattery2 = true;
        result.withOrWithoutBattery2_ = value;
        return this;
      }
      public Builder ClearWithOrWithoutBattery2() {
        PrepareBuilder();
        result.hasWithOrWithoutBattery2 = false;
        result.withOrWithoutBattery2_ = 0;
        return this;
      }
      
      public bool HasMove12 {
        get { return result.hasMove12; }
      }
      public int Move12 {
        get { return result.Move12; }
        set { SetMove12(value); }
      }
      public Builder SetMove12(int value) {
        PrepareBuilder();
        result.hasMove12 = true;
        result.move12_ = value;
        return this;
      }
      public Builder ClearMove12() {
        PrepareBuilder();
        result.hasMove12 = false;
        result.move12_ = 0;
        return this;
      }
      
      public bool HasIcOrAg {
        get { return result.hasIcOrAg; }
      }
      public int IcOrAg {
        get { return result.IcOrAg; }
        set { SetIcOrAg(value); }
      }
      public Builder SetIcOrAg(int value) {
        PrepareBuilder();
        result.hasIcOrAg = true;
        result.icOrAg_ = value;
        return this;
      }
      public Builder ClearIcOrAg() {
        PrepareBuilder();
        result.hasIcOrAg = false;
        result.icOrAg_ = 0;
        return this;
      }
      
      public bool HasMove22 {
        get { return result.hasMove22; }
      }
      public int Move22 {
        get { return result.Move22; }
        set { SetMove22(value); }
      }
      public Builder SetMove22(int value) {
        PrepareBuilder();
        result.hasMove22 = true;
        result.move22_ = value;
        return this;
      }
      public Builder ClearMove22() {
        PrepareBuilder();
        result.hasMove22 = false;
        result.move22_ = 0;
        return this;
      }
      
      public bool HasAllNG {
        get { return result.hasAllNG; }
      }
      public int AllNG {
        get { return result.AllNG; }
        set { SetAllNG(value); }
      }
      public Builder SetAllNG(int value) {
        PrepareBuilder();
        result.hasAllNG = true;
        result.allNG_ = value;
        return this;
      }
      public Builder ClearAllNG() {
        PrepareBuilder();
        result.hasAllNG = false;
        result.allNG_ = 0;
        return this;
      }
      
      public bool HasBarcodeValid {
        get { return result.hasBarcodeValid; }
      }
      public int BarcodeValid {
        get { return result.BarcodeValid; }
        set { SetBarcodeValid(value); }
      }
      public Builder SetBarcodeValid(int value) {
        PrepareBuilder();
        result.hasBarcodeValid = true;
        result.barcodeValid_ = value;
        return this;
      }
      public Builder ClearBarcodeValid() {
        PrepareBuilder();
        result.hasBarcodeValid = false;
        result.barcodeValid_ = 0;
        return this;
      }
      
      public bool HasCapFinish {
        get { return result.hasCapFinish; }
      }
      public int CapFinish {
        get { return result.CapFinish; }
        set { SetCapFinish(value); }
      }
      public Builder SetCapFinish(int value) {
        PrepareBuilder();
        result.hasCapFinish = true;
        result.capFinish_ = value;
        return this;
      }
      public Builder ClearCapFinish() {
        PrepareBuilder();
        result.hasCapFinish = false;
        result.capFinish_ = 0;
        return this;
      }
      
      public bool HasChl5VErr {
        get { return result.hasChl5VErr; }
      }
      public int Chl5VErr {
        get { return result.Chl5VErr; }
        set { SetChl5VErr(value); }
      }
      public Builder SetChl5VErr(int value) {
        PrepareBuilder();
        result.hasChl5VErr = true;
        result.chl5VErr_ = value;
        return this;
      }
      public Builder ClearChl5VErr() {
        PrepareBuilder();
        result.hasChl5VErr = false;
        result.chl5VErr_ = 0;
        return this;
      }
      
      public bool HasPressureErr {
        get { return result.hasPressureErr; }
      }
      public int PressureErr {
        get { return result.PressureErr; }
        set { SetPressureErr(value); }
      }
      public Builder SetPressureErr(int value) {
        PrepareBuilder();
        result.hasPressureErr = true;
        result.pressureErr_ = value;
        return this;
      }
      public Builder ClearPressureErr() {
        PrepareBuilder();
        result.hasPressureErr = false;
        result.pressureErr_ = 0;
        return this;
      }
      
      public bool HasTempHeatingSwitch {
        get { return result.hasTempHeatingSwitch; }
      }
      public int TempHeatingSwitch {
        get { return result.TempHeatingSwitch; }
        set { SetTempHeatingSwitch(value); }
      }
      public Builder SetTempHeatingSwitch(int value) {
        PrepareBuilder();
        result.hasTempHeatingSwitch = true;
        result.tempHeatingSwitch_ = value;
        return this;
      }
      public Builder ClearTempHeatingSwitch() {
        PrepareBuilder();
        result.hasTempHeatingSwitch = false;
        result.tempHeatingSwitch_ = 0;
        return this;
      }
      
      public bool HasPolarity {
        get { return result.hasPolarity; }
      }
      public int Polarity {
        get { return result.Polarity; }
        set { SetPolarity(value); }
      }
      public Builder SetPolarity(int value) {
        PrepareBuilder();
        result.hasPolarity = true;
        result.polarity_ = value;
        return this;
      }
      public Builder ClearPolarity() {
        PrepareBuilder();
        result.hasPolarity = false;
        result.polarity_ = 0;
        return this;
      }
      
      public bool HasPressureChange {
        get { return result.hasPressureChange; }
      }
      public int PressureChange {
        get { return result.PressureChange; }
        set { SetPressureChange(value); }
      }
      public Builder SetPressureChange(int value) {
        PrepareBuilder();
        result.hasPressureChange = true;
        result.pressureChange_ = value;
        return this;
      }
      public Builder ClearPressureChange() {
        PrepareBuilder();
        result.hasPressureChange = false;
        result.pressureChange_ = 0;
        return this;
      }
      
      public bool HasStepFinish {
        get { return result.hasStepFinish; }
      }
      public int StepFinish {
        get { return result.StepFinish; }
        set { SetStepFinish(value); }
      }
      public Builder SetStepFinish(int value) {
        PrepareBuilder();
        result.hasStepFinish = true;
        result.stepFinish_ = value;
        return this;
      }
      public Builder ClearStepFinish() {
        PrepareBuilder();
        result.hasStepFinish = false;
        result.stepFinish_ = 0;
        return this;
      }
      
      public bool HasParam1 {
        get { return result.hasParam1; }
      }
      public int Param1 {
        get { return result.Param1; }
        set { SetParam1(value); }
      }
      public Builder SetParam1(int value) {
        PrepareBuilder();
        result.hasParam1 = true;
        result.param1_ = value;
        return this;
      }
      public Builder ClearParam1() {
        PrepareBuilder();
        result.hasParam1 = false;
        result.param1_ = 0;
        return this;
      }
      
      public bool HasParam2 {
        get { return result.hasParam2; }
      }
      public int Param2 {
        get { return result.Param2; }
        set { SetParam2(value); }
      }
      public Builder SetParam2(int value) {
        PrepareBuilder();
        result.hasParam2 = true;
        result.param2_ = value;
        return this;
      }
      public Builder ClearParam2() {
        PrepareBuilder();
        result.hasParam2 = false;
        result.param2_ = 0;
        return this;
      }
      
      public bool HasParam3 {
        get { return result.hasParam3; }
      }
      public int Param3 {
        get { return result.Param3; }
        set { SetParam3(value); }
      }
      public Builder SetParam3(int value) {
        PrepareBuilder();
        result.hasParam3 = true;
        result.param3_ = value;
        return this;
      }
      public Builder ClearParam3() {
        PrepareBuilder();
        result.hasParam3 = false;
        result.param3_ = 0;
        return this;
      }
      
      public bool HasParam4 {
        get { return result.hasParam4; }
      }
      public int Param4 {
        get { return result.Param4; }
        set { SetParam4(value); }
      }
      public Builder SetParam4(int value) {
        PrepareBuilder();
        result.hasParam4 = true;
        result.param4_ = value;
        return this;
      }
      public Builder ClearParam4() {
        PrepareBuilder();
        result.hasParam4 = false;
        result.param4_ = 0;
        return this;
      }
      
      public bool HasParam5 {
        get { return result.hasParam5; }
      }
      public int Param5 {
        get { return result.Param5; }
        set { SetParam5(value); }
      }
      public Builder SetParam5(int value) {
        PrepareBuilder();
        result.hasParam5 = true;
        result.param5_ = value;
        return this;
      }
      public Builder ClearParam5() {
        PrepareBuilder();
        result.hasParam5 = false;
        result.param5_ = 0;
        return this;
      }
      
      public bool HasParam6 {
        get { return result.hasParam6; }
      }
      public int Param6 {
        get { return result.Param6; }
        set { SetParam6(value); }
      }
      public Builder SetParam6(int value) {
        PrepareBuilder();
        result.hasParam6 = true;
        result.param6_ = value;
        return this;
      }
      public Builder ClearParam6() {
        PrepareBuilder();
        result.hasParam6 = false;
        result.param6_ = 0;
        return this;
      }
      
      public bool HasParam7 {
        get { return result.hasParam7; }
      }
      public int Param7 {
        get { return result.Param7; }
        set { SetParam7(value); }
      }
      public Builder SetParam7(int value) {
        PrepareBuilder();
        result.hasParam7 = true;
        result.param7_ = value;
        return this;
      }
      public Builder ClearParam7() {
        PrepareBuilder();
        result.hasParam7 = false;
        result.param7_ = 0;
        return this;
      }
      
      public bool HasParam8 {
        get { return result.hasParam8; }
      }
      public int Param8 {
        get { return result.Param8; }
        set { SetParam8(value); }
      }
      public Builder SetParam8(int value) {
        PrepareBuilder();
        result.hasParam8 = true;
        result.param8_ = value;
        return this;
      }
      public Builder ClearParam8() {
        PrepareBuilder();
        result.hasParam8 = false;
        result.param8_ = 0;
        return this;
      }
      
      public bool HasParam9 {
        get { return result.hasParam9; }
      }
      public int Param9 {
        get { return result.Param9; }
        set { SetParam9(value); }
      }
      public Builder SetParam9(int value) {
        PrepareBuilder();
        result.hasParam9 = true;
        result.param9_ = value;
        return this;
      }
      public Builder ClearParam9() {
        PrepareBuilder();
        result.hasParam9 = false;
        result.param9_ = 0;
        return this;
      }
      
      public bool HasParam10 {
        get { return result.hasParam10; }
      }
      public int Param10 {
        get { return result.Param10; }
        set { SetParam10(value); }
      }
      public Builder SetParam10(int value) {
        PrepareBuilder();
        result.hasParam10 = true;
        result.param10_ = value;
        return this;
      }
      public Builder ClearParam10() {
        PrepareBuilder();
        result.hasParam10 = false;
        result.param10_ = 0;
        return this;
      }
      
      public bool HasParam11 {
        get { return result.hasParam11; }
      }
      public int Param11 {
        get { return result.Param11; }
        set { SetParam11(value); }
      }
      public Builder SetParam11(int value) {
        PrepareBuilder();
        result.hasParam11 = true;
        result.param11_ = value;
        return this;
      }
      public Builder ClearParam11() {
        PrepareBuilder();
        result.hasParam11 = false;
        result.param11_ = 0;
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> PLCStatus432List {
        get { return PrepareBuilder().pLCStatus432_; }
      }
      public int PLCStatus432Count {
        get { return result.PLCStatus432Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetPLCStatus432(int index) {
        return result.GetPLCStatus432(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPLCStatus432(int index, uint value) {
        PrepareBuilder();
        result.pLCStatus432_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddPLCStatus432(uint value) {
        PrepareBuilder();
        result.pLCStatus432_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangePLCStatus432(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.pLCStatus432_.Add(values);
        return this;
      }
      public Builder ClearPLCStatus432() {
        PrepareBuilder();
        result.pLCStatus432_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSCS.ProtocPLCStatus.Types.StatusMTW> PlcStatusMTWList {
        get { return PrepareBuilder().plcStatusMTW_; }
      }
      public int PlcStatusMTWCount {
        get { return result.PlcStatusMTWCount; }
      }
      public global::BTSCS.ProtocPLCStatus.Types.StatusMTW GetPlcStatusMTW(int index) {
        return result.GetPlcStatusMTW(index);
      }
      public Builder SetPlcStatusMTW(int index, global::BTSCS.ProtocPLCStatus.Types.StatusMTW value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcStatusMTW_[index] = value;
        return this;
      }
      public Builder SetPlcStatusMTW(int index, global::BTSCS.ProtocPLCStatus.Types.StatusMTW.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.plcStatusMTW_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddPlcStatusMTW(global::BTSCS.ProtocPLCStatus.Types.StatusMTW value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcStatusMTW_.Add(value);
        return this;
      }
      public Builder AddPlcStatusMTW(global::BTSCS.ProtocPLCStatus.Types.StatusMTW.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.plcStatusMTW_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangePlcStatusMTW(scg::IEnumerable<global::BTSCS.ProtocPLCStatus.Types.StatusMTW> values) {
        PrepareBuilder();
        result.plcStatusMTW_.Add(values);
        return this;
      }
      public Builder ClearPlcStatusMTW() {
        PrepareBuilder();
        result.plcStatusMTW_.Clear();
        return this;
      }
      
      public bool HasPLCStatus10PPM {
        get { return result.hasPLCStatus10PPM; }
      }
      public global::BTSCS.ProtocPLCStatus.Types.Status10PPM PLCStatus10PPM {
        get { return result.PLCStatus10PPM; }
        set { SetPLCStatus10PPM(value); }
      }
      public Builder SetPLCStatus10PPM(global::BTSCS.ProtocPLCStatus.Types.Status10PPM value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatus10PPM = true;
        result.pLCStatus10PPM_ = value;
        return this;
      }
      public Builder SetPLCStatus10PPM(global::BTSCS.ProtocPLCStatus.Types.Status10PPM.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatus10PPM = true;
        result.pLCStatus10PPM_ = builderForValue.Build();
        return this;
      }
      public Builder MergePLCStatus10PPM(global::BTSCS.ProtocPLCStatus.Types.Status10PPM value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatus10PPM &&
            result.pLCStatus10PPM_ != global::BTSCS.ProtocPLCStatus.Types.Status10PPM.DefaultInstance) {
            result.pLCStatus10PPM_ = global::BTSCS.ProtocPLCStatus.Types.Status10PPM.CreateBuilder(result.pLCStatus10PPM_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatus10PPM_ = value;
        }
        result.hasPLCStatus10PPM = true;
        return this;
      }
      public Builder ClearPLCStatus10PPM() {
        PrepareBuilder();
        result.hasPLCStatus10PPM = false;
        result.pLCStatus10PPM_ = null;
        return this;
      }
      
      public bool HasPLCStatusM2AU {
        get { return result.hasPLCStatusM2AU; }
      }
      public global::BTSCS.ProtocPLCStatus.Types.StatusM2AU PLCStatusM2AU {
        get { return result.PLCStatusM2AU; }
        set { SetPLCStatusM2AU(value); }
      }
      public Builder SetPLCStatusM2AU(global::BTSCS.ProtocPLCStatus.Types.StatusM2AU value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatusM2AU = true;
        result.pLCStatusM2AU_ = value;
        return this;
      }
      public Builder SetPLCStatusM2AU(global::BTSCS.ProtocPLCStatus.Types.StatusM2AU.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatusM2AU = true;
        result.pLCStatusM2AU_ = builderForValue.Build();
        return this;
      }
      public Builder MergePLCStatusM2AU(global::BTSCS.ProtocPLCStatus.Types.StatusM2AU value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatusM2AU &&
            result.pLCStatusM2AU_ != global::BTSCS.ProtocPLCStatus.Types.StatusM2AU.DefaultInstance) {
            result.pLCStatusM2AU_ = global::BTSCS.ProtocPLCStatus.Types.StatusM2AU.CreateBuilder(result.pLCStatusM2AU_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatusM2AU_ = value;
        }
        result.hasPLCStatusM2AU = true;
        return this;
      }
      public Builder ClearPLCStatusM2AU() {
        PrepareBuilder();
        result.hasPLCStatusM2AU = false;
        result.pLCStatusM2AU_ = null;
        return this;
      }
      
      public bool HasPLCStatusMiniCell {
        get { return result.hasPLCStatusMiniCell; }
      }
      public global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell PLCStatusMiniCell {
        get { return result.PLCStatusMiniCell; }
        set { SetPLCStatusMiniCell(value); }
      }
      public Builder SetPLCStatusMiniCell(global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatusMiniCell = true;
        result.pLCStatusMiniCell_ = value;
        return this;
      }
      public Builder SetPLCStatusMiniCell(global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatusMiniCell = true;
        result.pLCStatusMiniCell_ = builderForValue.Build();
        return this;
      }
      public Builder MergePLCStatusMiniCell(global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatusMiniCell &&
            result.pLCStatusMiniCell_ != global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell.DefaultInstance) {
            result.pLCStatusMiniCell_ = global::BTSCS.ProtocPLCStatus.Types.StatusMiniCell.CreateBuilder(result.pLCStatusMiniCell_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatusMiniCell_ = value;
        }
        result.hasPLCStatusMiniCell = true;
        return this;
      }
      public Builder ClearPLCStatusMiniCell() {
        PrepareBuilder();
        result.hasPLCStatusMiniCell = false;
        result.pLCStatusMiniCell_ = null;
        return this;
      }
      
      public bool HasPlcStatus3PT {
        get { return result.hasPlcStatus3PT; }
      }
      public global::BTSCS.ProtocPLCStatus.Types.Status3PT PlcStatus3PT {
        get { return result.PlcStatus3PT; }
        set { SetPlcStatus3PT(value); }
      }
      public Builder SetPlcStatus3PT(global::BTSCS.ProtocPLCStatus.Types.Status3PT value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPlcStatus3PT = true;
        result.plcStatus3PT_ = value;
        return this;
      }
      public Builder SetPlcStatus3PT(global::BTSCS.ProtocPLCStatus.Types.Status3PT.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPlcStatus3PT = true;
        result.plcStatus3PT_ = builderForValue.Build();
        return this;
      }
      public Builder MergePlcStatus3PT(global::BTSCS.ProtocPLCStatus.Types.Status3PT value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPlcStatus3PT &&
            result.plcStatus3PT_ != global::BTSCS.ProtocPLCStatus.Types.Status3PT.DefaultInstance) {
            result.plcStatus3PT_ = global::BTSCS.ProtocPLCStatus.Types.Status3PT.CreateBuilder(result.plcStatus3PT_).MergeFrom(value).BuildPartial();
        } else {
          result.plcStatus3PT_ = value;
        }
        result.hasPlcStatus3PT = true;
        return this;
      }
      public Builder ClearPlcStatus3PT() {
        PrepareBuilder();
        result.hasPlcStatus3PT = false;
        result.plcStatus3PT_ = null;
        return this;
      }
      
      public bool HasPlcStatusJN {
        get { return result.hasPlcStatusJN; }
      }
      public global::BTSCS.ProtocPLCStatus.Types.StatusJN PlcStatusJN {
        get { return result.PlcStatusJN; }
        set { SetPlcStatusJN(value); }
      }
      public Builder SetPlcStatusJN(global::BTSCS.ProtocPLCStatus.Types.StatusJN value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPlcStatusJN = true;
        result.plcStatusJN_ = value;
        return this;
      }
      public Builder SetPlcStatusJN(global::BTSCS.ProtocPLCStatus.Types.StatusJN.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPlcStatusJN = true;
        result.plcStatusJN_ = builderForValue.Build();
        return this;
      }
      public Builder MergePlcStatusJN(global::BTSCS.ProtocPLCStatus.Types.StatusJN value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPlcStatusJN &&
            result.plcStatusJN_ != global::BTSCS.ProtocPLCStatus.Types.StatusJN.DefaultInstance) {
            result.plcStatusJN_ = global::BTSCS.ProtocPLCStatus.Types.StatusJN.CreateBuilder(result.plcStatusJN_).MergeFrom(value).BuildPartial();
        } else {
          result.plcStatusJN_ = value;
        }
        result.hasPlcStatusJN = true;
        return this;
      }
      public Builder ClearPlcStatusJN() {
        PrepareBuilder();
        result.hasPlcStatusJN = false;
        result.plcStatusJN_ = null;
        return this;
      }
      
      public bool HasPLCStatusTFE {
        get { return result.hasPLCStatusTFE; }
      }
      public global::PLCStatusTFEInfo PLCStatusTFE {
        get { return result.PLCStatusTFE; }
        set { SetPLCStatusTFE(value); }
      }
      public Builder SetPLCStatusTFE(global::PLCStatusTFEInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPLCStatusTFE = true;
        result.pLCStatusTFE_ = value;
        return this;
      }
      public Builder SetPLCStatusTFE(global::PLCStatusTFEInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPLCStatusTFE = true;
        result.pLCStatusTFE_ = builderForValue.Build();
        return this;
      }
      public Builder MergePLCStatusTFE(global::PLCStatusTFEInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPLCStatusTFE &&
            result.pLCStatusTFE_ != global::PLCStatusTFEInfo.DefaultInstance) {
            result.pLCStatusTFE_ = global::PLCStatusTFEInfo.CreateBuilder(result.pLCStatusTFE_).MergeFrom(value).BuildPartial();
        } else {
          result.pLCStatusTFE_ = value;
        }
        result.hasPLCStatusTFE = true;
        return this;
      }
      public Builder ClearPLCStatusTFE() {
        PrepareBuilder();
        result.hasPLCStatusTFE = false;
        result.pLCStatusTFE_ = null;
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
