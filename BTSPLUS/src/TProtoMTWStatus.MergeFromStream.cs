/*
 * Parses the protocol buffer wire form of a TProtoMTWStatus into its Builder, reading one tag at a
 * time and merging each known field into the message held in result. Each tag is a field number
 * shifted left three bits and combined with a wire type, so one field can arrive under two tags.
 * Repeated numbers come either packed or one value at a time, while the wrapper fields are
 * length-delimited UInt32Value sub-messages. Readers that report field names instead of tags are
 * mapped back to tags through two parallel arrays, and anything unrecognised is kept in an
 * unknown-field set rather than dropped. Reading stops at the end of input or at an end-group tag,
 * and the gathered unknown fields are attached before the builder is returned.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace BTSPLUS {
  #region Messages
  public sealed partial class TProtoMTWStatus : pb::GeneratedMessage<TProtoMTWStatus, TProtoMTWStatus.Builder>, ProtoInterface {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMTWStatus, Builder> {
      /// <summary>
      /// Merges rather than replaces. A scalar read again overwrites the earlier value, repeated
      /// fields append, and a wrapper field that is already set is combined with the incoming copy.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Runs before the first write to result, so every assignment in the loop below lands on
        // the message as prepared by the builder.
        PrepareBuilder();
        // Created lazily on the first unknown field. It stays null when the input holds only known
        // fields, and then the existing UnknownFields are never touched.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returning false ends the loop normally at the end of the input. Each pass
        // handles exactly one occurrence of one field.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the reader identified the field by name
          // instead of by number. The name has to be turned into the tag that the switch below
          // expects.
          if(tag == 0 && field_name != null) {
            // Binary search only finds names if _tProtoMTWStatusFieldNames is sorted in ordinal
            // string order. The index found must also line up with _tProtoMTWStatusFieldTags, so
            // both arrays have to be kept in the same order.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoMTWStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            // A negative result means the name is not in the table. A match replaces tag with the
            // stored tag; if that entry were 34, for example, the switch would treat the value as
            // field 4, AutoStatus.
            if(field_ordinal >= 0)
              tag = _tProtoMTWStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // Seeding the builder with the current UnknownFields keeps unknown data from
                // earlier merges instead of discarding it.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // The unknown name is passed on with a tag of zero and stored as an unknown field.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // Skipping the switch is required here, because a zero tag would otherwise hit case
              // 0 and throw.
              continue;
            }
          }
          // Case order has no effect on matching. The default branch is written first but runs
          // only for tags that none of the numbered cases list.
          switch (tag) {
            case 0: {
              // Reached only for a zero tag with no field name. Zero is not a valid field number,
              // so the stream is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group inside an outer
              // message. Returning here leaves the rest of the stream to the caller instead of
              // consuming the outer message's fields.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  // Unknown fields must be attached on this early exit as well, or everything
                  // collected so far would be lost.
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag lands here. That includes field numbers this message does not define
              // and known numbers arriving with an unlisted wire type, such as 10 (field 1 as
              // length-delimited).
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // ParseUnknownField consumes the value according to the wire type in tag. This keeps
              // the stream positioned at the next field and preserves the data so it can be
              // written out again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Tag 8 is field 1 as a varint (1 << 3 | 0). The read's return value becomes
              // hasFixLevel, so the presence flag and fixLevel_ are set together.
              result.hasFixLevel = input.ReadUInt32(ref result.fixLevel_);
              break;
            }
            case 18:
            // Tag 18 is field 2 packed (2 << 3 | 2), and 21 is the same field as a single 32-bit
            // value (2 << 3 | 5). ReadFloatArray takes either form and appends to setPress_, so
            // values from both forms accumulate.
            case 21: {
              input.ReadFloatArray(tag, field_name, result.setPress_);
              break;
            }
            case 26:
            // Field 3 arrives in the same two forms, 26 = 3 << 3 | 2 and 29 = 3 << 3 | 5, and
            // appends to realPress_.
            case 29: {
              input.ReadFloatArray(tag, field_name, result.realPress_);
              break;
            }
            // Tag 34 is field 4 as a length-delimited UInt32Value (4 << 3 | 2). Every wrapper
            // field below uses this wire form.
            case 34: {
              // A fresh sub-builder per occurrence keeps this case from sharing state with any
              // other wrapper field.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              // When the field is already present, its old value is copied into the sub-builder
              // first. A repeated occurrence therefore merges into the earlier one, as protocol
              // buffers require for embedded messages, instead of replacing it.
              if (result.hasAutoStatus) {
                subBuilder.MergeFrom(AutoStatus);
              }
              // ReadMessage reads the length prefix and fills the sub-builder from exactly that
              // many bytes. The outer loop then resumes after the sub-message.
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips the initialization check. Assigning through the property stores
              // the finished wrapper back on the message being built.
              AutoStatus = subBuilder.BuildPartial();
              break;
            }
            // Field 5 (5 << 3 | 2 = 42) follows the same merge-then-store steps. From here the
            // wrapper tags rise by 8 for each field number.
            case 42: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixShield) {
                subBuilder.MergeFrom(FixShield);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixShield = subBuilder.BuildPartial();
              break;
            }
            // Tags 50, 58, 66, 74 and 82 are fields 6 to 10. Each is a length-delimited wrapper
            // handled exactly like field 4.
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeAlarm) {
                subBuilder.MergeFrom(SmokeAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeAlarm = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixStatus) {
                subBuilder.MergeFrom(FixStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixStatus = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMaterial) {
                subBuilder.MergeFrom(Material);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Material = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixTempRange) {
                subBuilder.MergeFrom(FixTempRange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixTempRange = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasRequest) {
                subBuilder.MergeFrom(Request);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Request = subBuilder.BuildPartial();
              break;
            }
            // Tag 88 is field 11 as one varint (11 << 3 | 0), and 90 is its packed form (11 << 3 |
            // 2). ReadUInt32Array appends either kind to pressChange_.
            case 88:
            case 90: {
              input.ReadUInt32Array(tag, field_name, result.pressChange_);
              break;
            }
            // Field 12 uses 96 = 12 << 3 for single values and 98 for the packed form, both
            // appending to workFinish_.
            case 96:
            case 98: {
              input.ReadUInt32Array(tag, field_name, result.workFinish_);
              break;
            }
            // Field 13 (104 single, 106 packed) feeds heart_ the same way.
            case 104:
            case 106: {
              input.ReadUInt32Array(tag, field_name, result.heart_);
              break;
            }
            // Field 14 (112 single, 114 packed) feeds runStatus_.
            case 112:
            case 114: {
              input.ReadUInt32Array(tag, field_name, result.runStatus_);
              break;
            }
            // Tag 122 is field 15, another wrapper merged like field 4.
            case 122: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCaliTrigger) {
                subBuilder.MergeFrom(CaliTrigger);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CaliTrigger = subBuilder.BuildPartial();
              break;
            }
            // From field 16 on (16 << 3 | 2 = 130), the tag no longer fits in seven bits and takes
            // two bytes on the wire. The switch still compares the decoded number, so nothing
            // changes here.
            case 130: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCaliFinish) {
                subBuilder.MergeFrom(CaliFinish);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CaliFinish = subBuilder.BuildPartial();
              break;
            }
            // Tag 138 is field 17, the last wrapper before the next pair of repeated fields.
            case 138: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPressErrStop) {
                subBuilder.MergeFrom(PressErrStop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressErrStop = subBuilder.BuildPartial();
              break;
            }
            // Field 18 (144 = 18 << 3, packed 146) appends to move2_. This repeated list is
            // separate from the Move1 wrapper at field 51.
            case 144:
            case 146: {
              input.ReadUInt32Array(tag, field_name, result.move2_);
              break;
            }
            // Field 19 (152 single, 154 packed) appends to fanStatus_.
            case 152:
            case 154: {
              input.ReadUInt32Array(tag, field_name, result.fanStatus_);
              break;
            }
            // Fields 20 to 32, tags 162 through 258, are thirteen consecutive wrapper fields. Each
            // merges into any value already present.
            case 162: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasForecast) {
                subBuilder.MergeFrom(Forecast);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Forecast = subBuilder.BuildPartial();
              break;
            }
            case 170: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSpotCheckStart) {
                subBuilder.MergeFrom(SpotCheckStart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SpotCheckStart = subBuilder.BuildPartial();
              break;
            }
            case 178: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSpotCheckResult) {
                subBuilder.MergeFrom(SpotCheckResult);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SpotCheckResult = subBuilder.BuildPartial();
              break;
            }
            case 186: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSpotCheckDoing) {
                subBuilder.MergeFrom(SpotCheckDoing);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SpotCheckDoing = subBuilder.BuildPartial();
              break;
            }
            case 194: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTempHeartStop) {
                subBuilder.MergeFrom(TempHeartStop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempHeartStop = subBuilder.BuildPartial();
              break;
            }
            case 202: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixPolarity) {
                subBuilder.MergeFrom(FixPolarity);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixPolarity = subBuilder.BuildPartial();
              break;
            }
            case 210: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixAbnormalAlarm) {
                subBuilder.MergeFrom(FixAbnormalAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixAbnormalAlarm = subBuilder.BuildPartial();
              break;
            }
            case 218: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasParticleSmokeAlarm) {
                subBuilder.MergeFrom(ParticleSmokeAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ParticleSmokeAlarm = subBuilder.BuildPartial();
              break;
            }
            case 226: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCOSmokeAlarm) {
                subBuilder.MergeFrom(COSmokeAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              COSmokeAlarm = subBuilder.BuildPartial();
              break;
            }
            case 234: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAllowFeed) {
                subBuilder.MergeFrom(AllowFeed);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AllowFeed = subBuilder.BuildPartial();
              break;
            }
            case 242: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasVolCurCheck) {
                subBuilder.MergeFrom(VolCurCheck);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolCurCheck = subBuilder.BuildPartial();
              break;
            }
            case 250: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFire1230) {
                subBuilder.MergeFrom(Fire1230);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Fire1230 = subBuilder.BuildPartial();
              break;
            }
            case 258: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFireSprayStart) {
                subBuilder.MergeFrom(FireSprayStart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireSprayStart = subBuilder.BuildPartial();
              break;
            }
            // Tag 266 is field 33 packed (33 << 3 | 2), and 269 is a single float (33 << 3 | 5).
            // Both append to envTemp_.
            case 266:
            case 269: {
              input.ReadFloatArray(tag, field_name, result.envTemp_);
              break;
            }
            // Fields 34 to 38, tags 274 through 306, are wrappers again.
            case 274: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSysAirPressStatus) {
                subBuilder.MergeFrom(SysAirPressStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SysAirPressStatus = subBuilder.BuildPartial();
              break;
            }
            case 282: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeExhaustFanStatus) {
                subBuilder.MergeFrom(SmokeExhaustFanStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeExhaustFanStatus = subBuilder.BuildPartial();
              break;
            }
            case 290: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLightActivatStatus) {
                subBuilder.MergeFrom(LightActivatStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LightActivatStatus = subBuilder.BuildPartial();
              break;
            }
            case 298: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasUrgentPoweroff) {
                subBuilder.MergeFrom(UrgentPoweroff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              UrgentPoweroff = subBuilder.BuildPartial();
              break;
            }
            case 306: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasNeedleBedStatus) {
                subBuilder.MergeFrom(NeedleBedStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              NeedleBedStatus = subBuilder.BuildPartial();
              break;
            }
            // Field 39 uses 312 = 39 << 3 for single varints and 314 for the packed form,
            // appending to needleBedEvent_.
            case 312:
            case 314: {
              input.ReadUInt32Array(tag, field_name, result.needleBedEvent_);
              break;
            }
            // Fields 40 to 58, tags 322 through 466, are nineteen consecutive wrapper fields
            // handled like field 4.
            case 322: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTrayStatus) {
                subBuilder.MergeFrom(TrayStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TrayStatus = subBuilder.BuildPartial();
              break;
            }
            case 330: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFireSpary) {
                subBuilder.MergeFrom(FireSpary);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireSpary = subBuilder.BuildPartial();
              break;
            }
            case 338: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFireSparyFault) {
                subBuilder.MergeFrom(FireSparyFault);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireSparyFault = subBuilder.BuildPartial();
              break;
            }
            case 346: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasComStatus) {
                subBuilder.MergeFrom(ComStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ComStatus = subBuilder.BuildPartial();
              break;
            }
            case 354: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasNeedleBedClose) {
                subBuilder.MergeFrom(NeedleBedClose);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              NeedleBedClose = subBuilder.BuildPartial();
              break;
            }
            case 362: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFireLevel) {
                subBuilder.MergeFrom(FireLevel);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireLevel = subBuilder.BuildPartial();
              break;
            }
            case 370: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              // Tag 410 is field 51 (51 << 3 | 2). This wrapper is distinct from the repeated
              // move2_ list at field 18.
              if (result.hasVolSuddenly) {
                subBuilder.MergeFrom(VolSuddenly);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolSuddenly = subBuilder.BuildPartial();
              break;
            }
            case 378: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSingleCellTempAlarm) {
                subBuilder.MergeFrom(SingleCellTempAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SingleCellTempAlarm = subBuilder.BuildPartial();
              break;
            }
            case 386: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMultiCellTempAlarm) {
                subBuilder.MergeFrom(MultiCellTempAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MultiCellTempAlarm = subBuilder.BuildPartial();
              break;
            }
            case 394: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSingleCellEarlyTempAlarm) {
                subBuilder.MergeFrom(SingleCellEarlyTempAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SingleCellEarlyTempAlarm = subBuilder.BuildPartial();
              break;
            }
            case 402: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixAbnorStop) {
                subBuilder.MergeFrom(FixAbnorStop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixAbnorStop = subBuilder.BuildPartial();
              break;
            }
            case 410: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMove1) {
                subBuilder.MergeFrom(Move1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Move1 = subBuilder.BuildPartial();
              break;
            }
            case 418: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTurnCap) {
                subBuilder.MergeFrom(TurnCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TurnCap = subBuilder.BuildPartial();
              break;
            }
            case 426: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasGlobalVolUp) {
                subBuilder.MergeFrom(GlobalVolUp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalVolUp = subBuilder.BuildPartial();
              break;
            }
            case 434: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAccessDoor) {
                subBuilder.MergeFrom(AccessDoor);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AccessDoor = subBuilder.BuildPartial();
              break;
            }
            case 442: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTempChangeOK) {
                subBuilder.MergeFrom(TempChangeOK);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempChangeOK = subBuilder.BuildPartial();
              break;
            }
            case 450: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPressChangeOK) {
                subBuilder.MergeFrom(PressChangeOK);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressChangeOK = subBuilder.BuildPartial();
              break;
            }
            case 458: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPushPollInPlace) {
                subBuilder.MergeFrom(PushPollInPlace);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PushPollInPlace = subBuilder.BuildPartial();
              break;
            }
            case 466: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPushPollReset) {
                subBuilder.MergeFrom(PushPollReset);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PushPollReset = subBuilder.BuildPartial();
              break;
            }
            // Tag 474 is field 59 packed (59 << 3 | 2), and 477 is a single float (59 << 3 | 5).
            // Both append to lamTemp_.
            case 474:
            case 477: {
              input.ReadFloatArray(tag, field_name, result.lamTemp_);
              break;
            }
            // Field 60 arrives as 482 (480 + 2, packed) or 485 (480 + 5, one float), appending to
            // inspectionTemp_.
            case 482:
            case 485: {
              input.ReadFloatArray(tag, field_name, result.inspectionTemp_);
              break;
            }
          }
        }
        
        // On a normal end of input, unknown fields are attached only if any were seen. A message
        // with none keeps its current set untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        // Returning the builder lets callers chain further merges or a build call.
        return this;
      }
    }
    
  }
  #endregion
  
}

#endregion Designer generated code
