/*
 * Serializes and parses the protocol-buffer status message in the BTSPLUS namespace, whose fields
 * run from number 1 to 60 and mix one optional uint32, many optional nested messages, and repeated
 * float and uint32 lists. CalcSerializedSize predicts the exact byte count and caches it, and
 * WriteTo reads SerializedSize first so that the cache is filled before any bytes go out. The
 * static ParseFrom overloads each start a fresh Builder, merge the input into it and finish with
 * BuildParsed. MakeReadOnly freezes the twelve repeated lists, which keeps the cached size valid
 * for the life of the message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
    #region Instance members and methods
    /// <summary>
    /// Writes every present field in ascending field-number order and then the preserved unknown
    /// fields. An optional field is written only when its has-flag is set, and a repeated field
    /// only when its list is non-empty. Each repeated element is written with its own tag rather
    /// than as one packed block, which is the layout that CalcSerializedSize counts. If a field is
    /// added here, the matching size term must be added to CalcSerializedSize, or the cached size
    /// will disagree with the bytes written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here runs CalcSerializedSize and stores the result in
      // memoizedSerializedSize before anything is written, so the message's size is already
      // computed and cached when writing begins.
      int size = SerializedSize;
      // The name array is indexed by position, not by field number. Field 1 uses index 16 and
      // field 2 uses index 43, so any new field needs both its number and its matching index.
      string[] field_names = _tProtoMTWStatusFieldNames;
      // FixLevel is the only scalar optional field, and it is written as a varint uint32 under
      // field number 1.
      if (hasFixLevel) {
        output.WriteUInt32(1, field_names[16], FixLevel);
      }
      // Float lists are written element by element. With three set-pressure values, the output is
      // three tag bytes plus three 4-byte floats, which is 15 bytes, the same total
      // CalcSerializedSize gives.
      if (setPress_.Count > 0) {
        output.WriteFloatArray(2, field_names[43], setPress_);
      }
      if (realPress_.Count > 0) {
        output.WriteFloatArray(3, field_names[40], realPress_);
      }
      // Nested messages are written length-prefixed under their field number. Each one's own
      // cached size supplies that length.
      if (hasAutoStatus) {
        output.WriteMessage(4, field_names[2], AutoStatus);
      }
      if (hasFixShield) {
        output.WriteMessage(5, field_names[18], FixShield);
      }
      if (hasSmokeAlarm) {
        output.WriteMessage(6, field_names[46], SmokeAlarm);
      }
      if (hasFixStatus) {
        output.WriteMessage(7, field_names[19], FixStatus);
      }
      if (hasMaterial) {
        output.WriteMessage(8, field_names[27], Material);
      }
      if (hasFixTempRange) {
        output.WriteMessage(9, field_names[20], FixTempRange);
      }
      if (hasRequest) {
        output.WriteMessage(10, field_names[41], Request);
      }
      // Repeated uint32 fields are written element by element, each with its own tag followed by a
      // varint value.
      if (pressChange_.Count > 0) {
        output.WriteUInt32Array(11, field_names[35], pressChange_);
      }
      if (workFinish_.Count > 0) {
        output.WriteUInt32Array(12, field_names[59], workFinish_);
      }
      if (heart_.Count > 0) {
        output.WriteUInt32Array(13, field_names[23], heart_);
      }
      if (runStatus_.Count > 0) {
        output.WriteUInt32Array(14, field_names[42], runStatus_);
      }
      if (hasCaliTrigger) {
        output.WriteMessage(15, field_names[5], CaliTrigger);
      }
      if (hasCaliFinish) {
        output.WriteMessage(16, field_names[4], CaliFinish);
      }
      if (hasPressErrStop) {
        output.WriteMessage(17, field_names[37], PressErrStop);
      }
      // From field 16 upward, each tag takes two bytes, because the field number shifted left by
      // three bits goes past 127. For field 18 that is 18 << 3 = 144.
      if (move2_.Count > 0) {
        output.WriteUInt32Array(18, field_names[29], move2_);
      }
      if (fanStatus_.Count > 0) {
        output.WriteUInt32Array(19, field_names[8], fanStatus_);
      }
      if (hasForecast) {
        output.WriteMessage(20, field_names[21], Forecast);
      }
      if (hasSpotCheckStart) {
        output.WriteMessage(21, field_names[50], SpotCheckStart);
      }
      if (hasSpotCheckResult) {
        output.WriteMessage(22, field_names[49], SpotCheckResult);
      }
      if (hasSpotCheckDoing) {
        output.WriteMessage(23, field_names[48], SpotCheckDoing);
      }
      if (hasTempHeartStop) {
        output.WriteMessage(24, field_names[53], TempHeartStop);
      }
      if (hasFixPolarity) {
        output.WriteMessage(25, field_names[17], FixPolarity);
      }
      if (hasFixAbnormalAlarm) {
        output.WriteMessage(26, field_names[15], FixAbnormalAlarm);
      }
      if (hasParticleSmokeAlarm) {
        output.WriteMessage(27, field_names[34], ParticleSmokeAlarm);
      }
      if (hasCOSmokeAlarm) {
        output.WriteMessage(28, field_names[3], COSmokeAlarm);
      }
      if (hasAllowFeed) {
        output.WriteMessage(29, field_names[1], AllowFeed);
      }
      if (hasVolCurCheck) {
        output.WriteMessage(30, field_names[57], VolCurCheck);
      }
      if (hasFire1230) {
        output.WriteMessage(31, field_names[9], Fire1230);
      }
      if (hasFireSprayStart) {
        output.WriteMessage(32, field_names[13], FireSprayStart);
      }
      // envTemp uses field 33, whose tag (33 << 3) | 5 = 269 needs two varint bytes. That is why
      // its size term counts two bytes per element.
      if (envTemp_.Count > 0) {
        output.WriteFloatArray(33, field_names[7], envTemp_);
      }
      if (hasSysAirPressStatus) {
        output.WriteMessage(34, field_names[51], SysAirPressStatus);
      }
      if (hasSmokeExhaustFanStatus) {
        output.WriteMessage(35, field_names[47], SmokeExhaustFanStatus);
      }
      if (hasLightActivatStatus) {
        output.WriteMessage(36, field_names[26], LightActivatStatus);
      }
      if (hasUrgentPoweroff) {
        output.WriteMessage(37, field_names[56], UrgentPoweroff);
      }
      if (hasNeedleBedStatus) {
        output.WriteMessage(38, field_names[33], NeedleBedStatus);
      }
      if (needleBedEvent_.Count > 0) {
        output.WriteUInt32Array(39, field_names[32], needleBedEvent_);
      }
      if (hasTrayStatus) {
        output.WriteMessage(40, field_names[54], TrayStatus);
      }
      if (hasFireSpary) {
        output.WriteMessage(41, field_names[11], FireSpary);
      }
      if (hasFireSparyFault) {
        output.WriteMessage(42, field_names[12], FireSparyFault);
      }
      if (hasComStatus) {
        output.WriteMessage(43, field_names[6], ComStatus);
      }
      if (hasNeedleBedClose) {
        output.WriteMessage(44, field_names[31], NeedleBedClose);
      }
      if (hasFireLevel) {
        output.WriteMessage(45, field_names[10], FireLevel);
      }
      if (hasVolSuddenly) {
        output.WriteMessage(46, field_names[58], VolSuddenly);
      }
      if (hasSingleCellTempAlarm) {
        output.WriteMessage(47, field_names[45], SingleCellTempAlarm);
      }
      if (hasMultiCellTempAlarm) {
        output.WriteMessage(48, field_names[30], MultiCellTempAlarm);
      }
      if (hasSingleCellEarlyTempAlarm) {
        output.WriteMessage(49, field_names[44], SingleCellEarlyTempAlarm);
      }
      if (hasFixAbnorStop) {
        output.WriteMessage(50, field_names[14], FixAbnorStop);
      }
      if (hasMove1) {
        output.WriteMessage(51, field_names[28], Move1);
      }
      if (hasTurnCap) {
        output.WriteMessage(52, field_names[55], TurnCap);
      }
      if (hasGlobalVolUp) {
        output.WriteMessage(53, field_names[22], GlobalVolUp);
      }
      if (hasAccessDoor) {
        output.WriteMessage(54, field_names[0], AccessDoor);
      }
      if (hasTempChangeOK) {
        output.WriteMessage(55, field_names[52], TempChangeOK);
      }
      if (hasPressChangeOK) {
        output.WriteMessage(56, field_names[36], PressChangeOK);
      }
      if (hasPushPollInPlace) {
        output.WriteMessage(57, field_names[38], PushPollInPlace);
      }
      if (hasPushPollReset) {
        output.WriteMessage(58, field_names[39], PushPollReset);
      }
      if (lamTemp_.Count > 0) {
        output.WriteFloatArray(59, field_names[25], lamTemp_);
      }
      if (inspectionTemp_.Count > 0) {
        output.WriteFloatArray(60, field_names[24], inspectionTemp_);
      }
      // Fields that were not recognized when the message was parsed are written back after all
      // known fields, so a round trip keeps them.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// A value of -1 in memoizedSerializedSize means no size has been computed yet. Any other value
    /// is returned directly without walking the fields again.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds up tag and payload bytes for each field in the same order WriteTo uses, then adds the
    /// unknown fields and stores the total. The cache assumes the message does not change
    /// afterwards, and MakeReadOnly supports that by freezing the repeated lists.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // This re-checks the cache so that a direct call does not repeat the work. Only the first
      // call pays for the full walk.
      if (size != -1) return size;

      
      // Discards the -1 marker so the sum starts from zero.
      size = 0;
      if (hasFixLevel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FixLevel);
      }
      {
        // Repeated blocks have no Count guard, because an empty list adds 0 + 0 here, which
        // matches WriteTo writing nothing for that field.
        int dataSize = 0;
        // A float is always four bytes on the wire, so its payload is 4 times the count. The "1 *"
        // on the next line is the one-byte tag that each element carries for fields 1 to 15.
        dataSize = 4 * setPress_.Count;
        size += dataSize;
        size += 1 * setPress_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * realPress_.Count;
        size += dataSize;
        size += 1 * realPress_.Count;
      }
      if (hasAutoStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, AutoStatus);
      }
      if (hasFixShield) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, FixShield);
      }
      if (hasSmokeAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, SmokeAlarm);
      }
      if (hasFixStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, FixStatus);
      }
      if (hasMaterial) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, Material);
      }
      if (hasFixTempRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, FixTempRange);
      }
      if (hasRequest) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, Request);
      }
      {
        // Uint32 values are varints, so each element is measured separately. For a list of 1 and
        // 300, the payload is 1 + 2 bytes, plus 2 one-byte tags, for 5 bytes in all.
        int dataSize = 0;
        foreach (uint element in PressChangeList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * pressChange_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in WorkFinishList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * workFinish_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in HeartList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * heart_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in RunStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * runStatus_.Count;
      }
      if (hasCaliTrigger) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, CaliTrigger);
      }
      if (hasCaliFinish) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, CaliFinish);
      }
      if (hasPressErrStop) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, PressErrStop);
      }
      {
        int dataSize = 0;
        foreach (uint element in Move2List) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Field 18 has a two-byte tag, so each element adds 2. A list of 1 and 300 gives 1 + 2 + 2
        // * 2 = 7 bytes.
        size += 2 * move2_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in FanStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * fanStatus_.Count;
      }
      if (hasForecast) {
        size += pb::CodedOutputStream.ComputeMessageSize(20, Forecast);
      }
      if (hasSpotCheckStart) {
        size += pb::CodedOutputStream.ComputeMessageSize(21, SpotCheckStart);
      }
      if (hasSpotCheckResult) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, SpotCheckResult);
      }
      if (hasSpotCheckDoing) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, SpotCheckDoing);
      }
      if (hasTempHeartStop) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, TempHeartStop);
      }
      if (hasFixPolarity) {
        size += pb::CodedOutputStream.ComputeMessageSize(25, FixPolarity);
      }
      if (hasFixAbnormalAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(26, FixAbnormalAlarm);
      }
      if (hasParticleSmokeAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, ParticleSmokeAlarm);
      }
      if (hasCOSmokeAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, COSmokeAlarm);
      }
      if (hasAllowFeed) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, AllowFeed);
      }
      if (hasVolCurCheck) {
        size += pb::CodedOutputStream.ComputeMessageSize(30, VolCurCheck);
      }
      if (hasFire1230) {
        size += pb::CodedOutputStream.ComputeMessageSize(31, Fire1230);
      }
      if (hasFireSprayStart) {
        size += pb::CodedOutputStream.ComputeMessageSize(32, FireSprayStart);
      }
      {
        // envTemp (field 33) gives 4 bytes per float plus a 2-byte tag per element. Five readings
        // give 5 * 4 + 5 * 2 = 30 bytes.
        int dataSize = 0;
        dataSize = 4 * envTemp_.Count;
        size += dataSize;
        size += 2 * envTemp_.Count;
      }
      if (hasSysAirPressStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(34, SysAirPressStatus);
      }
      if (hasSmokeExhaustFanStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(35, SmokeExhaustFanStatus);
      }
      if (hasLightActivatStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(36, LightActivatStatus);
      }
      if (hasUrgentPoweroff) {
        size += pb::CodedOutputStream.ComputeMessageSize(37, UrgentPoweroff);
      }
      if (hasNeedleBedStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(38, NeedleBedStatus);
      }
      {
        // The event list counts varint payloads like the other uint32 lists, with a two-byte tag
        // per element because its field number is 39.
        int dataSize = 0;
        foreach (uint element in NeedleBedEventList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * needleBedEvent_.Count;
      }
      if (hasTrayStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(40, TrayStatus);
      }
      if (hasFireSpary) {
        size += pb::CodedOutputStream.ComputeMessageSize(41, FireSpary);
      }
      if (hasFireSparyFault) {
        size += pb::CodedOutputStream.ComputeMessageSize(42, FireSparyFault);
      }
      if (hasComStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(43, ComStatus);
      }
      if (hasNeedleBedClose) {
        size += pb::CodedOutputStream.ComputeMessageSize(44, NeedleBedClose);
      }
      if (hasFireLevel) {
        size += pb::CodedOutputStream.ComputeMessageSize(45, FireLevel);
      }
      if (hasVolSuddenly) {
        size += pb::CodedOutputStream.ComputeMessageSize(46, VolSuddenly);
      }
      if (hasSingleCellTempAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(47, SingleCellTempAlarm);
      }
      if (hasMultiCellTempAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(48, MultiCellTempAlarm);
      }
      if (hasSingleCellEarlyTempAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(49, SingleCellEarlyTempAlarm);
      }
      if (hasFixAbnorStop) {
        size += pb::CodedOutputStream.ComputeMessageSize(50, FixAbnorStop);
      }
      if (hasMove1) {
        size += pb::CodedOutputStream.ComputeMessageSize(51, Move1);
      }
      if (hasTurnCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(52, TurnCap);
      }
      if (hasGlobalVolUp) {
        size += pb::CodedOutputStream.ComputeMessageSize(53, GlobalVolUp);
      }
      if (hasAccessDoor) {
        size += pb::CodedOutputStream.ComputeMessageSize(54, AccessDoor);
      }
      if (hasTempChangeOK) {
        size += pb::CodedOutputStream.ComputeMessageSize(55, TempChangeOK);
      }
      if (hasPressChangeOK) {
        size += pb::CodedOutputStream.ComputeMessageSize(56, PressChangeOK);
      }
      if (hasPushPollInPlace) {
        size += pb::CodedOutputStream.ComputeMessageSize(57, PushPollInPlace);
      }
      if (hasPushPollReset) {
        size += pb::CodedOutputStream.ComputeMessageSize(58, PushPollReset);
      }
      {
        // lamTemp and inspectionTemp (fields 59 and 60) follow the envTemp rule of 6 bytes per
        // float element. An empty list adds nothing.
        int dataSize = 0;
        dataSize = 4 * lamTemp_.Count;
        size += dataSize;
        size += 2 * lamTemp_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * inspectionTemp_.Count;
        size += dataSize;
        size += 2 * inspectionTemp_.Count;
      }
      // The unknown fields carry their own size, so they are added without any per-field work
      // here.
      size += UnknownFields.SerializedSize;
      // Once stored, this value is returned for as long as the message exists. Changing a field
      // after this point would leave SerializedSize and WriteTo out of step.
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Every ParseFrom overload follows the same route: a new Builder, MergeFrom on the input, then
    /// BuildParsed to produce the message. The overloads differ only in the input type and in
    /// whether an extension registry is supplied.
    /// </summary>
    public static TProtoMTWStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// The registry is passed into MergeFrom so that extension fields in the data can be recognized
    /// while merging.
    /// </summary>
    public static TProtoMTWStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoMTWStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoMTWStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoMTWStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoMTWStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited parsing reads a varint length prefix first and then only that many bytes. This
    /// lets several messages be read one after another from the same stream.
    /// </summary>
    public static TProtoMTWStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoMTWStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// This overload reads from a coded input stream that is already open, and it merges from the
    /// stream's current position.
    /// </summary>
    public static TProtoMTWStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoMTWStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Freezes all twelve repeated lists, and returns this so it can be chained. After this call,
    /// the lists cannot be changed through the message, which keeps the memoized size correct.
    /// </summary>
    private TProtoMTWStatus MakeReadOnly() {
      setPress_.MakeReadOnly();
      realPress_.MakeReadOnly();
      pressChange_.MakeReadOnly();
      workFinish_.MakeReadOnly();
      heart_.MakeReadOnly();
      runStatus_.MakeReadOnly();
      move2_.MakeReadOnly();
      fanStatus_.MakeReadOnly();
      envTemp_.MakeReadOnly();
      needleBedEvent_.MakeReadOnly();
      lamTemp_.MakeReadOnly();
      inspectionTemp_.MakeReadOnly();
      return this;
    }
    /// <summary>
    /// Each call returns a new, independent Builder. The ParseFrom methods rely on this, so every
    /// parse starts empty and does not merge into earlier results.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    #endregion
    
  }
  
  #endregion
  
}

#endregion Designer generated code
