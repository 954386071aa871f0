// Generated from PlcStatusInfo.proto (BTSPLUS/proto) with protogen: the members of TProtoMTWStatus
// that TProtoMTWStatus.cs and TProtoMTWStatus.MergeFromStream.cs do not hold (fields, getters, builder members).
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
    /// <summary>
    /// The shared empty message, built once through the private constructor and frozen by
    /// MakeReadOnly. DefaultInstance returns it. Every new or cleared Builder starts from it, and
    /// the getters of unset wrapper fields return UInt32Value's counterpart of it.
    /// Builder.MergeFrom compares against this exact object to skip work, and
    /// Builder.PrepareBuilder copies it before any write, so nothing ever changes its fields.
    /// </summary>
    private static readonly TProtoMTWStatus defaultInstance = new TProtoMTWStatus().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal order, where uppercase sorts before lowercase and digits before
    /// letters. That is why "COSmokeAlarm" precedes "CaliFinish" and "Fire1230" precedes
    /// "FireLevel". There are 60 entries, one per field. Entry i pairs with entry i of
    /// _tProtoMTWStatusFieldTags, so adding or renaming a field means placing it at its sorted
    /// position in both arrays together.
    /// </summary>
    private static readonly string[] _tProtoMTWStatusFieldNames = new string[] { "AccessDoor", "AllowFeed", "AutoStatus", "COSmokeAlarm", "CaliFinish", "CaliTrigger", "ComStatus", "EnvTemp", "FanStatus", "Fire1230", "FireLevel", "FireSpary", "FireSparyFault", "FireSprayStart", "FixAbnorStop", "FixAbnormalAlarm", "FixLevel", "FixPolarity", "FixShield", "FixStatus", "FixTempRange", "Forecast", "GlobalVolUp", "Heart", "InspectionTemp", "LamTemp", "LightActivatStatus", "Material", "Move1", "Move2", "MultiCellTempAlarm", "NeedleBedClose", "NeedleBedEvent", "NeedleBedStatus", "ParticleSmokeAlarm", "PressChange", "PressChangeOK", "PressErrStop", "PushPollInPlace", "PushPollReset", "RealPress", "Request", "RunStatus", "SetPress", "SingleCellEarlyTempAlarm", "SingleCellTempAlarm", "SmokeAlarm", "SmokeExhaustFanStatus", "SpotCheckDoing", "SpotCheckResult", "SpotCheckStart", "SysAirPressStatus", "TempChangeOK", "TempHeartStop", "TrayStatus", "TurnCap", "UrgentPoweroff", "VolCurCheck", "VolSuddenly", "WorkFinish" };
    /// <summary>
    /// Each entry is the wire tag (field number &lt;&lt; 3) | wire type for the name at the same
    /// index. "AccessDoor" is field 54 carried as an embedded message (type 2): 54*8+2 = 434.
    /// "FanStatus" is field 19 as a varint (type 0): 152. "EnvTemp" is field 33 as a 32-bit float
    /// (type 5): 269. Repeated fields list their per-element tag, which is the unpacked form.
    /// </summary>
    private static readonly uint[] _tProtoMTWStatusFieldTags = new uint[] { 434, 234, 34, 226, 130, 122, 346, 269, 152, 250, 362, 330, 338, 258, 402, 210, 8, 202, 42, 58, 74, 162, 426, 104, 485, 477, 290, 66, 410, 144, 386, 354, 312, 306, 218, 88, 450, 138, 458, 466, 29, 82, 112, 21, 394, 378, 50, 282, 186, 178, 170, 274, 442, 194, 322, 418, 298, 242, 370, 96 };
    
    /// <summary>
    /// Reading PlcStatusInfo.Descriptor forces that class's static initialization before any member
    /// of this type runs. Descriptor and InternalFieldAccessors below read its internal__static
    /// fields, so those are filled in by then. The ReferenceEquals result is thrown away; only the
    /// read matters.
    /// </summary>
    static TProtoMTWStatus() {
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }
    
    /// <summary>
    /// The field-number constants are the numbers the tags in _tProtoMTWStatusFieldTags are built
    /// from, so changing one changes the wire format. FixLevel is the only singular plain scalar
    /// among the 60 fields. It is a uint with its own has flag, so an explicit 0 and an unset field
    /// differ only in hasFixLevel.
    /// </summary>
    public const int FixLevelFieldNumber = 1;
    private bool hasFixLevel;
    /// <summary>
    /// Holds 0 while the field is unset. ClearFixLevel writes this 0 back along with clearing
    /// hasFixLevel, so an unset field always reads as 0.
    /// </summary>
    private uint fixLevel_;
    public const int SetPressFieldNumber = 2;
    /// <summary>
    /// SetPress is field 2, a repeated float with tag 2*8+5 = 21. Each element carries its own
    /// one-byte tag plus 4 data bytes, so three values take 15 bytes. The list is created with the
    /// instance and is never null; the Builder appends to it in place once PrepareBuilder has given
    /// it a private result.
    /// </summary>
    private pbc::PopsicleList<float> setPress_ = new pbc::PopsicleList<float>();
    public const int RealPressFieldNumber = 3;
    private pbc::PopsicleList<float> realPress_ = new pbc::PopsicleList<float>();
    /// <summary>
    /// AutoStatus is field 4, tag 4*8+2 = 34, length-delimited. It opens the pattern shared by the
    /// 47 wrapper fields: a has flag plus a UInt32Value reference that stays null until set. The
    /// public getter hides that null.
    /// </summary>
    public const int AutoStatusFieldNumber = 4;
    private bool hasAutoStatus;
    private global::google.protobuf.UInt32Value autoStatus_;
    public const int FixShieldFieldNumber = 5;
    private bool hasFixShield;
    private global::google.protobuf.UInt32Value fixShield_;
    /// <summary>
    /// SmokeAlarm is field 6, tag 50. Like every wrapper field its bool flag and its reference are
    /// written together by each Builder method, so hasSmokeAlarm true with smokeAlarm_ null never
    /// arises through the Builder.
    /// </summary>
    public const int SmokeAlarmFieldNumber = 6;
    private bool hasSmokeAlarm;
    private global::google.protobuf.UInt32Value smokeAlarm_;
    public const int FixStatusFieldNumber = 7;
    private bool hasFixStatus;
    private global::google.protobuf.UInt32Value fixStatus_;
    public const int MaterialFieldNumber = 8;
    private bool hasMaterial;
    private global::google.protobuf.UInt32Value material_;
    public const int FixTempRangeFieldNumber = 9;
    private bool hasFixTempRange;
    private global::google.protobuf.UInt32Value fixTempRange_;
    /// <summary>
    /// Request is field 10, tag 10*8+2 = 82. Fields 1 through 15 all have tags below 128 (the
    /// highest is 15*8+2 = 122), so each of their tags fits in one varint byte.
    /// </summary>
    public const int RequestFieldNumber = 10;
    private bool hasRequest;
    private global::google.protobuf.UInt32Value request_;
    public const int PressChangeFieldNumber = 11;
    /// <summary>
    /// PressChange, field 11, is a repeated uint with tag 11*8+0 = 88. Every element is its own
    /// varint after its own tag: a value under 128 costs 2 bytes in total and a value of 300 costs
    /// 3.
    /// </summary>
    private pbc::PopsicleList<uint> pressChange_ = new pbc::PopsicleList<uint>();
    public const int WorkFinishFieldNumber = 12;
    private pbc::PopsicleList<uint> workFinish_ = new pbc::PopsicleList<uint>();
    public const int HeartFieldNumber = 13;
    private pbc::PopsicleList<uint> heart_ = new pbc::PopsicleList<uint>();
    public const int RunStatusFieldNumber = 14;
    private pbc::PopsicleList<uint> runStatus_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// CaliTrigger is field 15, tag 122, the last tag that still fits in a single byte.
    /// </summary>
    public const int CaliTriggerFieldNumber = 15;
    private bool hasCaliTrigger;
    private global::google.protobuf.UInt32Value caliTrigger_;
    /// <summary>
    /// CaliFinish is field 16 with tag 130, the first tag here above 127. 130 is 2 + 1*128, so it
    /// is sent as the two bytes 0x82 0x01, and every later field also needs a two-byte tag.
    /// </summary>
    public const int CaliFinishFieldNumber = 16;
    private bool hasCaliFinish;
    private global::google.protobuf.UInt32Value caliFinish_;
    public const int PressErrStopFieldNumber = 17;
    private bool hasPressErrStop;
    private global::google.protobuf.UInt32Value pressErrStop_;
    /// <summary>
    /// Move2 is field 18, a repeated uint with tag 144 and list-style members. Move1 at field 51 is
    /// a singular wrapper with Set/Merge/Clear members instead.
    /// </summary>
    public const int Move2FieldNumber = 18;
    private pbc::PopsicleList<uint> move2_ = new pbc::PopsicleList<uint>();
    public const int FanStatusFieldNumber = 19;
    private pbc::PopsicleList<uint> fanStatus_ = new pbc::PopsicleList<uint>();
    /// <summary>
    /// Forecast is field 20, tag 20*8+2 = 162, another embedded UInt32Value written as a
    /// length-prefixed message.
    /// </summary>
    public const int ForecastFieldNumber = 20;
    private bool hasForecast;
    private global::google.protobuf.UInt32Value forecast_;
    public const int SpotCheckStartFieldNumber = 21;
    private bool hasSpotCheckStart;
    private global::google.protobuf.UInt32Value spotCheckStart_;
    public const int SpotCheckResultFieldNumber = 22;
    private bool hasSpotCheckResult;
    private global::google.protobuf.UInt32Value spotCheckResult_;
    public const int SpotCheckDoingFieldNumber = 23;
    private bool hasSpotCheckDoing;
    private global::google.protobuf.UInt32Value spotCheckDoing_;
    public const int TempHeartStopFieldNumber = 24;
    private bool hasTempHeartStop;
    private global::google.protobuf.UInt32Value tempHeartStop_;
    public const int FixPolarityFieldNumber = 25;
    private bool hasFixPolarity;
    private global::google.protobuf.UInt32Value fixPolarity_;
    public const int FixAbnormalAlarmFieldNumber = 26;
    private bool hasFixAbnormalAlarm;
    private global::google.protobuf.UInt32Value fixAbnormalAlarm_;
    public const int ParticleSmokeAlarmFieldNumber = 27;
    private bool hasParticleSmokeAlarm;
    private global::google.protobuf.UInt32Value particleSmokeAlarm_;
    public const int COSmokeAlarmFieldNumber = 28;
    private bool hasCOSmokeAlarm;
    private global::google.protobuf.UInt32Value cOSmokeAlarm_;
    public const int AllowFeedFieldNumber = 29;
    private bool hasAllowFeed;
    private global::google.protobuf.UInt32Value allowFeed_;
    public const int VolCurCheckFieldNumber = 30;
    private bool hasVolCurCheck;
    private global::google.protobuf.UInt32Value volCurCheck_;
    public const int Fire1230FieldNumber = 31;
    private bool hasFire1230;
    private global::google.protobuf.UInt32Value fire1230_;
    public const int FireSprayStartFieldNumber = 32;
    private bool hasFireSprayStart;
    private global::google.protobuf.UInt32Value fireSprayStart_;
    /// <summary>
    /// EnvTemp is field 33, tag 269, which needs two tag bytes. Each element therefore costs 2+4 =
    /// 6 bytes, against 5 for SetPress and RealPress whose tags fit in one byte.
    /// </summary>
    public const int EnvTempFieldNumber = 33;
    private pbc::PopsicleList<float> envTemp_ = new pbc::PopsicleList<float>();
    public const int SysAirPressStatusFieldNumber = 34;
    private bool hasSysAirPressStatus;
    private global::google.protobuf.UInt32Value sysAirPressStatus_;
    public const int SmokeExhaustFanStatusFieldNumber = 35;
    private bool hasSmokeExhaustFanStatus;
    private global::google.protobuf.UInt32Value smokeExhaustFanStatus_;
    public const int LightActivatStatusFieldNumber = 36;
    private bool hasLightActivatStatus;
    private global::google.protobuf.UInt32Value lightActivatStatus_;
    public const int UrgentPoweroffFieldNumber = 37;
    private bool hasUrgentPoweroff;
    private global::google.protobuf.UInt32Value urgentPoweroff_;
    public const int NeedleBedStatusFieldNumber = 38;
    private bool hasNeedleBedStatus;
    private global::google.protobuf.UInt32Value needleBedStatus_;
    /// <summary>
    /// NeedleBedEvent, field 39, is repeated uint with tag 39*8 = 312. It sits between the wrapper
    /// fields NeedleBedStatus (38) and TrayStatus (40) and follows the list pattern, not the
    /// has-flag pattern.
    /// </summary>
    public const int NeedleBedEventFieldNumber = 39;
    private pbc::PopsicleList<uint> needleBedEvent_ = new pbc::PopsicleList<uint>();
    public const int TrayStatusFieldNumber = 40;
    private bool hasTrayStatus;
    private global::google.protobuf.UInt32Value trayStatus_;
    public const int FireSparyFieldNumber = 41;
    private bool hasFireSpary;
    private global::google.protobuf.UInt32Value fireSpary_;
    public const int FireSparyFaultFieldNumber = 42;
    private bool hasFireSparyFault;
    private global::google.protobuf.UInt32Value fireSparyFault_;
    public const int ComStatusFieldNumber = 43;
    private bool hasComStatus;
    private global::google.protobuf.UInt32Value comStatus_;
    public const int NeedleBedCloseFieldNumber = 44;
    private bool hasNeedleBedClose;
    private global::google.protobuf.UInt32Value needleBedClose_;
    public const int FireLevelFieldNumber = 45;
    private bool hasFireLevel;
    private global::google.protobuf.UInt32Value fireLevel_;
    public const int VolSuddenlyFieldNumber = 46;
    private bool hasVolSuddenly;
    private global::google.protobuf.UInt32Value volSuddenly_;
    public const int SingleCellTempAlarmFieldNumber = 47;
    private bool hasSingleCellTempAlarm;
    private global::google.protobuf.UInt32Value singleCellTempAlarm_;
    public const int MultiCellTempAlarmFieldNumber = 48;
    private bool hasMultiCellTempAlarm;
    private global::google.protobuf.UInt32Value multiCellTempAlarm_;
    public const int SingleCellEarlyTempAlarmFieldNumber = 49;
    private bool hasSingleCellEarlyTempAlarm;
    private global::google.protobuf.UInt32Value singleCellEarlyTempAlarm_;
    public const int FixAbnorStopFieldNumber = 50;
    private bool hasFixAbnorStop;
    private global::google.protobuf.UInt32Value fixAbnorStop_;
    public const int Move1FieldNumber = 51;
    private bool hasMove1;
    private global::google.protobuf.UInt32Value move1_;
    public const int TurnCapFieldNumber = 52;
    private bool hasTurnCap;
    private global::google.protobuf.UInt32Value turnCap_;
    public const int GlobalVolUpFieldNumber = 53;
    private bool hasGlobalVolUp;
    private global::google.protobuf.UInt32Value globalVolUp_;
    public const int AccessDoorFieldNumber = 54;
    private bool hasAccessDoor;
    private global::google.protobuf.UInt32Value accessDoor_;
    public const int TempChangeOKFieldNumber = 55;
    private bool hasTempChangeOK;
    private global::google.protobuf.UInt32Value tempChangeOK_;
    public const int PressChangeOKFieldNumber = 56;
    private bool hasPressChangeOK;
    private global::google.protobuf.UInt32Value pressChangeOK_;
    public const int PushPollInPlaceFieldNumber = 57;
    private bool hasPushPollInPlace;
    private global::google.protobuf.UInt32Value pushPollInPlace_;
    public const int PushPollResetFieldNumber = 58;
    private bool hasPushPollReset;
    private global::google.protobuf.UInt32Value pushPollReset_;
    /// <summary>
    /// LamTemp is field 59 (tag 477) and InspectionTemp is field 60 (tag 485). At 485,
    /// InspectionTemp has the largest tag in the message, and it still fits in two varint bytes
    /// because it is below 16384.
    /// </summary>
    public const int LamTempFieldNumber = 59;
    private pbc::PopsicleList<float> lamTemp_ = new pbc::PopsicleList<float>();
    public const int InspectionTempFieldNumber = 60;
    private pbc::PopsicleList<float> inspectionTemp_ = new pbc::PopsicleList<float>();
    /// <summary>
    /// Cache slot for the encoded size. It starts at -1, a value no real size can take, to show
    /// that no size has been stored yet.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Private, so outside code gets instances only from DefaultInstance or a Builder. A new
    /// instance starts with every list empty and every has flag false.
    /// </summary>
    private TProtoMTWStatus() { }
    
    public static TProtoMTWStatus DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// The same shared object as DefaultInstance, exposed as the virtual member that generic
    /// library code calls through the base type.
    /// </summary>
    public override TProtoMTWStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Returns this typed as TProtoMTWStatus, so the generic base class can hand back the concrete
    /// type without a cast.
    /// </summary>
    protected override TProtoMTWStatus ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// The descriptor is read from the PlcStatusInfo file class, which the static constructor above
    /// has already initialized.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoMTWStatus__Descriptor; }
    }
    
    /// <summary>
    /// Table of per-field accessors from PlcStatusInfo. Library code uses it to reach fields by
    /// descriptor instead of through the typed members in this file.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoMTWStatus, TProtoMTWStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoMTWStatus__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Reports the flag, not whether the value is nonzero. After SetFixLevel(0), HasFixLevel is
    /// true while FixLevel is 0; on the default instance both are false and 0.
    /// </summary>
    public bool HasFixLevel {
      get { return hasFixLevel; }
    }
    /// <summary>
    /// uint lies outside the Common Language Specification, so every member that exposes uint is
    /// marked non-compliant. The float and int members carry no such mark.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint FixLevel {
      get { return fixLevel_; }
    }
    
    /// <summary>
    /// Wraps the internal list in a read-only view on every call. Callers cannot add through it,
    /// but the view reads the same underlying list rather than a snapshot.
    /// </summary>
    public scg::IList<float> SetPressList {
      get { return pbc::Lists.AsReadOnly(setPress_); }
    }
    /// <summary>
    /// Reads the list's Count directly and allocates no wrapper, so in a loop it is cheaper than
    /// SetPressList.Count.
    /// </summary>
    public int SetPressCount {
      get { return setPress_.Count; }
    }
    /// <summary>
    /// The index is not checked here; a value outside 0..SetPressCount-1 is left to the list
    /// indexer to reject.
    /// </summary>
    public float GetSetPress(int index) {
      return setPress_[index];
    }
    
    public scg::IList<float> RealPressList {
      get { return pbc::Lists.AsReadOnly(realPress_); }
    }
    public int RealPressCount {
      get { return realPress_.Count; }
    }
    public float GetRealPress(int index) {
      return realPress_[index];
    }
    
    /// <summary>
    /// This flag is the only way to tell an unset AutoStatus from one explicitly set to an empty
    /// wrapper, because the getter below returns a default wrapper in the unset case.
    /// </summary>
    public bool HasAutoStatus {
      get { return hasAutoStatus; }
    }
    public global::google.protobuf.UInt32Value AutoStatus {
      // The ?? turns a null field into UInt32Value.DefaultInstance, so this getter never returns
      // null. After ClearAutoStatus it reads as that default again.
      get { return autoStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasFixShield {
      get { return hasFixShield; }
    }
    public global::google.protobuf.UInt32Value FixShield {
      get { return fixShield_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasSmokeAlarm {
      get { return hasSmokeAlarm; }
    }
    public global::google.protobuf.UInt32Value SmokeAlarm {
      get { return smokeAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasFixStatus {
      get { return hasFixStatus; }
    }
    public global::google.protobuf.UInt32Value FixStatus {
      get { return fixStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasMaterial {
      get { return hasMaterial; }
    }
    public global::google.protobuf.UInt32Value Material {
      get { return material_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasFixTempRange {
      get { return hasFixTempRange; }
    }
    public global::google.protobuf.UInt32Value FixTempRange {
      get { return fixTempRange_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasRequest {
      get { return hasRequest; }
    }
    public global::google.protobuf.UInt32Value Request {
      get { return request_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    /// <summary>
    /// Same read-only view as SetPressList, over uint values. Element order is insertion order,
    /// with a merged message's elements following the ones already present.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> PressChangeList {
      get { return pbc::Lists.AsReadOnly(pressChange_); }
    }
    public int PressChangeCount {
      get { return pressChange_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetPressChange(int index) {
      return pressChange_[index];
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> WorkFinishList {
      get { return pbc::Lists.AsReadOnly(workFinish_); }
    }
    public int WorkFinishCount {
      get { return workFinish_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetWorkFinish(int index) {
      return workFinish_[index];
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> HeartList {
      get { return pbc::Lists.AsReadOnly(heart_); }
    }
    /// <summary>
    /// HeartCount can be 0 on a message that came from a Builder: repeated fields have no has flag,
    /// and an empty list is their unset state.
    /// </summary>
    public int HeartCount {
      get { return heart_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetHeart(int index) {
      return heart_[index];
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> RunStatusList {
      get { return pbc::Lists.AsReadOnly(runStatus_); }
    }
    public int RunStatusCount {
      get { return runStatus_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetRunStatus(int index) {
      return runStatus_[index];
    }
    
    public bool HasCaliTrigger {
      get { return hasCaliTrigger; }
    }
    public global::google.protobuf.UInt32Value CaliTrigger {
      get { return caliTrigger_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasCaliFinish {
      get { return hasCaliFinish; }
    }
    public global::google.protobuf.UInt32Value CaliFinish {
      get { return caliFinish_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasPressErrStop {
      get { return hasPressErrStop; }
    }
    public global::google.protobuf.UInt32Value PressErrStop {
      get { return pressErrStop_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> Move2List {
      get { return pbc::Lists.AsReadOnly(move2_); }
    }
    public int Move2Count {
      get { return move2_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetMove2(int index) {
      return move2_[index];
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> FanStatusList {
      get { return pbc::Lists.AsReadOnly(fanStatus_); }
    }
    public int FanStatusCount {
      get { return fanStatus_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetFanStatus(int index) {
      return fanStatus_[index];
    }
    
    public bool HasForecast {
      get { return hasForecast; }
    }
    public global::google.protobuf.UInt32Value Forecast {
      get { return forecast_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasSpotCheckStart {
      get { return hasSpotCheckStart; }
    }
    public global::google.protobuf.UInt32Value SpotCheckStart {
      get { return spotCheckStart_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasSpotCheckResult {
      get { return hasSpotCheckResult; }
    }
    public global::google.protobuf.UInt32Value SpotCheckResult {
      get { return spotCheckResult_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasSpotCheckDoing {
      get { return hasSpotCheckDoing; }
    }
    public global::google.protobuf.UInt32Value SpotCheckDoing {
      get { return spotCheckDoing_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasTempHeartStop {
      get { return hasTempHeartStop; }
    }
    public global::google.protobuf.UInt32Value TempHeartStop {
      get { return tempHeartStop_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasFixPolarity {
      get { return hasFixPolarity; }
    }
    public global::google.protobuf.UInt32Value FixPolarity {
      get { return fixPolarity_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasFixAbnormalAlarm {
      get { return hasFixAbnormalAlarm; }
    }
    public global::google.protobuf.UInt32Value FixAbnormalAlarm {
      get { return fixAbnormalAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasParticleSmokeAlarm {
      get { return hasParticleSmokeAlarm; }
    }
    public global::google.protobuf.UInt32Value ParticleSmokeAlarm {
      get { return particleSmokeAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasCOSmokeAlarm {
      get { return hasCOSmokeAlarm; }
    }
    public global::google.protobuf.UInt32Value COSmokeAlarm {
      // The backing field is cOSmokeAlarm_, with only the first letter lowered; this getter and
      // the Builder's COSmokeAlarm members all go through that name.
      get { return cOSmokeAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasAllowFeed {
      get { return hasAllowFeed; }
    }
    public global::google.protobuf.UInt32Value AllowFeed {
      get { return allowFeed_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasVolCurCheck {
      get { return hasVolCurCheck; }
    }
    public global::google.protobuf.UInt32Value VolCurCheck {
      get { return volCurCheck_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasFire1230 {
      get { return hasFire1230; }
    }
    public global::google.protobuf.UInt32Value Fire1230 {
      get { return fire1230_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasFireSprayStart {
      get { return hasFireSprayStart; }
    }
    public global::google.protobuf.UInt32Value FireSprayStart {
      get { return fireSprayStart_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public scg::IList<float> EnvTempList {
      get { return pbc::Lists.AsReadOnly(envTemp_); }
    }
    public int EnvTempCount {
      get { return envTemp_.Count; }
    }
    public float GetEnvTemp(int index) {
      return envTemp_[index];
    }
    
    public bool HasSysAirPressStatus {
      get { return hasSysAirPressStatus; }
    }
    public global::google.protobuf.UInt32Value SysAirPressStatus {
      get { return sysAirPressStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasSmokeExhaustFanStatus {
      get { return hasSmokeExhaustFanStatus; }
    }
    public global::google.protobuf.UInt32Value SmokeExhaustFanStatus {
      get { return smokeExhaustFanStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasLightActivatStatus {
      get { return hasLightActivatStatus; }
    }
    public global::google.protobuf.UInt32Value LightActivatStatus {
      get { return lightActivatStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasUrgentPoweroff {
      get { return hasUrgentPoweroff; }
    }
    public global::google.protobuf.UInt32Value UrgentPoweroff {
      get { return urgentPoweroff_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasNeedleBedStatus {
      get { return hasNeedleBedStatus; }
    }
    public global::google.protobuf.UInt32Value NeedleBedStatus {
      get { return needleBedStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> NeedleBedEventList {
      get { return pbc::Lists.AsReadOnly(needleBedEvent_); }
    }
    public int NeedleBedEventCount {
      get { return needleBedEvent_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetNeedleBedEvent(int index) {
      return needleBedEvent_[index];
    }
    
    public bool HasTrayStatus {
      get { return hasTrayStatus; }
    }
    public global::google.protobuf.UInt32Value TrayStatus {
      get { return trayStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasFireSpary {
      get { return hasFireSpary; }
    }
    public global::google.protobuf.UInt32Value FireSpary {
      get { return fireSpary_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasFireSparyFault {
      get { return hasFireSparyFault; }
    }
    public global::google.protobuf.UInt32Value FireSparyFault {
      get { return fireSparyFault_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasComStatus {
      get { return hasComStatus; }
    }
    public global::google.protobuf.UInt32Value ComStatus {
      get { return comStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasNeedleBedClose {
      get { return hasNeedleBedClose; }
    }
    public global::google.protobuf.UInt32Value NeedleBedClose {
      get { return needleBedClose_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasFireLevel {
      get { return hasFireLevel; }
    }
    public global::google.protobuf.UInt32Value FireLevel {
      get { return fireLevel_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasVolSuddenly {
      get { return hasVolSuddenly; }
    }
    public global::google.protobuf.UInt32Value VolSuddenly {
      get { return volSuddenly_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasSingleCellTempAlarm {
      get { return hasSingleCellTempAlarm; }
    }
    public global::google.protobuf.UInt32Value SingleCellTempAlarm {
      get { return singleCellTempAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasMultiCellTempAlarm {
      get { return hasMultiCellTempAlarm; }
    }
    public global::google.protobuf.UInt32Value MultiCellTempAlarm {
      get { return multiCellTempAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasSingleCellEarlyTempAlarm {
      get { return hasSingleCellEarlyTempAlarm; }
    }
    public global::google.protobuf.UInt32Value SingleCellEarlyTempAlarm {
      get { return singleCellEarlyTempAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasFixAbnorStop {
      get { return hasFixAbnorStop; }
    }
    public global::google.protobuf.UInt32Value FixAbnorStop {
      get { return fixAbnorStop_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasMove1 {
      get { return hasMove1; }
    }
    public global::google.protobuf.UInt32Value Move1 {
      get { return move1_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasTurnCap {
      get { return hasTurnCap; }
    }
    public global::google.protobuf.UInt32Value TurnCap {
      get { return turnCap_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasGlobalVolUp {
      get { return hasGlobalVolUp; }
    }
    public global::google.protobuf.UInt32Value GlobalVolUp {
      get { return globalVolUp_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasAccessDoor {
      get { return hasAccessDoor; }
    }
    public global::google.protobuf.UInt32Value AccessDoor {
      get { return accessDoor_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasTempChangeOK {
      get { return hasTempChangeOK; }
    }
    public global::google.protobuf.UInt32Value TempChangeOK {
      get { return tempChangeOK_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasPressChangeOK {
      get { return hasPressChangeOK; }
    }
    public global::google.protobuf.UInt32Value PressChangeOK {
      get { return pressChangeOK_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasPushPollInPlace {
      get { return hasPushPollInPlace; }
    }
    public global::google.protobuf.UInt32Value PushPollInPlace {
      get { return pushPollInPlace_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public bool HasPushPollReset {
      get { return hasPushPollReset; }
    }
    public global::google.protobuf.UInt32Value PushPollReset {
      get { return pushPollReset_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    public scg::IList<float> LamTempList {
      get { return pbc::Lists.AsReadOnly(lamTemp_); }
    }
    public int LamTempCount {
      get { return lamTemp_.Count; }
    }
    public float GetLamTemp(int index) {
      return lamTemp_[index];
    }
    
    public scg::IList<float> InspectionTempList {
      get { return pbc::Lists.AsReadOnly(inspectionTemp_); }
    }
    public int InspectionTempCount {
      get { return inspectionTemp_.Count; }
    }
    public float GetInspectionTemp(int index) {
      return inspectionTemp_[index];
    }
    
    /// <summary>
    /// Always true: the message checks no required fields and does not look into the nested
    /// wrappers. The library's IsInitialized check on build therefore passes for any combination of
    /// set and unset fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Hands this instance to the new Builder without copying. The builder's first write copies it,
    /// so this message keeps its values whatever the builder later does.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    /// <summary>
    /// Returns an empty builder, not one seeded from this instance as ToBuilder does.
    /// </summary>
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The prototype is shared, not copied, and the builder treats it as read-only. It should
    /// therefore be a finished message, not a result another builder is still writing to.
    /// </summary>
    public static Builder CreateBuilder(TProtoMTWStatus prototype) {
      return new Builder(prototype);
    }

    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, Builder> {
      /// <summary>
      /// Lets the fluent methods inherited from GeneratedBuilder return this concrete Builder type.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// True while result may be shared with others: the default instance, a prototype, or a
      /// message already returned by BuildPartial. Any write must copy it first. False means result
      /// belongs to this builder alone and can be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      /// <summary>
      /// Either a shared message (when resultIsReadOnly is true) or this builder's private working
      /// copy. Every writer reaches it only after PrepareBuilder.
      /// </summary>
      private TProtoMTWStatus result;
      /// <summary>
      /// A fresh builder points at the shared default instance and allocates nothing until its
      /// first write.
      /// </summary>
      public Builder() {
        result = TProtoMTWStatus.DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps cloneFrom by reference, with no copy. Clone and CreateBuilder use it, and the first
      /// write made through the new builder triggers the copy.
      /// </summary>
      internal Builder(TProtoMTWStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step taken by every mutating member. For a new Builder, SetFixLevel(5) calls
      /// it: result is DefaultInstance, so a new instance is made and MergeFrom(DefaultInstance)
      /// returns at once. The 5 is then written into that private copy. Once resultIsReadOnly is
      /// false, later calls just return result.
      /// </summary>
      private TProtoMTWStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoMTWStatus original = result;
          result = new TProtoMTWStatus();
          // The flag must drop before the MergeFrom below, because MergeFrom calls PrepareBuilder
          // again. With the flag still true that inner call would allocate another instance and
          // recurse without end.
          resultIsReadOnly = false;
          // Fills the new instance from the one it replaces. If original had FixLevel 7 and
          // SetPress [1, 2], the copy ends with FixLevel 7 and SetPress [1, 2] in lists of its
          // own. The wrapper references are shared.
          MergeFrom(original);
        }
        // Returns the now-private result so callers such as the list getters can reach its fields
        // in one expression.
        return result;
      }
      
      /// <summary>
      /// Reads result without PrepareBuilder, so checking initialization never forces a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// The base class reaches the message through this property and may write to it, so it goes
      /// through PrepareBuilder rather than returning result directly.
      /// </summary>
      protected override TProtoMTWStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Only re-points result at the default instance and marks it shared; nothing is copied. A
      /// message earlier returned by BuildPartial keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = TProtoMTWStatus.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// The clone must not share a result this builder can still change, otherwise edits through
      /// one builder would appear in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          // A read-only result can be shared safely; both builders copy it on their own first
          // write.
          return new Builder(result);
        } else {
          // A private result is copied field by field into a new builder, so the clone's lists are
          // separate. Adding to SetPress in one builder leaves the other's count unchanged.
          return new Builder().MergeFrom(result);
        }
      }
      
      /// <summary>
      /// Same descriptor as the static TProtoMTWStatus.Descriptor, exposed on the builder for
      /// generic callers.
      /// </summary>
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoMTWStatus.Descriptor; }
      }
      
      public override TProtoMTWStatus DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoMTWStatus.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the built message without any required-field check; IsInitialized is
      /// true anyway.
      /// </summary>
      public override TProtoMTWStatus BuildPartial() {
        if (resultIsReadOnly) {
          // Nothing has been written since the last freeze, so the same object comes back. A new
          // Builder therefore returns DefaultInstance itself, and two calls in a row return the
          // same instance.
          return result;
        }
        // Marking the builder read-only before freezing means the next write copies. After
        // SetFixLevel(1), m = BuildPartial(), SetFixLevel(2), m.FixLevel is still 1 and the
        // builder holds 2.
        resultIsReadOnly = true;
        // MakeReadOnly freezes result and returns it, so the caller and this builder now share one
        // object that neither may change.
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of this type take the typed overload below. Any other IMessage goes to the base
      /// class, which merges by descriptor.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoMTWStatus) {
          return MergeFrom((TProtoMTWStatus) other);
        } else {
          // The base call's return value is dropped and this builder is returned instead, keeping
          // the chain on the concrete type.
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merge rules: FixLevel is overwritten when other has it, the 12 repeated lists are
      /// appended, and the 47 wrapper fields go through their Merge methods. Fields other lacks
      /// stay untouched. The checks run in field-number order, which does not change the result
      /// because each touches only its own field.
      /// </summary>
      public override Builder MergeFrom(TProtoMTWStatus other) {
        // Reference check against the shared empty message: nothing to merge, and skipping
        // PrepareBuilder keeps a builder that still shares its result from copying it for no
        // change.
        if (other == global::BTSPLUS.TProtoMTWStatus.DefaultInstance) return this;
        // Needed once up front because the list branches below write result's lists directly. The
        // setter and Merge calls would prepare on their own, but the direct list writes would not.
        PrepareBuilder();
        // Copied whenever other's flag is set, even if the value is 0. An unset FixLevel in other
        // leaves this builder's value and flag as they were.
        if (other.HasFixLevel) {
          FixLevel = other.FixLevel;
        }
        // Appends after the existing elements: ours [1.0] merged with other's [2.0, 3.0] gives
        // [1.0, 2.0, 3.0]. An empty list in other leaves ours unchanged.
        if (other.setPress_.Count != 0) {
          result.setPress_.Add(other.setPress_);
        }
        if (other.realPress_.Count != 0) {
          result.realPress_.Add(other.realPress_);
        }
        // Wrapper fields are combined through MergeAutoStatus rather than copied, so an AutoStatus
        // already set here is merged with other's, not replaced.
        if (other.HasAutoStatus) {
          MergeAutoStatus(other.AutoStatus);
        }
        if (other.HasFixShield) {
          MergeFixShield(other.FixShield);
        }
        if (other.HasSmokeAlarm) {
          MergeSmokeAlarm(other.SmokeAlarm);
        }
        if (other.HasFixStatus) {
          MergeFixStatus(other.FixStatus);
        }
        if (other.HasMaterial) {
          MergeMaterial(other.Material);
        }
        if (other.HasFixTempRange) {
          MergeFixTempRange(other.FixTempRange);
        }
        if (other.HasRequest) {
          MergeRequest(other.Request);
        }
        // The uint lists follow the same append rule as the float lists. Duplicates are kept: [4]
        // merged with [4] gives [4, 4].
        if (other.pressChange_.Count != 0) {
          result.pressChange_.Add(other.pressChange_);
        }
        if (other.workFinish_.Count != 0) {
          result.workFinish_.Add(other.workFinish_);
        }
        if (other.heart_.Count != 0) {
          result.heart_.Add(other.heart_);
        }
        if (other.runStatus_.Count != 0) {
          result.runStatus_.Add(other.runStatus_);
        }
        if (other.HasCaliTrigger) {
          MergeCaliTrigger(other.CaliTrigger);
        }
        if (other.HasCaliFinish) {
          MergeCaliFinish(other.CaliFinish);
        }
        if (other.HasPressErrStop) {
          MergePressErrStop(other.PressErrStop);
        }
        if (other.move2_.Count != 0) {
          result.move2_.Add(other.move2_);
        }
        if (other.fanStatus_.Count != 0) {
          result.fanStatus_.Add(other.fanStatus_);
        }
        if (other.HasForecast) {
          MergeForecast(other.Forecast);
        }
        if (other.HasSpotCheckStart) {
          MergeSpotCheckStart(other.SpotCheckStart);
        }
        if (other.HasSpotCheckResult) {
          MergeSpotCheckResult(other.SpotCheckResult);
        }
        if (other.HasSpotCheckDoing) {
          MergeSpotCheckDoing(other.SpotCheckDoing);
        }
        if (other.HasTempHeartStop) {
          MergeTempHeartStop(other.TempHeartStop);
        }
        if (other.HasFixPolarity) {
          MergeFixPolarity(other.FixPolarity);
        }
        if (other.HasFixAbnormalAlarm) {
          MergeFixAbnormalAlarm(other.FixAbnormalAlarm);
        }
        if (other.HasParticleSmokeAlarm) {
          MergeParticleSmokeAlarm(other.ParticleSmokeAlarm);
        }
        if (other.HasCOSmokeAlarm) {
          MergeCOSmokeAlarm(other.COSmokeAlarm);
        }
        if (other.HasAllowFeed) {
          MergeAllowFeed(other.AllowFeed);
        }
        if (other.HasVolCurCheck) {
          MergeVolCurCheck(other.VolCurCheck);
        }
        if (other.HasFire1230) {
          MergeFire1230(other.Fire1230);
        }
        if (other.HasFireSprayStart) {
          MergeFireSprayStart(other.FireSprayStart);
        }
        // EnvTemp is appended like SetPress. Merging the same message twice doubles every repeated
        // list while leaving FixLevel and the wrapper fields as after the first merge.
        if (other.envTemp_.Count != 0) {
          result.envTemp_.Add(other.envTemp_);
        }
        if (other.HasSysAirPressStatus) {
          MergeSysAirPressStatus(other.SysAirPressStatus);
        }
        if (other.HasSmokeExhaustFanStatus) {
          MergeSmokeExhaustFanStatus(other.SmokeExhaustFanStatus);
        }
        if (other.HasLightActivatStatus) {
          MergeLightActivatStatus(other.LightActivatStatus);
        }
        if (other.HasUrgentPoweroff) {
          MergeUrgentPoweroff(other.UrgentPoweroff);
        }
        if (other.HasNeedleBedStatus) {
          MergeNeedleBedStatus(other.NeedleBedStatus);
        }
        if (other.needleBedEvent_.Count != 0) {
          result.needleBedEvent_.Add(other.needleBedEvent_);
        }
        if (other.HasTrayStatus) {
          MergeTrayStatus(other.TrayStatus);
        }
        if (other.HasFireSpary) {
          MergeFireSpary(other.FireSpary);
        }
        if (other.HasFireSparyFault) {
          MergeFireSparyFault(other.FireSparyFault);
        }
        if (other.HasComStatus) {
          MergeComStatus(other.ComStatus);
        }
        if (other.HasNeedleBedClose) {
          MergeNeedleBedClose(other.NeedleBedClose);
        }
        if (other.HasFireLevel) {
          MergeFireLevel(other.FireLevel);
        }
        if (other.HasVolSuddenly) {
          MergeVolSuddenly(other.VolSuddenly);
        }
        if (other.HasSingleCellTempAlarm) {
          MergeSingleCellTempAlarm(other.SingleCellTempAlarm);
        }
        if (other.HasMultiCellTempAlarm) {
          MergeMultiCellTempAlarm(other.MultiCellTempAlarm);
        }
        if (other.HasSingleCellEarlyTempAlarm) {
          MergeSingleCellEarlyTempAlarm(other.SingleCellEarlyTempAlarm);
        }
        if (other.HasFixAbnorStop) {
          MergeFixAbnorStop(other.FixAbnorStop);
        }
        if (other.HasMove1) {
          MergeMove1(other.Move1);
        }
        if (other.HasTurnCap) {
          MergeTurnCap(other.TurnCap);
        }
        if (other.HasGlobalVolUp) {
          MergeGlobalVolUp(other.GlobalVolUp);
        }
        if (other.HasAccessDoor) {
          MergeAccessDoor(other.AccessDoor);
        }
        if (other.HasTempChangeOK) {
          MergeTempChangeOK(other.TempChangeOK);
        }
        if (other.HasPressChangeOK) {
          MergePressChangeOK(other.PressChangeOK);
        }
        if (other.HasPushPollInPlace) {
          MergePushPollInPlace(other.PushPollInPlace);
        }
        if (other.HasPushPollReset) {
          MergePushPollReset(other.PushPollReset);
        }
        if (other.lamTemp_.Count != 0) {
          result.lamTemp_.Add(other.lamTemp_);
        }
        if (other.inspectionTemp_.Count != 0) {
          result.inspectionTemp_.Add(other.inspectionTemp_);
        }
        // Unknown fields from other are merged last, after all known fields, and are combined with
        // any this builder already holds.
        this.MergeUnknownFields(other.UnknownFields);
        // Returns this builder so merges can be chained.
        return this;
      }
      
      /// <summary>
      /// Passes ExtensionRegistry.Empty, so no extensions are registered for the read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      
      /// <summary>
      /// Reads the private flag on result directly, which the nested class may do, and so never
      /// triggers PrepareBuilder.
      /// </summary>
      public bool HasFixLevel {
        get { return result.hasFixLevel; }
      }
      [global::System.CLSCompliant(false)]
      public uint FixLevel {
        // The getter reads without copying, while the setter goes through SetFixLevel so the
        // copy-on-write step is not skipped.
        get { return result.FixLevel; }
        set { SetFixLevel(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFixLevel(uint value) {
        PrepareBuilder();
        result.hasFixLevel = true;
        result.fixLevel_ = value;
        return this;
      }
      /// <summary>
      /// Resets both flag and value, so the field reads as never set: HasFixLevel false, FixLevel
      /// 0. A later MergeFrom of a message lacking FixLevel leaves it that way.
      /// </summary>
      public Builder ClearFixLevel() {
        PrepareBuilder();
        result.hasFixLevel = false;
        result.fixLevel_ = 0;
        return this;
      }
      
      /// <summary>
      /// Returns the live list of this builder's result, not a read-only view, so writes through it
      /// land in the builder. Merely reading through this getter still copies a shared result.
      /// </summary>
      public pbc::IPopsicleList<float> SetPressList {
        get { return PrepareBuilder().setPress_; }
      }
      /// <summary>
      /// Reads through result without PrepareBuilder, so counting never copies.
      /// </summary>
      public int SetPressCount {
        get { return result.SetPressCount; }
      }
      public float GetSetPress(int index) {
        return result.GetSetPress(index);
      }
      /// <summary>
      /// Replaces one existing element and cannot grow the list: [1.5, 2.5] with SetSetPress(1, 9)
      /// becomes [1.5, 9]. An index equal to the count is beyond the end.
      /// </summary>
      public Builder SetSetPress(int index, float value) {
        PrepareBuilder();
        result.setPress_[index] = value;
        return this;
      }
      /// <summary>
      /// Appends one element at the end; SetPress has no has flag, so the list's count is all that
      /// records it.
      /// </summary>
      public Builder AddSetPress(float value) {
        PrepareBuilder();
        result.setPress_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends values in enumeration order after the existing elements: [1] plus {2, 3} gives [1,
      /// 2, 3].
      /// </summary>
      public Builder AddRangeSetPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.setPress_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list. Repeated fields have no has flag, so an empty list is the cleared state.
      /// </summary>
      public Builder ClearSetPress() {
        PrepareBuilder();
        result.setPress_.Clear();
        return this;
      }
      
      /// <summary>
      /// RealPress, field 3 (tag 29), has the same list members as SetPress, and its values are
      /// stored independently of SetPress.
      /// </summary>
      public pbc::IPopsicleList<float> RealPressList {
        get { return PrepareBuilder().realPress_; }
      }
      public int RealPressCount {
        get { return result.RealPressCount; }
      }
      public float GetRealPress(int index) {
        return result.GetRealPress(index);
      }
      public Builder SetRealPress(int index, float value) {
        PrepareBuilder();
        result.realPress_[index] = value;
        return this;
      }
      public Builder AddRealPress(float value) {
        PrepareBuilder();
        result.realPress_.Add(value);
        return this;
      }
      public Builder AddRangeRealPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.realPress_.Add(values);
        return this;
      }
      public Builder ClearRealPress() {
        PrepareBuilder();
        result.realPress_.Clear();
        return this;
      }
      
      /// <summary>
      /// Reads the flag on result without copying, like every Has property on this Builder.
      /// </summary>
      public bool HasAutoStatus {
        get { return result.hasAutoStatus; }
      }
      /// <summary>
      /// The getter yields the default wrapper when unset, never null. The setter runs
      /// SetAutoStatus, which rejects null.
      /// </summary>
      public global::google.protobuf.UInt32Value AutoStatus {
        get { return result.AutoStatus; }
        set { SetAutoStatus(value); }
      }
      /// <summary>
      /// Stores the given reference as is; it is not copied.
      /// </summary>
      public Builder SetAutoStatus(global::google.protobuf.UInt32Value value) {
        // The null check runs before PrepareBuilder, so a rejected call leaves the builder
        // unchanged and its shared result uncopied.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = value;
        return this;
      }
      /// <summary>
      /// Builds the nested builder right away and stores that result. Later changes made through
      /// builderForValue do not reach this field.
      /// </summary>
      public Builder SetAutoStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines rather than replaces: with a stored non-default wrapper, the two are merged
      /// through a new UInt32Value builder. With nothing stored, or only the default instance,
      /// value is stored as is. Either way the flag ends true.
      /// </summary>
      public Builder MergeAutoStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Both conditions are needed: hasAutoStatus alone could be true with the shared default
        // stored, and merging into that object would only rebuild an empty wrapper.
        if (result.hasAutoStatus &&
            result.autoStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // Builds a new wrapper from the stored one with value merged on top; neither input
            // object is modified.
            result.autoStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.autoStatus_).MergeFrom(value).BuildPartial();
        } else {
          // Nothing to combine with, so value is stored by reference.
          result.autoStatus_ = value;
        }
        // Raised in both branches, so after any Merge call the field counts as set.
        result.hasAutoStatus = true;
        return this;
      }
      /// <summary>
      /// Clears the flag and nulls the reference together. The getter then returns the default
      /// wrapper, and HasAutoStatus is false.
      /// </summary>
      public Builder ClearAutoStatus() {
        PrepareBuilder();
        result.hasAutoStatus = false;
        result.autoStatus_ = null;
        return this;
      }
      
      public bool HasFixShield {
        get { return result.hasFixShield; }
      }
      public global::google.protobuf.UInt32Value FixShield {
        get { return result.FixShield; }
        set { SetFixShield(value); }
      }
      /// <summary>
      /// FixShield is field 5, tag 42. Set replaces outright: with A stored, SetFixShield(B) leaves
      /// only B, while MergeFixShield(B) combines A and B.
      /// </summary>
      public Builder SetFixShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixShield = true;
        result.fixShield_ = value;
        return this;
      }
      public Builder SetFixShield(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixShield = true;
        result.fixShield_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Traced for a builder that never set FixShield: hasFixShield is false, so the else branch
      /// stores value itself and the flag is raised.
      /// </summary>
      public Builder MergeFixShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixShield &&
            result.fixShield_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixShield_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixShield_).MergeFrom(value).BuildPartial();
        } else {
          result.fixShield_ = value;
        }
        result.hasFixShield = true;
        return this;
      }
      /// <summary>
      /// After this call a merge from a message that has FixShield sets it again; one lacking it
      /// leaves it cleared.
      /// </summary>
      public Builder ClearFixShield() {
        PrepareBuilder();
        result.hasFixShield = false;
        result.fixShield_ = null;
        return this;
      }
      
      public bool HasSmokeAlarm {
        get { return result.hasSmokeAlarm; }
      }
      public global::google.protobuf.UInt32Value SmokeAlarm {
        get { return result.SmokeAlarm; }
        set { SetSmokeAlarm(value); }
      }
      /// <summary>
      /// SmokeAlarm is field 6, tag 50. Calling SetSmokeAlarm twice keeps only the second value,
      /// since no merge takes place.
      /// </summary>
      public Builder SetSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeAlarm = true;
        result.smokeAlarm_ = value;
        return this;
      }
      public Builder SetSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeAlarm = true;
        result.smokeAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If SmokeAlarm was set to UInt32Value.DefaultInstance itself, the condition fails and value
      /// simply replaces it, with no nested builder made.
      /// </summary>
      public Builder MergeSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeAlarm &&
            result.smokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeAlarm_ = value;
        }
        result.hasSmokeAlarm = true;
        return this;
      }
      public Builder ClearSmokeAlarm() {
        PrepareBuilder();
        result.hasSmokeAlarm = false;
        result.smokeAlarm_ = null;
        return this;
      }
      
      public bool HasFixStatus {
        get { return result.hasFixStatus; }
      }
      public global::google.protobuf.UInt32Value FixStatus {
        get { return result.FixStatus; }
        set { SetFixStatus(value); }
      }
      /// <summary>
      /// FixStatus, field 7, tag 58. Both Set overloads raise hasFixStatus, so a Set with an empty
      /// wrapper still makes HasFixStatus true.
      /// </summary>
      public Builder SetFixStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixStatus = true;
        result.fixStatus_ = value;
        return this;
      }
      public Builder SetFixStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixStatus = true;
        result.fixStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The merged wrapper is a new object built by BuildPartial, so a message already returned by
      /// BuildPartial still holds the old fixStatus_ reference.
      /// </summary>
      public Builder MergeFixStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixStatus &&
            result.fixStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.fixStatus_ = value;
        }
        result.hasFixStatus = true;
        return this;
      }
      public Builder ClearFixStatus() {
        PrepareBuilder();
        result.hasFixStatus = false;
        result.fixStatus_ = null;
        return this;
      }
      
      public bool HasMaterial {
        get { return result.hasMaterial; }
      }
      public global::google.protobuf.UInt32Value Material {
        get { return result.Material; }
        set { SetMaterial(value); }
      }
      /// <summary>
      /// Material is field 8, tag 66. Assigning builder.Material = v is the same as SetMaterial(v),
      /// null check included.
      /// </summary>
      public Builder SetMaterial(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMaterial = true;
        result.material_ = value;
        return this;
      }
      public Builder SetMaterial(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMaterial = true;
        result.material_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// MergeFrom(TProtoMTWStatus) takes this path whenever other.HasMaterial is true, so material
      /// values from several merged messages are combined, not overwritten.
      /// </summary>
      public Builder MergeMaterial(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMaterial &&
            result.material_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.material_ = global::google.protobuf.UInt32Value.CreateBuilder(result.material_).MergeFrom(value).BuildPartial();
        } else {
          result.material_ = value;
        }
        result.hasMaterial = true;
        return this;
      }
      /// <summary>
      /// Clears only Material; the flags and values of all other fields stay as they were.
      /// </summary>
      public Builder ClearMaterial() {
        PrepareBuilder();
        result.hasMaterial = false;
        result.material_ = null;
        return this;
      }
      
      public bool HasFixTempRange {
        get { return result.hasFixTempRange; }
      }
      public global::google.protobuf.UInt32Value FixTempRange {
        get { return result.FixTempRange; }
        set { SetFixTempRange(value); }
      }
      /// <summary>
      /// FixTempRange is field 9, tag 74. The builderForValue overload below yields the same stored
      /// state as this one given that builder's built result.
      /// </summary>
      public Builder SetFixTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixTempRange = true;
        result.fixTempRange_ = value;
        return this;
      }
      public Builder SetFixTempRange(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixTempRange = true;
        result.fixTempRange_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A null value throws before PrepareBuilder, so an unset FixTempRange stays unset and
      /// unflagged.
      /// </summary>
      public Builder MergeFixTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixTempRange &&
            result.fixTempRange_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixTempRange_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixTempRange_).MergeFrom(value).BuildPartial();
        } else {
          result.fixTempRange_ = value;
        }
        result.hasFixTempRange = true;
        return this;
      }
      public Builder ClearFixTempRange() {
        PrepareBuilder();
        result.hasFixTempRange = false;
        result.fixTempRange_ = null;
        return this;
      }
      
      public bool HasRequest {
        get { return result.hasRequest; }
      }
      public global::google.protobuf.UInt32Value Request {
        get { return result.Request; }
        set { SetRequest(value); }
      }
      /// <summary>
      /// Request is field 10, tag 82, the last wrapper whose tag fits in one byte.
      /// </summary>
      public Builder SetRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRequest = true;
        result.request_ = value;
        return this;
      }
      public Builder SetRequest(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRequest = true;
        result.request_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Two merges in a row fold both values into the stored wrapper, one on top of the other.
      /// </summary>
      public Builder MergeRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRequest &&
            result.request_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.request_ = global::google.protobuf.UInt32Value.CreateBuilder(result.request_).MergeFrom(value).BuildPartial();
        } else {
          result.request_ = value;
        }
        result.hasRequest = true;
        return this;
      }
      public Builder ClearRequest() {
        PrepareBuilder();
        result.hasRequest = false;
        result.request_ = null;
        return this;
      }
      
      /// <summary>
      /// Returns the live uint list after making result private; the message-side PressChangeList
      /// is read-only.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> PressChangeList {
        get { return PrepareBuilder().pressChange_; }
      }
      public int PressChangeCount {
        get { return result.PressChangeCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetPressChange(int index) {
        return result.GetPressChange(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetPressChange(int index, uint value) {
        PrepareBuilder();
        result.pressChange_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddPressChange(uint value) {
        PrepareBuilder();
        result.pressChange_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangePressChange(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.pressChange_.Add(values);
        return this;
      }
      /// <summary>
      /// After clearing, PressChangeCount is 0, and a later MergeFrom appends other's elements onto
      /// the empty list.
      /// </summary>
      public Builder ClearPressChange() {
        PrepareBuilder();
        result.pressChange_.Clear();
        return this;
      }
      
      /// <summary>
      /// WorkFinish is field 12, tag 96, a repeated uint using the same list members as
      /// PressChange.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> WorkFinishList {
        get { return PrepareBuilder().workFinish_; }
      }
      public int WorkFinishCount {
        get { return result.WorkFinishCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetWorkFinish(int index) {
        return result.GetWorkFinish(index);
      }
      /// <summary>
      /// Replaces one element; to grow the list use AddWorkFinish or AddRangeWorkFinish.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetWorkFinish(int index, uint value) {
        PrepareBuilder();
        result.workFinish_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddWorkFinish(uint value) {
        PrepareBuilder();
        result.workFinish_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeWorkFinish(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.workFinish_.Add(values);
        return this;
      }
      public Builder ClearWorkFinish() {
        PrepareBuilder();
        result.workFinish_.Clear();
        return this;
      }
      
      /// <summary>
      /// Heart is field 13, tag 104. Its getter copies a shared result even for a read, so use
      /// HeartCount and GetHeart when only reading.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> HeartList {
        get { return PrepareBuilder().heart_; }
      }
      public int HeartCount {
        get { return result.HeartCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetHeart(int index) {
        return result.GetHeart(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetHeart(int index, uint value) {
        PrepareBuilder();
        result.heart_[index] = value;
        return this;
      }
      /// <summary>
      /// Duplicates are kept: two calls to AddHeart(1) give [1, 1].
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder AddHeart(uint value) {
        PrepareBuilder();
        result.heart_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeHeart(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.heart_.Add(values);
        return this;
      }
      public Builder ClearHeart() {
        PrepareBuilder();
        result.heart_.Clear();
        return this;
      }
      
      /// <summary>
      /// RunStatus is field 14, tag 112, the last repeated uint whose tag fits in one byte.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> RunStatusList {
        get { return PrepareBuilder().runStatus_; }
      }
      public int RunStatusCount {
        get { return result.RunStatusCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetRunStatus(int index) {
        return result.GetRunStatus(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRunStatus(int index, uint value) {
        PrepareBuilder();
        result.runStatus_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRunStatus(uint value) {
        PrepareBuilder();
        result.runStatus_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeRunStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.runStatus_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties RunStatus only; the other repeated lists keep their elements.
      /// </summary>
      public Builder ClearRunStatus() {
        PrepareBuilder();
        result.runStatus_.Clear();
        return this;
      }
      
      public bool HasCaliTrigger {
        get { return result.hasCaliTrigger; }
      }
      public global::google.protobuf.UInt32Value CaliTrigger {
        get { return result.CaliTrigger; }
        set { SetCaliTrigger(value); }
      }
      /// <summary>
      /// CaliTrigger is field 15, tag 122. As with every wrapper, the flag is set even when the
      /// given wrapper is empty.
      /// </summary>
      public Builder SetCaliTrigger(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCaliTrigger = true;
        result.caliTrigger_ = value;
        return this;
      }
      public Builder SetCaliTrigger(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCaliTrigger = true;
        result.caliTrigger_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// With CaliTrigger unset the value is stored directly; with a non-default CaliTrigger stored
      /// the two are merged into a new wrapper.
      /// </summary>
      public Builder MergeCaliTrigger(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCaliTrigger &&
            result.caliTrigger_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.caliTrigger_ = global::google.protobuf.UInt32Value.CreateBuilder(result.caliTrigger_).MergeFrom(value).BuildPartial();
        } else {
          result.caliTrigger_ = value;
        }
        result.hasCaliTrigger = true;
        return this;
      }
      public Builder ClearCaliTrigger() {
        PrepareBuilder();
        result.hasCaliTrigger = false;
        result.caliTrigger_ = null;
        return this;
      }
      
      public bool HasCaliFinish {
        get { return result.hasCaliFinish; }
      }
      public global::google.protobuf.UInt32Value CaliFinish {
        get { return result.CaliFinish; }
        set { SetCaliFinish(value); }
      }
      /// <summary>
      /// CaliFinish is field 16, tag 130, the first field whose tag needs two bytes (0x82 0x01).
      /// </summary>
      public Builder SetCaliFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCaliFinish = true;
        result.caliFinish_ = value;
        return this;
      }
      public Builder SetCaliFinish(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCaliFinish = true;
        result.caliFinish_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCaliFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCaliFinish &&
            result.caliFinish_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.caliFinish_ = global::google.protobuf.UInt32Value.CreateBuilder(result.caliFinish_).MergeFrom(value).BuildPartial();
        } else {
          result.caliFinish_ = value;
        }
        result.hasCaliFinish = true;
        return this;
      }
      public Builder ClearCaliFinish() {
        PrepareBuilder();
        result.hasCaliFinish = false;
        result.caliFinish_ = null;
        return this;
      }
      
      public bool HasPressErrStop {
        get { return result.hasPressErrStop; }
      }
      public global::google.protobuf.UInt32Value PressErrStop {
        get { return result.PressErrStop; }
        set { SetPressErrStop(value); }
      }
      /// <summary>
      /// PressErrStop is field 17, tag 138. A null argument throws before any state changes.
      /// </summary>
      public Builder SetPressErrStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressErrStop = true;
        result.pressErrStop_ = value;
        return this;
      }
      public Builder SetPressErrStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressErrStop = true;
        result.pressErrStop_ = builderForValue.Build();
        return this;
      }
      public Builder MergePressErrStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressErrStop &&
            result.pressErrStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pressErrStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pressErrStop_).MergeFrom(value).BuildPartial();
        } else {
          result.pressErrStop_ = value;
        }
        result.hasPressErrStop = true;
        return this;
      }
      public Builder ClearPressErrStop() {
        PrepareBuilder();
        result.hasPressErrStop = false;
        result.pressErrStop_ = null;
        return this;
      }
      
      /// <summary>
      /// Move2, field 18, tag 144: a repeated uint list, unlike the singular Move1 wrapper further
      /// down.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> Move2List {
        get { return PrepareBuilder().move2_; }
      }
      public int Move2Count {
        get { return result.Move2Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetMove2(int index) {
        return result.GetMove2(index);
      }
      /// <summary>
      /// Replaces at an existing index: [1, 2, 3] with SetMove2(0, 7) becomes [7, 2, 3].
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetMove2(int index, uint value) {
        PrepareBuilder();
        result.move2_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddMove2(uint value) {
        PrepareBuilder();
        result.move2_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeMove2(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.move2_.Add(values);
        return this;
      }
      public Builder ClearMove2() {
        PrepareBuilder();
        result.move2_.Clear();
        return this;
      }
      
      /// <summary>
      /// FanStatus is field 19, tag 152, the last repeated uint before EnvTemp and NeedleBedEvent.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> FanStatusList {
        get { return PrepareBuilder().fanStatus_; }
      }
      public int FanStatusCount {
        get { return result.FanStatusCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetFanStatus(int index) {
        return result.GetFanStatus(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFanStatus(int index, uint value) {
        PrepareBuilder();
        result.fanStatus_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddFanStatus(uint value) {
        PrepareBuilder();
        result.fanStatus_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends after existing elements. An empty enumerable leaves the list unchanged but still
      /// copies a shared result.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder AddRangeFanStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.fanStatus_.Add(values);
        return this;
      }
      public Builder ClearFanStatus() {
        PrepareBuilder();
        result.fanStatus_.Clear();
        return this;
      }
      
      public bool HasForecast {
        get { return result.hasForecast; }
      }
      public global::google.protobuf.UInt32Value Forecast {
        get { return result.Forecast; }
        set { SetForecast(value); }
      }
      /// <summary>
      /// Forecast is field 20, tag 162. Set stores the given wrapper; Merge would combine it with
      /// one already stored.
      /// </summary>
      public Builder SetForecast(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasForecast = true;
        result.forecast_ = value;
        return this;
      }
      public Builder SetForecast(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasForecast = true;
        result.forecast_ = builderForValue.Build();
        return this;
      }
      public Builder MergeForecast(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasForecast &&
            result.forecast_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.forecast_ = global::google.protobuf.UInt32Value.CreateBuilder(result.forecast_).MergeFrom(value).BuildPartial();
        } else {
          result.forecast_ = value;
        }
        result.hasForecast = true;
        return this;
      }
      public Builder ClearForecast() {
        PrepareBuilder();
        result.hasForecast = false;
        result.forecast_ = null;
        return this;
      }
      
      public bool HasSpotCheckStart {
        get { return result.hasSpotCheckStart; }
      }
      public global::google.protobuf.UInt32Value SpotCheckStart {
        get { return result.SpotCheckStart; }
        set { SetSpotCheckStart(value); }
      }
      /// <summary>
      /// SpotCheckStart is field 21, tag 170. Its flag, value, and members are independent of
      /// SpotCheckResult and SpotCheckDoing.
      /// </summary>
      public Builder SetSpotCheckStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckStart = true;
        result.spotCheckStart_ = value;
        return this;
      }
      public Builder SetSpotCheckStart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckStart = true;
        result.spotCheckStart_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSpotCheckStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckStart &&
            result.spotCheckStart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.spotCheckStart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckStart_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckStart_ = value;
        }
        result.hasSpotCheckStart = true;
        return this;
      }
      public Builder ClearSpotCheckStart() {
        PrepareBuilder();
        result.hasSpotCheckStart = false;
        result.spotCheckStart_ = null;
        return this;
      }
      
      public bool HasSpotCheckResult {
        get { return result.hasSpotCheckResult; }
      }
      public global::google.protobuf.UInt32Value SpotCheckResult {
        get { return result.SpotCheckResult; }
        set { SetSpotCheckResult(value); }
      }
      /// <summary>
      /// SpotCheckResult is field 22, tag 178. After ClearSpotCheckResult then
      /// SetSpotCheckResult(v), the field holds v alone.
      /// </summary>
      public Builder SetSpotCheckResult(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckResult = true;
        result.spotCheckResult_ = value;
        return this;
      }
      public Builder SetSpotCheckResult(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckResult = true;
        result.spotCheckResult_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSpotCheckResult(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckResult &&
            result.spotCheckResult_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.spotCheckResult_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckResult_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckResult_ = value;
        }
        result.hasSpotCheckResult = true;
        return this;
      }
      public Builder ClearSpotCheckResult() {
        PrepareBuilder();
        result.hasSpotCheckResult = false;
        result.spotCheckResult_ = null;
        return this;
      }
      
      public bool HasSpotCheckDoing {
        get { return result.hasSpotCheckDoing; }
      }
      public global::google.protobuf.UInt32Value SpotCheckDoing {
        get { return result.SpotCheckDoing; }
        set { SetSpotCheckDoing(value); }
      }
      /// <summary>
      /// SpotCheckDoing is field 23, tag 186. The builderForValue overload builds at call time, so
      /// the stored wrapper is fixed then.
      /// </summary>
      public Builder SetSpotCheckDoing(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpotCheckDoing = true;
        result.spotCheckDoing_ = value;
        return this;
      }
      public Builder SetSpotCheckDoing(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpotCheckDoing = true;
        result.spotCheckDoing_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSpotCheckDoing(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpotCheckDoing &&
            result.spotCheckDoing_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.spotCheckDoing_ = global::google.protobuf.UInt32Value.CreateBuilder(result.spotCheckDoing_).MergeFrom(value).BuildPartial();
        } else {
          result.spotCheckDoing_ = value;
        }
        result.hasSpotCheckDoing = true;
        return this;
      }
      public Builder ClearSpotCheckDoing() {
        PrepareBuilder();
        result.hasSpotCheckDoing = false;
        result.spotCheckDoing_ = null;
        return this;
      }
      
      public bool HasTempHeartStop {
        get { return result.hasTempHeartStop; }
      }
      public global::google.protobuf.UInt32Value TempHeartStop {
        get { return result.TempHeartStop; }
        set { SetTempHeartStop(value); }
      }
      /// <summary>
      /// TempHeartStop is field 24, tag 194.
      /// </summary>
      public Builder SetTempHeartStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempHeartStop = true;
        result.tempHeartStop_ = value;
        return this;
      }
      public Builder SetTempHeartStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempHeartStop = true;
        result.tempHeartStop_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTempHeartStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempHeartStop &&
            result.tempHeartStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.tempHeartStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.tempHeartStop_).MergeFrom(value).BuildPartial();
        } else {
          result.tempHeartStop_ = value;
        }
        result.hasTempHeartStop = true;
        return this;
      }
      public Builder ClearTempHeartStop() {
        PrepareBuilder();
        result.hasTempHeartStop = false;
        result.tempHeartStop_ = null;
        return this;
      }
      
      public bool HasFixPolarity {
        get { return result.hasFixPolarity; }
      }
      public global::google.protobuf.UInt32Value FixPolarity {
        get { return result.FixPolarity; }
        set { SetFixPolarity(value); }
      }
      /// <summary>
      /// FixPolarity is field 25, tag 202. Setting it through this builder never touches any
      /// message earlier returned by BuildPartial, since PrepareBuilder copied first.
      /// </summary>
      public Builder SetFixPolarity(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixPolarity = true;
        result.fixPolarity_ = value;
        return this;
      }
      public Builder SetFixPolarity(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixPolarity = true;
        result.fixPolarity_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFixPolarity(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixPolarity &&
            result.fixPolarity_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixPolarity_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixPolarity_).MergeFrom(value).BuildPartial();
        } else {
          result.fixPolarity_ = value;
        }
        result.hasFixPolarity = true;
        return this;
      }
      public Builder ClearFixPolarity() {
        PrepareBuilder();
        result.hasFixPolarity = false;
        result.fixPolarity_ = null;
        return this;
      }
      
      public bool HasFixAbnormalAlarm {
        get { return result.hasFixAbnormalAlarm; }
      }
      public global::google.protobuf.UInt32Value FixAbnormalAlarm {
        get { return result.FixAbnormalAlarm; }
        set { SetFixAbnormalAlarm(value); }
      }
      /// <summary>
      /// FixAbnormalAlarm is field 26, tag 210, unrelated in code to FixAbnorStop (field 50, tag
      /// 402) despite the shared prefix in their names.
      /// </summary>
      public Builder SetFixAbnormalAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixAbnormalAlarm = true;
        result.fixAbnormalAlarm_ = value;
        return this;
      }
      public Builder SetFixAbnormalAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixAbnormalAlarm = true;
        result.fixAbnormalAlarm_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFixAbnormalAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixAbnormalAlarm &&
            result.fixAbnormalAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixAbnormalAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixAbnormalAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.fixAbnormalAlarm_ = value;
        }
        result.hasFixAbnormalAlarm = true;
        return this;
      }
      public Builder ClearFixAbnormalAlarm() {
        PrepareBuilder();
        result.hasFixAbnormalAlarm = false;
        result.fixAbnormalAlarm_ = null;
        return this;
      }
      
      public bool HasParticleSmokeAlarm {
        get { return result.hasParticleSmokeAlarm; }
      }
      public global::google.protobuf.UInt32Value ParticleSmokeAlarm {
        get { return result.ParticleSmokeAlarm; }
        set { SetParticleSmokeAlarm(value); }
      }
      /// <summary>
      /// ParticleSmokeAlarm is field 27, tag 218.
      /// </summary>
      public Builder SetParticleSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasParticleSmokeAlarm = true;
        result.particleSmokeAlarm_ = value;
        return this;
      }
      public Builder SetParticleSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasParticleSmokeAlarm = true;
        result.particleSmokeAlarm_ = builderForValue.Build();
        return this;
      }
      public Builder MergeParticleSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasParticleSmokeAlarm &&
            result.particleSmokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.particleSmokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.particleSmokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.particleSmokeAlarm_ = value;
        }
        result.hasParticleSmokeAlarm = true;
        return this;
      }
      public Builder ClearParticleSmokeAlarm() {
        PrepareBuilder();
        result.hasParticleSmokeAlarm = false;
        result.particleSmokeAlarm_ = null;
        return this;
      }
      
      public bool HasCOSmokeAlarm {
        get { return result.hasCOSmokeAlarm; }
      }
      public global::google.protobuf.UInt32Value COSmokeAlarm {
        get { return result.COSmokeAlarm; }
        set { SetCOSmokeAlarm(value); }
      }
      /// <summary>
      /// COSmokeAlarm is field 28, tag 226. Its backing field is cOSmokeAlarm_.
      /// </summary>
      public Builder SetCOSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCOSmokeAlarm = true;
        result.cOSmokeAlarm_ = value;
        return this;
      }
      public Builder SetCOSmokeAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCOSmokeAlarm = true;
        result.cOSmokeAlarm_ = builderForValue.Build();
        return this;
      }
      public Builder MergeCOSmokeAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCOSmokeAlarm &&
            result.cOSmokeAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cOSmokeAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cOSmokeAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.cOSmokeAlarm_ = value;
        }
        result.hasCOSmokeAlarm = true;
        return this;
      }
      public Builder ClearCOSmokeAlarm() {
        PrepareBuilder();
        result.hasCOSmokeAlarm = false;
        result.cOSmokeAlarm_ = null;
        return this;
      }
      
      public bool HasAllowFeed {
        get { return result.hasAllowFeed; }
      }
      public global::google.protobuf.UInt32Value AllowFeed {
        get { return result.AllowFeed; }
        set { SetAllowFeed(value); }
      }
      /// <summary>
      /// AllowFeed is field 29, tag 234.
      /// </summary>
      public Builder SetAllowFeed(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAllowFeed = true;
        result.allowFeed_ = value;
        return this;
      }
      public Builder SetAllowFeed(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAllowFeed = true;
        result.allowFeed_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAllowFeed(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAllowFeed &&
            result.allowFeed_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.allowFeed_ = global::google.protobuf.UInt32Value.CreateBuilder(result.allowFeed_).MergeFrom(value).BuildPartial();
        } else {
          result.allowFeed_ = value;
        }
        result.hasAllowFeed = true;
        return this;
      }
      public Builder ClearAllowFeed() {
        PrepareBuilder();
        result.hasAllowFeed = false;
        result.allowFeed_ = null;
        return this;
      }
      
      public bool HasVolCurCheck {
        get { return result.hasVolCurCheck; }
      }
      public global::google.protobuf.UInt32Value VolCurCheck {
        get { return result.VolCurCheck; }
        set { SetVolCurCheck(value); }
      }
      /// <summary>
      /// VolCurCheck is field 30, tag 242.
      /// </summary>
      public Builder SetVolCurCheck(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolCurCheck = true;
        result.volCurCheck_ = value;
        return this;
      }
      public Builder SetVolCurCheck(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolCurCheck = true;
        result.volCurCheck_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolCurCheck(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolCurCheck &&
            result.volCurCheck_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.volCurCheck_ = global::google.protobuf.UInt32Value.CreateBuilder(result.volCurCheck_).MergeFrom(value).BuildPartial();
        } else {
          result.volCurCheck_ = value;
        }
        result.hasVolCurCheck = true;
        return this;
      }
      public Builder ClearVolCurCheck() {
        PrepareBuilder();
        result.hasVolCurCheck = false;
        result.volCurCheck_ = null;
        return this;
      }
      
      public bool HasFire1230 {
        get { return result.hasFire1230; }
      }
      public global::google.protobuf.UInt32Value Fire1230 {
        get { return result.Fire1230; }
        set { SetFire1230(value); }
      }
      /// <summary>
      /// Fire1230 is field 31, tag 250. The digits are part of the member name.
      /// </summary>
      public Builder SetFire1230(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFire1230 = true;
        result.fire1230_ = value;
        return this;
      }
      public Builder SetFire1230(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFire1230 = true;
        result.fire1230_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFire1230(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFire1230 &&
            result.fire1230_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fire1230_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fire1230_).MergeFrom(value).BuildPartial();
        } else {
          result.fire1230_ = value;
        }
        result.hasFire1230 = true;
        return this;
      }
      public Builder ClearFire1230() {
        PrepareBuilder();
        result.hasFire1230 = false;
        result.fire1230_ = null;
        return this;
      }
      
      public bool HasFireSprayStart {
        get { return result.hasFireSprayStart; }
      }
      public global::google.protobuf.UInt32Value FireSprayStart {
        get { return result.FireSprayStart; }
        set { SetFireSprayStart(value); }
      }
      /// <summary>
      /// FireSprayStart is field 32, tag 258. It is spelled "Spray", unlike FireSpary and
      /// FireSparyFault at fields 41 and 42.
      /// </summary>
      public Builder SetFireSprayStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireSprayStart = true;
        result.fireSprayStart_ = value;
        return this;
      }
      public Builder SetFireSprayStart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireSprayStart = true;
        result.fireSprayStart_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFireSprayStart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireSprayStart &&
            result.fireSprayStart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fireSprayStart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireSprayStart_).MergeFrom(value).BuildPartial();
        } else {
          result.fireSprayStart_ = value;
        }
        result.hasFireSprayStart = true;
        return this;
      }
      public Builder ClearFireSprayStart() {
        PrepareBuilder();
        result.hasFireSprayStart = false;
        result.fireSprayStart_ = null;
        return this;
      }
      
      /// <summary>
      /// EnvTemp's live list, field 33. Values are stored as given; no range is checked, so NaN or
      /// negative floats go in unchanged.
      /// </summary>
      public pbc::IPopsicleList<float> EnvTempList {
        get { return PrepareBuilder().envTemp_; }
      }
      public int EnvTempCount {
        get { return result.EnvTempCount; }
      }
      public float GetEnvTemp(int index) {
        return result.GetEnvTemp(index);
      }
      /// <summary>
      /// Replaces at an existing index: [20.5, 21.0] with SetEnvTemp(0, 19.5) becomes [19.5, 21.0].
      /// </summary>
      public Builder SetEnvTemp(int index, float value) {
        PrepareBuilder();
        result.envTemp_[index] = value;
        return this;
      }
      public Builder AddEnvTemp(float value) {
        PrepareBuilder();
        result.envTemp_.Add(value);
        return this;
      }
      public Builder AddRangeEnvTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.envTemp_.Add(values);
        return this;
      }
      public Builder ClearEnvTemp() {
        PrepareBuilder();
        result.envTemp_.Clear();
        return this;
      }
      
      public bool HasSysAirPressStatus {
        get { return result.hasSysAirPressStatus; }
      }
      public global::google.protobuf.UInt32Value SysAirPressStatus {
        get { return result.SysAirPressStatus; }
        set { SetSysAirPressStatus(value); }
      }
      /// <summary>
      /// SysAirPressStatus is field 34, tag 274.
      /// </summary>
      public Builder SetSysAirPressStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSysAirPressStatus = true;
        result.sysAirPressStatus_ = value;
        return this;
      }
      public Builder SetSysAirPressStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSysAirPressStatus = true;
        result.sysAirPressStatus_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSysAirPressStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSysAirPressStatus &&
            result.sysAirPressStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.sysAirPressStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.sysAirPressStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.sysAirPressStatus_ = value;
        }
        result.hasSysAirPressStatus = true;
        return this;
      }
      public Builder ClearSysAirPressStatus() {
        PrepareBuilder();
        result.hasSysAirPressStatus = false;
        result.sysAirPressStatus_ = null;
        return this;
      }
      
      public bool HasSmokeExhaustFanStatus {
        get { return result.hasSmokeExhaustFanStatus; }
      }
      public global::google.protobuf.UInt32Value SmokeExhaustFanStatus {
        get { return result.SmokeExhaustFanStatus; }
        set { SetSmokeExhaustFanStatus(value); }
      }
      /// <summary>
      /// SmokeExhaustFanStatus is field 35, tag 282.
      /// </summary>
      public Builder SetSmokeExhaustFanStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeExhaustFanStatus = true;
        result.smokeExhaustFanStatus_ = value;
        return this;
      }
      public Builder SetSmokeExhaustFanStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeExhaustFanStatus = true;
        result.smokeExhaustFanStatus_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSmokeExhaustFanStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeExhaustFanStatus &&
            result.smokeExhaustFanStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeExhaustFanStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeExhaustFanStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeExhaustFanStatus_ = value;
        }
        result.hasSmokeExhaustFanStatus = true;
        return this;
      }
      public Builder ClearSmokeExhaustFanStatus() {
        PrepareBuilder();
        result.hasSmokeExhaustFanStatus = false;
        result.smokeExhaustFanStatus_ = null;
        return this;
      }
      
      public bool HasLightActivatStatus {
        get { return result.hasLightActivatStatus; }
      }
      public global::google.protobuf.UInt32Value LightActivatStatus {
        get { return result.LightActivatStatus; }
        set { SetLightActivatStatus(value); }
      }
      /// <summary>
      /// LightActivatStatus is field 36, tag 290.
      /// </summary>
      public Builder SetLightActivatStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLightActivatStatus = true;
        result.lightActivatStatus_ = value;
        return this;
      }
      public Builder SetLightActivatStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLightActivatStatus = true;
        result.lightActivatStatus_ = builderForValue.Build();
        return this;
      }
      public Builder MergeLightActivatStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLightActivatStatus &&
            result.lightActivatStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.lightActivatStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.lightActivatStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.lightActivatStatus_ = value;
        }
        result.hasLightActivatStatus = true;
        return this;
      }
      public Builder ClearLightActivatStatus() {
        PrepareBuilder();
        result.hasLightActivatStatus = false;
        result.lightActivatStatus_ = null;
        return this;
      }
      
      public bool HasUrgentPoweroff {
        get { return result.hasUrgentPoweroff; }
      }
      public global::google.protobuf.UInt32Value UrgentPoweroff {
        get { return result.UrgentPoweroff; }
        set { SetUrgentPoweroff(value); }
      }
      /// <summary>
      /// UrgentPoweroff is field 37, tag 298.
      /// </summary>
      public Builder SetUrgentPoweroff(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUrgentPoweroff = true;
        result.urgentPoweroff_ = value;
        return this;
      }
      public Builder SetUrgentPoweroff(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUrgentPoweroff = true;
        result.urgentPoweroff_ = builderForValue.Build();
        return this;
      }
      public Builder MergeUrgentPoweroff(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasUrgentPoweroff &&
            result.urgentPoweroff_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.urgentPoweroff_ = global::google.protobuf.UInt32Value.CreateBuilder(result.urgentPoweroff_).MergeFrom(value).BuildPartial();
        } else {
          result.urgentPoweroff_ = value;
        }
        result.hasUrgentPoweroff = true;
        return this;
      }
      public Builder ClearUrgentPoweroff() {
        PrepareBuilder();
        result.hasUrgentPoweroff = false;
        result.urgentPoweroff_ = null;
        return this;
      }
      
      public bool HasNeedleBedStatus {
        get { return result.hasNeedleBedStatus; }
      }
      public global::google.protobuf.UInt32Value NeedleBedStatus {
        get { return result.NeedleBedStatus; }
        set { SetNeedleBedStatus(value); }
      }
      /// <summary>
      /// NeedleBedStatus is field 38, tag 306, a singular wrapper next to the repeated
      /// NeedleBedEvent list.
      /// </summary>
      public Builder SetNeedleBedStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNeedleBedStatus = true;
        result.needleBedStatus_ = value;
        return this;
      }
      public Builder SetNeedleBedStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNeedleBedStatus = true;
        result.needleBedStatus_ = builderForValue.Build();
        return this;
      }
      public Builder MergeNeedleBedStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNeedleBedStatus &&
            result.needleBedStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.needleBedStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.needleBedStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.needleBedStatus_ = value;
        }
        result.hasNeedleBedStatus = true;
        return this;
      }
      public Builder ClearNeedleBedStatus() {
        PrepareBuilder();
        result.hasNeedleBedStatus = false;
        result.needleBedStatus_ = null;
        return this;
      }
      
      /// <summary>
      /// NeedleBedEvent's live list, field 39, tag 312. Writes through it change this builder's
      /// result directly.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> NeedleBedEventList {
        get { return PrepareBuilder().needleBedEvent_; }
      }
      public int NeedleBedEventCount {
        get { return result.NeedleBedEventCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetNeedleBedEvent(int index) {
        return result.GetNeedleBedEvent(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetNeedleBedEvent(int index, uint value) {
        PrepareBuilder();
        result.needleBedEvent_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddNeedleBedEvent(uint value) {
        PrepareBuilder();
        result.needleBedEvent_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends in order after any existing events; two merges of the same message plus this call
      /// all accumulate.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder AddRangeNeedleBedEvent(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.needleBedEvent_.Add(values);
        return this;
      }
      public Builder ClearNeedleBedEvent() {
        PrepareBuilder();
        result.needleBedEvent_.Clear();
        return this;
      }
      
      public bool HasTrayStatus {
        get { return result.hasTrayStatus; }
      }
      public global::google.protobuf.UInt32Value TrayStatus {
        get { return result.TrayStatus; }
        set { SetTrayStatus(value); }
      }
      /// <summary>
      /// TrayStatus is field 40, tag 322.
      /// </summary>
      public Builder SetTrayStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTrayStatus = true;
        result.trayStatus_ = value;
        return this;
      }
      public Builder SetTrayStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTrayStatus = true;
        result.trayStatus_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTrayStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTrayStatus &&
            result.trayStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.trayStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.trayStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.trayStatus_ = value;
        }
        result.hasTrayStatus = true;
        return this;
      }
      public Builder ClearTrayStatus() {
        PrepareBuilder();
        result.hasTrayStatus = false;
        result.trayStatus_ = null;
        return this;
      }
      
      public bool HasFireSpary {
        get { return result.hasFireSpary; }
      }
      public global::google.protobuf.UInt32Value FireSpary {
        get { return result.FireSpary; }
        set { SetFireSpary(value); }
      }
      /// <summary>
      /// FireSpary is field 41, tag 330.
      /// </summary>
      public Builder SetFireSpary(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireSpary = true;
        result.fireSpary_ = value;
        return this;
      }
      public Builder SetFireSpary(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireSpary = true;
        result.fireSpary_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFireSpary(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireSpary &&
            result.fireSpary_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fireSpary_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireSpary_).MergeFrom(value).BuildPartial();
        } else {
          result.fireSpary_ = value;
        }
        result.hasFireSpary = true;
        return this;
      }
      public Builder ClearFireSpary() {
        PrepareBuilder();
        result.hasFireSpary = false;
        result.fireSpary_ = null;
        return this;
      }
      
      public bool HasFireSparyFault {
        get { return result.hasFireSparyFault; }
      }
      public global::google.protobuf.UInt32Value FireSparyFault {
        get { return result.FireSparyFault; }
        set { SetFireSparyFault(value); }
      }
      /// <summary>
      /// FireSparyFault is field 42, tag 338.
      /// </summary>
      public Builder SetFireSparyFault(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireSparyFault = true;
        result.fireSparyFault_ = value;
        return this;
      }
      public Builder SetFireSparyFault(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireSparyFault = true;
        result.fireSparyFault_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFireSparyFault(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireSparyFault &&
            result.fireSparyFault_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fireSparyFault_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireSparyFault_).MergeFrom(value).BuildPartial();
        } else {
          result.fireSparyFault_ = value;
        }
        result.hasFireSparyFault = true;
        return this;
      }
      public Builder ClearFireSparyFault() {
        PrepareBuilder();
        result.hasFireSparyFault = false;
        result.fireSparyFault_ = null;
        return this;
      }
      
      public bool HasComStatus {
        get { return result.hasComStatus; }
      }
      public global::google.protobuf.UInt32Value ComStatus {
        get { return result.ComStatus; }
        set { SetComStatus(value); }
      }
      /// <summary>
      /// ComStatus is field 43, tag 346.
      /// </summary>
      public Builder SetComStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasComStatus = true;
        result.comStatus_ = value;
        return this;
      }
      public Builder SetComStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasComStatus = true;
        result.comStatus_ = builderForValue.Build();
        return this;
      }
      public Builder MergeComStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasComStatus &&
            result.comStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.comStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.comStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.comStatus_ = value;
        }
        result.hasComStatus = true;
        return this;
      }
      public Builder ClearComStatus() {
        PrepareBuilder();
        result.hasComStatus = false;
        result.comStatus_ = null;
        return this;
      }
      
      public bool HasNeedleBedClose {
        get { return result.hasNeedleBedClose; }
      }
      public global::google.protobuf.UInt32Value NeedleBedClose {
        get { return result.NeedleBedClose; }
        set { SetNeedleBedClose(value); }
      }
      /// <summary>
      /// NeedleBedClose is field 44, tag 354.
      /// </summary>
      public Builder SetNeedleBedClose(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNeedleBedClose = true;
        result.needleBedClose_ = value;
        return this;
      }
      public Builder SetNeedleBedClose(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNeedleBedClose = true;
        result.needleBedClose_ = builderForValue.Build();
        return this;
      }
      public Builder MergeNeedleBedClose(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNeedleBedClose &&
            result.needleBedClose_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.needleBedClose_ = global::google.protobuf.UInt32Value.CreateBuilder(result.needleBedClose_).MergeFrom(value).BuildPartial();
        } else {
          result.needleBedClose_ = value;
        }
        result.hasNeedleBedClose = true;
        return this;
      }
      public Builder ClearNeedleBedClose() {
        PrepareBuilder();
        result.hasNeedleBedClose = false;
        result.needleBedClose_ = null;
        return this;
      }
      
      public bool HasFireLevel {
        get { return result.hasFireLevel; }
      }
      public global::google.protobuf.UInt32Value FireLevel {
        get { return result.FireLevel; }
        set { SetFireLevel(value); }
      }
      /// <summary>
      /// FireLevel is field 45, tag 362, a wrapper, unlike FixLevel at field 1, which is a plain
      /// uint.
      /// </summary>
      public Builder SetFireLevel(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireLevel = true;
        result.fireLevel_ = value;
        return this;
      }
      public Builder SetFireLevel(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireLevel = true;
        result.fireLevel_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFireLevel(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireLevel &&
            result.fireLevel_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fireLevel_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireLevel_).MergeFrom(value).BuildPartial();
        } else {
          result.fireLevel_ = value;
        }
        result.hasFireLevel = true;
        return this;
      }
      public Builder ClearFireLevel() {
        PrepareBuilder();
        result.hasFireLevel = false;
        result.fireLevel_ = null;
        return this;
      }
      
      public bool HasVolSuddenly {
        get { return result.hasVolSuddenly; }
      }
      public global::google.protobuf.UInt32Value VolSuddenly {
        get { return result.VolSuddenly; }
        set { SetVolSuddenly(value); }
      }
      /// <summary>
      /// VolSuddenly is field 46, tag 370.
      /// </summary>
      public Builder SetVolSuddenly(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolSuddenly = true;
        result.volSuddenly_ = value;
        return this;
      }
      public Builder SetVolSuddenly(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolSuddenly = true;
        result.volSuddenly_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVolSuddenly(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolSuddenly &&
            result.volSuddenly_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.volSuddenly_ = global::google.protobuf.UInt32Value.CreateBuilder(result.volSuddenly_).MergeFrom(value).BuildPartial();
        } else {
          result.volSuddenly_ = value;
        }
        result.hasVolSuddenly = true;
        return this;
      }
      public Builder ClearVolSuddenly() {
        PrepareBuilder();
        result.hasVolSuddenly = false;
        result.volSuddenly_ = null;
        return this;
      }
      
      public bool HasSingleCellTempAlarm {
        get { return result.hasSingleCellTempAlarm; }
      }
      public global::google.protobuf.UInt32Value SingleCellTempAlarm {
        get { return result.SingleCellTempAlarm; }
        set { SetSingleCellTempAlarm(value); }
      }
      /// <summary>
      /// SingleCellTempAlarm is field 47, tag 378.
      /// </summary>
      public Builder SetSingleCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSingleCellTempAlarm = true;
        result.singleCellTempAlarm_ = value;
        return this;
      }
      public Builder SetSingleCellTempAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSingleCellTempAlarm = true;
        result.singleCellTempAlarm_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSingleCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSingleCellTempAlarm &&
            result.singleCellTempAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.singleCellTempAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.singleCellTempAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.singleCellTempAlarm_ = value;
        }
        result.hasSingleCellTempAlarm = true;
        return this;
      }
      public Builder ClearSingleCellTempAlarm() {
        PrepareBuilder();
        result.hasSingleCellTempAlarm = false;
        result.singleCellTempAlarm_ = null;
        return this;
      }
      
      public bool HasMultiCellTempAlarm {
        get { return result.hasMultiCellTempAlarm; }
      }
      public global::google.protobuf.UInt32Value MultiCellTempAlarm {
        get { return result.MultiCellTempAlarm; }
        set { SetMultiCellTempAlarm(value); }
      }
      /// <summary>
      /// MultiCellTempAlarm is field 48, tag 386.
      /// </summary>
      public Builder SetMultiCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMultiCellTempAlarm = true;
        result.multiCellTempAlarm_ = value;
        return this;
      }
      public Builder SetMultiCellTempAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMultiCellTempAlarm = true;
        result.multiCellTempAlarm_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMultiCellTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMultiCellTempAlarm &&
            result.multiCellTempAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.multiCellTempAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.multiCellTempAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.multiCellTempAlarm_ = value;
        }
        result.hasMultiCellTempAlarm = true;
        return this;
      }
      public Builder ClearMultiCellTempAlarm() {
        PrepareBuilder();
        result.hasMultiCellTempAlarm = false;
        result.multiCellTempAlarm_ = null;
        return this;
      }
      
      public bool HasSingleCellEarlyTempAlarm {
        get { return result.hasSingleCellEarlyTempAlarm; }
      }
      public global::google.protobuf.UInt32Value SingleCellEarlyTempAlarm {
        get { return result.SingleCellEarlyTempAlarm; }
        set { SetSingleCellEarlyTempAlarm(value); }
      }
      /// <summary>
      /// SingleCellEarlyTempAlarm is field 49, tag 394.
      /// </summary>
      public Builder SetSingleCellEarlyTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSingleCellEarlyTempAlarm = true;
        result.singleCellEarlyTempAlarm_ = value;
        return this;
      }
      public Builder SetSingleCellEarlyTempAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSingleCellEarlyTempAlarm = true;
        result.singleCellEarlyTempAlarm_ = builderForValue.Build();
        return this;
      }
      public Builder MergeSingleCellEarlyTempAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSingleCellEarlyTempAlarm &&
            result.singleCellEarlyTempAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.singleCellEarlyTempAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.singleCellEarlyTempAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.singleCellEarlyTempAlarm_ = value;
        }
        result.hasSingleCellEarlyTempAlarm = true;
        return this;
      }
      public Builder ClearSingleCellEarlyTempAlarm() {
        PrepareBuilder();
        result.hasSingleCellEarlyTempAlarm = false;
        result.singleCellEarlyTempAlarm_ = null;
        return this;
      }
      
      public bool HasFixAbnorStop {
        get { return result.hasFixAbnorStop; }
      }
      public global::google.protobuf.UInt32Value FixAbnorStop {
        get { return result.FixAbnorStop; }
        set { SetFixAbnorStop(value); }
      }
      /// <summary>
      /// FixAbnorStop is field 50, tag 402.
      /// </summary>
      public Builder SetFixAbnorStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixAbnorStop = true;
        result.fixAbnorStop_ = value;
        return this;
      }
      public Builder SetFixAbnorStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixAbnorStop = true;
        result.fixAbnorStop_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFixAbnorStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixAbnorStop &&
            result.fixAbnorStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixAbnorStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixAbnorStop_).MergeFrom(value).BuildPartial();
        } else {
          result.fixAbnorStop_ = value;
        }
        result.hasFixAbnorStop = true;
        return this;
      }
      public Builder ClearFixAbnorStop() {
        PrepareBuilder();
        result.hasFixAbnorStop = false;
        result.fixAbnorStop_ = null;
        return this;
      }
      
      public bool HasMove1 {
        get { return result.hasMove1; }
      }
      public global::google.protobuf.UInt32Value Move1 {
        get { return result.Move1; }
        set { SetMove1(value); }
      }
      /// <summary>
      /// Move1 is field 51, tag 410, a singular wrapper with Set/Merge/Clear members, unlike the
      /// Move2 list at field 18.
      /// </summary>
      public Builder SetMove1(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMove1 = true;
        result.move1_ = value;
        return this;
      }
      public Builder SetMove1(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMove1 = true;
        result.move1_ = builderForValue.Build();
        return this;
      }
      public Builder MergeMove1(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMove1 &&
            result.move1_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.move1_ = global::google.protobuf.UInt32Value.CreateBuilder(result.move1_).MergeFrom(value).BuildPartial();
        } else {
          result.move1_ = value;
        }
        result.hasMove1 = true;
        return this;
      }
      public Builder ClearMove1() {
        PrepareBuilder();
        result.hasMove1 = false;
        result.move1_ = null;
        return this;
      }
      
      public bool HasTurnCap {
        get { return result.hasTurnCap; }
      }
      public global::google.protobuf.UInt32Value TurnCap {
        get { return result.TurnCap; }
        set { SetTurnCap(value); }
      }
      /// <summary>
      /// TurnCap is field 52, tag 418.
      /// </summary>
      public Builder SetTurnCap(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTurnCap = true;
        result.turnCap_ = value;
        return this;
      }
      public Builder SetTurnCap(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTurnCap = true;
        result.turnCap_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTurnCap(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTurnCap &&
            result.turnCap_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.turnCap_ = global::google.protobuf.UInt32Value.CreateBuilder(result.turnCap_).MergeFrom(value).BuildPartial();
        } else {
          result.turnCap_ = value;
        }
        result.hasTurnCap = true;
        return this;
      }
      public Builder ClearTurnCap() {
        PrepareBuilder();
        result.hasTurnCap = false;
        result.turnCap_ = null;
        return this;
      }
      
      public bool HasGlobalVolUp {
        get { return result.hasGlobalVolUp; }
      }
      public global::google.protobuf.UInt32Value GlobalVolUp {
        get { return result.GlobalVolUp; }
        set { SetGlobalVolUp(value); }
      }
      /// <summary>
      /// GlobalVolUp is field 53, tag 426.
      /// </summary>
      public Builder SetGlobalVolUp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalVolUp = true;
        result.globalVolUp_ = value;
        return this;
      }
      public Builder SetGlobalVolUp(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalVolUp = true;
        result.globalVolUp_ = builderForValue.Build();
        return this;
      }
      public Builder MergeGlobalVolUp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalVolUp &&
            result.globalVolUp_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.globalVolUp_ = global::google.protobuf.UInt32Value.CreateBuilder(result.globalVolUp_).MergeFrom(value).BuildPartial();
        } else {
          result.globalVolUp_ = value;
        }
        result.hasGlobalVolUp = true;
        return this;
      }
      public Builder ClearGlobalVolUp() {
        PrepareBuilder();
        result.hasGlobalVolUp = false;
        result.globalVolUp_ = null;
        return this;
      }
      
      public bool HasAccessDoor {
        get { return result.hasAccessDoor; }
      }
      public global::google.protobuf.UInt32Value AccessDoor {
        get { return result.AccessDoor; }
        set { SetAccessDoor(value); }
      }
      /// <summary>
      /// AccessDoor is field 54, tag 434, the first entry of the sorted name table.
      /// </summary>
      public Builder SetAccessDoor(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAccessDoor = true;
        result.accessDoor_ = value;
        return this;
      }
      public Builder SetAccessDoor(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAccessDoor = true;
        result.accessDoor_ = builderForValue.Build();
        return this;
      }
      public Builder MergeAccessDoor(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAccessDoor &&
            result.accessDoor_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.accessDoor_ = global::google.protobuf.UInt32Value.CreateBuilder(result.accessDoor_).MergeFrom(value).BuildPartial();
        } else {
          result.accessDoor_ = value;
        }
        result.hasAccessDoor = true;
        return this;
      }
      public Builder ClearAccessDoor() {
        PrepareBuilder();
        result.hasAccessDoor = false;
        result.accessDoor_ = null;
        return this;
      }
      
      public bool HasTempChangeOK {
        get { return result.hasTempChangeOK; }
      }
      public global::google.protobuf.UInt32Value TempChangeOK {
        get { return result.TempChangeOK; }
        set { SetTempChangeOK(value); }
      }
      /// <summary>
      /// TempChangeOK is field 55, tag 442.
      /// </summary>
      public Builder SetTempChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempChangeOK = true;
        result.tempChangeOK_ = value;
        return this;
      }
      public Builder SetTempChangeOK(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempChangeOK = true;
        result.tempChangeOK_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTempChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempChangeOK &&
            result.tempChangeOK_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.tempChangeOK_ = global::google.protobuf.UInt32Value.CreateBuilder(result.tempChangeOK_).MergeFrom(value).BuildPartial();
        } else {
          result.tempChangeOK_ = value;
        }
        result.hasTempChangeOK = true;
        return this;
      }
      public Builder ClearTempChangeOK() {
        PrepareBuilder();
        result.hasTempChangeOK = false;
        result.tempChangeOK_ = null;
        return this;
      }
      
      public bool HasPressChangeOK {
        get { return result.hasPressChangeOK; }
      }
      public global::google.protobuf.UInt32Value PressChangeOK {
        get { return result.PressChangeOK; }
        set { SetPressChangeOK(value); }
      }
      /// <summary>
      /// PressChangeOK is field 56, tag 450, a singular wrapper. PressChange at field 11 is a
      /// repeated uint list with its own members.
      /// </summary>
      public Builder SetPressChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressChangeOK = true;
        result.pressChangeOK_ = value;
        return this;
      }
      public Builder SetPressChangeOK(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressChangeOK = true;
        result.pressChangeOK_ = builderForValue.Build();
        return this;
      }
      public Builder MergePressChangeOK(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressChangeOK &&
            result.pressChangeOK_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pressChangeOK_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pressChangeOK_).MergeFrom(value).BuildPartial();
        } else {
          result.pressChangeOK_ = value;
        }
        result.hasPressChangeOK = true;
        return this;
      }
      public Builder ClearPressChangeOK() {
        PrepareBuilder();
        result.hasPressChangeOK = false;
        result.pressChangeOK_ = null;
        return this;
      }
      
      public bool HasPushPollInPlace {
        get { return result.hasPushPollInPlace; }
      }
      public global::google.protobuf.UInt32Value PushPollInPlace {
        get { return result.PushPollInPlace; }
        set { SetPushPollInPlace(value); }
      }
      /// <summary>
      /// PushPollInPlace is field 57, tag 458.
      /// </summary>
      public Builder SetPushPollInPlace(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPushPollInPlace = true;
        result.pushPollInPlace_ = value;
        return this;
      }
      public Builder SetPushPollInPlace(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPushPollInPlace = true;
        result.pushPollInPlace_ = builderForValue.Build();
        return this;
      }
      public Builder MergePushPollInPlace(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPushPollInPlace &&
            result.pushPollInPlace_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pushPollInPlace_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pushPollInPlace_).MergeFrom(value).BuildPartial();
        } else {
          result.pushPollInPlace_ = value;
        }
        result.hasPushPollInPlace = true;
        return this;
      }
      public Builder ClearPushPollInPlace() {
        PrepareBuilder();
        result.hasPushPollInPlace = false;
        result.pushPollInPlace_ = null;
        return this;
      }
      
      public bool HasPushPollReset {
        get { return result.hasPushPollReset; }
      }
      public global::google.protobuf.UInt32Value PushPollReset {
        get { return result.PushPollReset; }
        set { SetPushPollReset(value); }
      }
      /// <summary>
      /// PushPollReset is field 58, tag 466, the last wrapper field; fields 59 and 60 are float
      /// lists.
      /// </summary>
      public Builder SetPushPollReset(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPushPollReset = true;
        result.pushPollReset_ = value;
        return this;
      }
      public Builder SetPushPollReset(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPushPollReset = true;
        result.pushPollReset_ = builderForValue.Build();
        return this;
      }
      public Builder MergePushPollReset(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPushPollReset &&
            result.pushPollReset_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pushPollReset_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pushPollReset_).MergeFrom(value).BuildPartial();
        } else {
          result.pushPollReset_ = value;
        }
        result.hasPushPollReset = true;
        return this;
      }
      public Builder ClearPushPollReset() {
        PrepareBuilder();
        result.hasPushPollReset = false;
        result.pushPollReset_ = null;
        return this;
      }
      
      /// <summary>
      /// LamTemp's live list, field 59, tag 477. Each element costs 2 tag bytes plus 4 data bytes.
      /// </summary>
      public pbc::IPopsicleList<float> LamTempList {
        get { return PrepareBuilder().lamTemp_; }
      }
      public int LamTempCount {
        get { return result.LamTempCount; }
      }
      public float GetLamTemp(int index) {
        return result.GetLamTemp(index);
      }
      /// <summary>
      /// Replaces at an existing index; the list keeps its length.
      /// </summary>
      public Builder SetLamTemp(int index, float value) {
        PrepareBuilder();
        result.lamTemp_[index] = value;
        return this;
      }
      public Builder AddLamTemp(float value) {
        PrepareBuilder();
        result.lamTemp_.Add(value);
        return this;
      }
      public Builder AddRangeLamTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.lamTemp_.Add(values);
        return this;
      }
      public Builder ClearLamTemp() {
        PrepareBuilder();
        result.lamTemp_.Clear();
        return this;
      }
      
      /// <summary>
      /// InspectionTemp's live list, field 60, the highest field number, with tag 485.
      /// </summary>
      public pbc::IPopsicleList<float> InspectionTempList {
        get { return PrepareBuilder().inspectionTemp_; }
      }
      public int InspectionTempCount {
        get { return result.InspectionTempCount; }
      }
      public float GetInspectionTemp(int index) {
        return result.GetInspectionTemp(index);
      }
      public Builder SetInspectionTemp(int index, float value) {
        PrepareBuilder();
        result.inspectionTemp_[index] = value;
        return this;
      }
      public Builder AddInspectionTemp(float value) {
        PrepareBuilder();
        result.inspectionTemp_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends after existing elements in enumeration order: [30] plus {31, 32} gives [30, 31,
      /// 32].
      /// </summary>
      public Builder AddRangeInspectionTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.inspectionTemp_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties InspectionTemp, the last field MergeFrom appends before it merges unknown fields.
      /// </summary>
      public Builder ClearInspectionTemp() {
        PrepareBuilder();
        result.inspectionTemp_.Clear();
        return this;
      }
      
    }
  }
  
}

#endregion Designer generated code
