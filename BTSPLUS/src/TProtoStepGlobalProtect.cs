/*
 * Holds a step's global protection settings as a Protocol Buffers message. It carries an unsigned
 * ValidAuxChlCount, eight optional FloatValue wrappers for the temperature, Scram voltage and
 * FreeCurr limits, a repeated list of TStepThrowParam entries, and two nested messages,
 * TExternalDevMapInfo and TCycleStatistics. A built instance does not change. All edits go through
 * the nested Builder, which shares a read-only message until its first write and then works on a
 * private copy. Bytes come in through the static ParseFrom overloads, which feed
 * Builder.MergeFrom, and go out through WriteTo in field-number order.
 */
namespace BTSPLUS {
  using pb = global::Google.ProtocolBuffers;
  using pbc = global::Google.ProtocolBuffers.Collections;
  using pbd = global::Google.ProtocolBuffers.Descriptors;
  using scg = global::System.Collections.Generic;

  /// <summary>
  /// Each singular field pairs a value with a has-flag, so an unset field can be told apart from
  /// one explicitly set to its default. The message getters return the type's DefaultInstance
  /// instead of null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoStepGlobalProtect : pb::GeneratedMessage<TProtoStepGlobalProtect, TProtoStepGlobalProtect.Builder>, ProtoInterface {
    /// <summary>
    /// The constructor is private, so outside code gets instances only through DefaultInstance, a
    /// Builder or parsing. The Builder uses it to allocate a fresh mutable instance when it has to
    /// copy.
    /// </summary>
    private TProtoStepGlobalProtect() { }
    /// <summary>
    /// This shared empty message stands in for unset data. MakeReadOnly freezes its ThrowParam
    /// list, so no caller can add entries to the common instance. Builder() and Clear() point at it
    /// instead of allocating.
    /// </summary>
    private static readonly TProtoStepGlobalProtect defaultInstance = new TProtoStepGlobalProtect().MakeReadOnly();
    /// <summary>
    /// The names are sorted in ordinal order so MergeFrom can look them up with Array.BinarySearch.
    /// The entry at each index pairs with the tag at the same index in the array below: index 0,
    /// CycleStatics, goes with tag 98.
    /// </summary>
    private static readonly string[] _tProtoStepGlobalProtectFieldNames = new string[] { "CycleStatics", "ExternalDevMapInfo", "FreeCurrH", "FreeCurrL", "ScramVoltLower", "ScramVoltUpper", "TempEarlyWarning", "TempLower", "TempUpper", "TempWarning", "ThrowParam", "ValidAuxChlCount" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. ValidAuxChlCount is field 1 as a
    /// varint, giving 1*8+0 = 8. TempUpper is field 2, length-delimited, giving 2*8+2 = 18.
    /// Reordering either array without the other breaks name-based parsing.
    /// </summary>
    private static readonly uint[] _tProtoStepGlobalProtectFieldTags = new uint[] { 98, 90, 66, 74, 42, 34, 50, 26, 18, 58, 82, 8 };
    public static TProtoStepGlobalProtect DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepGlobalProtect DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepGlobalProtect ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor is read from StepInfo. Builder.DescriptorForType returns the same object.
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepGlobalProtect__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepGlobalProtect, TProtoStepGlobalProtect.Builder> InternalFieldAccessors {
      // This is the accessor table the base message class uses for reflection-based access to
      // these fields.
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepGlobalProtect__FieldAccessorTable; }
    }

    /// <summary>
    /// The field numbers appear on the wire. They must match the switch cases in Builder.MergeFrom
    /// and the numbers passed in WriteTo and CalcSerializedSize.
    /// </summary>
    public const int ValidAuxChlCountFieldNumber = 1;
    /// <summary>
    /// Only the Builder and parsing set this flag. When it is false, WriteTo skips the field even
    /// though ValidAuxChlCount still reads as 0.
    /// </summary>
    private bool hasValidAuxChlCount;
    private uint validAuxChlCount_;
    public bool HasValidAuxChlCount {
      get { return hasValidAuxChlCount; }
    }
    /// <summary>
    /// Marked non-CLS-compliant because uint is not a CLS type.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint ValidAuxChlCount {
      get { return validAuxChlCount_; }
    }

    public const int TempUpperFieldNumber = 2;
    private bool hasTempUpper;
    /// <summary>
    /// Null until set. The getter below substitutes FloatValue.DefaultInstance, so HasTempUpper,
    /// not a null check, tells whether a value was supplied.
    /// </summary>
    private global::google.protobuf.FloatValue tempUpper_;
    ///<summary>
    ///温度控制上限
    ///</summary>
    public bool HasTempUpper {
      get { return hasTempUpper; }
    }
    public global::google.protobuf.FloatValue TempUpper {
      get { return tempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TempLowerFieldNumber = 3;
    private bool hasTempLower;
    private global::google.protobuf.FloatValue tempLower_;
    ///<summary>
    ///温度控制下限
    ///</summary>
    public bool HasTempLower {
      get { return hasTempLower; }
    }
    /// <summary>
    /// Returns FloatValue.DefaultInstance when the field is absent, so the result is never null.
    /// </summary>
    public global::google.protobuf.FloatValue TempLower {
      get { return tempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ScramVoltUpperFieldNumber = 4;
    private bool hasScramVoltUpper;
    private global::google.protobuf.FloatValue scramVoltUpper_;
    ///<summary>
    ///Scram电压控制上限
    ///</summary>
    public bool HasScramVoltUpper {
      get { return hasScramVoltUpper; }
    }
    public global::google.protobuf.FloatValue ScramVoltUpper {
      get { return scramVoltUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ScramVoltLowerFieldNumber = 5;
    private bool hasScramVoltLower;
    private global::google.protobuf.FloatValue scramVoltLower_;
    ///<summary>
    ///Scram电压控制下限
    ///</summary>
    public bool HasScramVoltLower {
      get { return hasScramVoltLower; }
    }
    public global::google.protobuf.FloatValue ScramVoltLower {
      get { return scramVoltLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TempEarlyWarningFieldNumber = 6;
    private bool hasTempEarlyWarning;
    private global::google.protobuf.FloatValue tempEarlyWarning_;
    ///<summary>
    ///温度早期警示线
    ///</summary>
    public bool HasTempEarlyWarning {
      get { return hasTempEarlyWarning; }
    }
    public global::google.protobuf.FloatValue TempEarlyWarning {
      get { return tempEarlyWarning_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int TempWarningFieldNumber = 7;
    private bool hasTempWarning;
    private global::google.protobuf.FloatValue tempWarning_;
    ///<summary>
    ///温度警告线
    ///</summary>
    public bool HasTempWarning {
      get { return hasTempWarning; }
    }
    public global::google.protobuf.FloatValue TempWarning {
      get { return tempWarning_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int FreeCurrHFieldNumber = 8;
    private bool hasFreeCurrH;
    private global::google.protobuf.FloatValue freeCurrH_;
    public bool HasFreeCurrH {
      get { return hasFreeCurrH; }
    }
    /// <summary>
    /// An unset value reads as FloatValue.DefaultInstance, the same as the temperature fields.
    /// HasFreeCurrH tells the two cases apart.
    /// </summary>
    public global::google.protobuf.FloatValue FreeCurrH {
      get { return freeCurrH_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int FreeCurrLFieldNumber = 9;
    private bool hasFreeCurrL;
    private global::google.protobuf.FloatValue freeCurrL_;
    public bool HasFreeCurrL {
      get { return hasFreeCurrL; }
    }
    public global::google.protobuf.FloatValue FreeCurrL {
      get { return freeCurrL_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ThrowParamFieldNumber = 10;
    /// <summary>
    /// Each instance gets its own list, which MakeReadOnly freezes when the message is built. While
    /// the message is still a Builder's private result, the Builder appends to this list directly.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TStepThrowParam> throwParam_ = new pbc::PopsicleList<global::BTSPLUS.TStepThrowParam>();
    /// <summary>
    /// Returns the list itself, not a copy. On a built message the list is read-only, so callers
    /// who need to change entries must go through ToBuilder.
    /// </summary>
    public scg::IList<global::BTSPLUS.TStepThrowParam> ThrowParamList {
      get { return throwParam_; }
    }
    public int ThrowParamCount {
      get { return throwParam_.Count; }
    }
    /// <summary>
    /// The index goes straight to the list, so an index outside 0..ThrowParamCount-1 throws the
    /// list's out-of-range exception.
    /// </summary>
    public global::BTSPLUS.TStepThrowParam GetThrowParam(int index) {
      return throwParam_[index];
    }

    public const int ExternalDevMapInfoFieldNumber = 11;
    private bool hasExternalDevMapInfo;
    private global::BTSPLUS.TExternalDevMapInfo externalDevMapInfo_;
    ///<summary>
    ///外部设备映射信息
    ///</summary>
    public bool HasExternalDevMapInfo {
      get { return hasExternalDevMapInfo; }
    }
    /// <summary>
    /// Never null: falls back to TExternalDevMapInfo.DefaultInstance when the field is absent.
    /// </summary>
    public global::BTSPLUS.TExternalDevMapInfo ExternalDevMapInfo {
      get { return externalDevMapInfo_ ?? global::BTSPLUS.TExternalDevMapInfo.DefaultInstance; }
    }

    public const int CycleStaticsFieldNumber = 12;
    private bool hasCycleStatics;
    private global::BTSPLUS.TCycleStatistics cycleStatics_;
    ///<summary>
    ///周期统计信息
    ///</summary>
    public bool HasCycleStatics {
      get { return hasCycleStatics; }
    }
    /// <summary>
    /// Never null: returns TCycleStatistics.DefaultInstance while HasCycleStatics is false.
    /// </summary>
    public global::BTSPLUS.TCycleStatistics CycleStatics {
      get { return cycleStatics_ ?? global::BTSPLUS.TCycleStatistics.DefaultInstance; }
    }

    /// <summary>
    /// Reports every instance as complete, whichever fields are present or absent. It does not look
    /// into nested messages or list entries.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each present field with its number and its name from the sorted name array, in
    /// ascending field number. For example, index 11 is ValidAuxChlCount and index 8 is TempUpper.
    /// Unknown fields kept from parsing are written last so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _tProtoStepGlobalProtectFieldNames;
      if (hasValidAuxChlCount) {
        output.WriteUInt32(1, field_names[11], ValidAuxChlCount);
      }
      if (hasTempUpper) {
        output.WriteMessage(2, field_names[8], TempUpper);
      }
      if (hasTempLower) {
        output.WriteMessage(3, field_names[7], TempLower);
      }
      if (hasScramVoltUpper) {
        output.WriteMessage(4, field_names[5], ScramVoltUpper);
      }
      if (hasScramVoltLower) {
        output.WriteMessage(5, field_names[4], ScramVoltLower);
      }
      if (hasTempEarlyWarning) {
        output.WriteMessage(6, field_names[6], TempEarlyWarning);
      }
      if (hasTempWarning) {
        output.WriteMessage(7, field_names[9], TempWarning);
      }
      if (hasFreeCurrH) {
        output.WriteMessage(8, field_names[2], FreeCurrH);
      }
      if (hasFreeCurrL) {
        output.WriteMessage(9, field_names[3], FreeCurrL);
      }
      // The list has no has-flag. An empty list writes nothing, and each element is written as its
      // own field 10 entry.
      if (throwParam_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TStepThrowParam>(10, field_names[10], throwParam_);
      }
      if (hasExternalDevMapInfo) {
        output.WriteMessage(11, field_names[1], ExternalDevMapInfo);
      }
      if (hasCycleStatics) {
        output.WriteMessage(12, field_names[0], CycleStatics);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. A real size is never negative, so the marker cannot collide with
    /// one. CalcSerializedSize fills the cache and later calls reuse it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        // Returns the cached total when there is one; otherwise computes it and stores it.
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds up, for each present field, the tag size plus the payload size. ThrowParam contributes
    /// one entry per element, and the unknown fields are added at the end. The total is then
    /// cached. Example: with only ValidAuxChlCount = 5 set, the total is 1 byte for tag 8 plus 1
    /// byte for the varint 5, giving 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValidAuxChlCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ValidAuxChlCount);
      }
      if (hasTempUpper) {
        // ComputeMessageSize counts the tag, the length prefix and the nested message's own size.
        // So a FloatValue with nothing set still costs 2 bytes here: one for tag 18 and one for a
        // length of 0.
        size += pb::CodedOutputStream.ComputeMessageSize(2, TempUpper);
      }
      if (hasTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, TempLower);
      }
      if (hasScramVoltUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, ScramVoltUpper);
      }
      if (hasScramVoltLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, ScramVoltLower);
      }
      if (hasTempEarlyWarning) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, TempEarlyWarning);
      }
      if (hasTempWarning) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, TempWarning);
      }
      if (hasFreeCurrH) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, FreeCurrH);
      }
      if (hasFreeCurrL) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, FreeCurrL);
      }
      // The loop walks the list instead of checking a flag, so an empty list adds nothing.
      foreach (global::BTSPLUS.TStepThrowParam element in ThrowParamList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      if (hasExternalDevMapInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, ExternalDevMapInfo);
      }
      if (hasCycleStatics) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, CycleStatics);
      }
      // Unknown fields are counted too, matching what WriteTo emits last.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates an empty Builder, merges the input into it and returns the
    /// parsed message. The overloads differ only in the input source and in whether an
    /// ExtensionRegistry is supplied.
    /// </summary>
    public static TProtoStepGlobalProtect ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then exactly that many bytes, so several messages can
    /// be read one after another from a single stream.
    /// </summary>
    public static TProtoStepGlobalProtect ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoStepGlobalProtect ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The ThrowParam list is the only member that can still be changed through a reference, so
    /// this freezes it. The scalar and nested-message fields are assigned only by this class and
    /// its Builder.
    /// </summary>
    private TProtoStepGlobalProtect MakeReadOnly() {
      throwParam_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// This is the static entry point used by every ParseFrom overload.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance. Its first change makes a copy, so this message itself
    /// is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TProtoStepGlobalProtect prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The Builder works copy-on-write. result is either a shared read-only message
    /// (resultIsReadOnly true) or a private mutable one. Every mutator calls PrepareBuilder first,
    /// and BuildPartial hands result out and marks it shared again. So a message returned earlier
    /// is never altered by later calls on the same Builder.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoStepGlobalProtect, Builder> {
      /// <summary>
      /// This is true while result may be seen by others: DefaultInstance, a prototype passed in,
      /// or a message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoStepGlobalProtect result;

      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing DefaultInstance; nothing is allocated until the first mutation.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// The prototype is referenced, not copied. resultIsReadOnly keeps it from being modified.
      /// </summary>
      internal Builder(TProtoStepGlobalProtect cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// On the first write after sharing, this allocates a fresh message and copies the shared one
      /// into it. The flag is cleared before MergeFrom so that MergeFrom's own PrepareBuilder call
      /// returns at once instead of recursing. When the original is DefaultInstance, MergeFrom
      /// returns early and the fresh message stays empty.
      /// </summary>
      private TProtoStepGlobalProtect PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepGlobalProtect original = result;
          result = new TProtoStepGlobalProtect();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Delegates to result, which always reports true.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Any access through this property first makes result private and mutable.
      /// </summary>
      protected override TProtoStepGlobalProtect MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current contents by pointing back at the shared empty message, without
      /// allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared with the clone as well. A private result must be
      /// copied through MergeFrom, otherwise both builders would write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoStepGlobalProtect.Descriptor; }
      }

      public override TProtoStepGlobalProtect DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoStepGlobalProtect.DefaultInstance; }
      }

      /// <summary>
      /// Returns result without an initialization check and marks it shared, so the next mutation
      /// makes a new copy. Two calls in a row with no change between them return the same instance.
      /// </summary>
      public override TProtoStepGlobalProtect BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of the same type takes the field-by-field path below. Any other IMessage is
      /// handed to the base class's merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepGlobalProtect) {
          return MergeFrom((TProtoStepGlobalProtect) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// ValidAuxChlCount is overwritten, nested messages are merged into any existing value,
      /// ThrowParam entries are appended after the current ones, and unknown fields are combined.
      /// Example: if this Builder holds two ThrowParam entries and other holds one, the result
      /// holds three, in that order.
      /// </summary>
      public override Builder MergeFrom(TProtoStepGlobalProtect other) {
        // This is a reference check. Merging the shared empty message changes nothing, so the
        // method returns before PrepareBuilder can make a needless copy.
        if (other == global::BTSPLUS.TProtoStepGlobalProtect.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasValidAuxChlCount) {
          ValidAuxChlCount = other.ValidAuxChlCount;
        }
        if (other.HasTempUpper) {
          MergeTempUpper(other.TempUpper);
        }
        if (other.HasTempLower) {
          MergeTempLower(other.TempLower);
        }
        if (other.HasScramVoltUpper) {
          MergeScramVoltUpper(other.ScramVoltUpper);
        }
        if (other.HasScramVoltLower) {
          MergeScramVoltLower(other.ScramVoltLower);
        }
        if (other.HasTempEarlyWarning) {
          MergeTempEarlyWarning(other.TempEarlyWarning);
        }
        if (other.HasTempWarning) {
          MergeTempWarning(other.TempWarning);
        }
        if (other.HasFreeCurrH) {
          MergeFreeCurrH(other.FreeCurrH);
        }
        if (other.HasFreeCurrL) {
          MergeFreeCurrL(other.FreeCurrL);
        }
        // Appends all of other's entries after the existing ones. Duplicates are kept.
        if (other.throwParam_.Count != 0) {
          result.throwParam_.Add(other.throwParam_);
        }
        if (other.HasExternalDevMapInfo) {
          MergeExternalDevMapInfo(other.ExternalDevMapInfo);
        }
        if (other.HasCycleStatics) {
          MergeCycleStatics(other.CycleStatics);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Unknown names and unknown
      /// tags are collected into an UnknownFieldSet builder. That builder is created on first need
      /// from the current unknown fields and stored back before either return.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some inputs report tag 0 together with a field name. The name is looked up in the
          // sorted name array and replaced by the tag at the same index. For example, "TempLower"
          // is found at index 7 and becomes tag 26.
          if(tag == 0 && field_name != null) {
            // The comparer must be ordinal to match how the names array is sorted; with any other
            // ordering, BinarySearch can miss names that are present.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepGlobalProtectFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepGlobalProtectFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The builder is seeded with the unknown fields already held, so earlier ones are
                // kept alongside the new ones.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // C# matches case labels by value, so the default branch placed before the numbered
          // cases still handles only tags that are not listed.
          switch (tag) {
            case 0: {
              // Tag 0 without a field name is not a valid field, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group inside an enclosing
              // message. Pending unknown fields are stored before control returns to the caller.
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
              // ReadUInt32 returns whether a value was read, and that result becomes the has-flag.
              result.hasValidAuxChlCount = input.ReadUInt32(ref result.validAuxChlCount_);
              break;
            }
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              // If TempUpper already holds a value, it is loaded into the sub-builder first. A
              // second occurrence of field 2 in the input then merges into the first instead of
              // replacing it.
              if (result.hasTempUpper) {
                subBuilder.MergeFrom(TempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The property setter runs SetTempUpper, which rejects null and marks the field
              // present.
              TempUpper = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTempLower) {
                subBuilder.MergeFrom(TempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempLower = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              // Uses the same merge-on-repeat handling as TempUpper, here for field 4.
              if (result.hasScramVoltUpper) {
                subBuilder.MergeFrom(ScramVoltUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScramVoltUpper = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasScramVoltLower) {
                subBuilder.MergeFrom(ScramVoltLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScramVoltLower = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTempEarlyWarning) {
                subBuilder.MergeFrom(TempEarlyWarning);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempEarlyWarning = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasTempWarning) {
                subBuilder.MergeFrom(TempWarning);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TempWarning = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              // A repeated field 8 merges the same way. Without this step, only the last
              // occurrence in the input would survive.
              if (result.hasFreeCurrH) {
                subBuilder.MergeFrom(FreeCurrH);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FreeCurrH = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFreeCurrL) {
                subBuilder.MergeFrom(FreeCurrL);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FreeCurrL = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              // Each occurrence of field 10 appends one parsed TStepThrowParam. DefaultInstance
              // supplies the prototype used to build each element.
              input.ReadMessageArray(tag, field_name, result.throwParam_, global::BTSPLUS.TStepThrowParam.DefaultInstance, extensionRegistry);
              break;
            }
            case 90: {
              global::BTSPLUS.TExternalDevMapInfo.Builder subBuilder = global::BTSPLUS.TExternalDevMapInfo.CreateBuilder();
              // This nested message type is handled like the FloatValue cases: existing content is
              // merged with the newly read bytes.
              if (result.hasExternalDevMapInfo) {
                subBuilder.MergeFrom(ExternalDevMapInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExternalDevMapInfo = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::BTSPLUS.TCycleStatistics.Builder subBuilder = global::BTSPLUS.TCycleStatistics.CreateBuilder();
              if (result.hasCycleStatics) {
                subBuilder.MergeFrom(CycleStatics);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CycleStatics = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        // Reached when the input ends without an end-group tag. The collected set replaces the
        // previous unknown fields, which it already includes.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      public bool HasValidAuxChlCount {
        get { return result.hasValidAuxChlCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint ValidAuxChlCount {
        // The getter reads through result without calling PrepareBuilder, so reading never forces
        // a copy.
        get { return result.ValidAuxChlCount; }
        set { SetValidAuxChlCount(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetValidAuxChlCount(uint value) {
        PrepareBuilder();
        result.hasValidAuxChlCount = true;
        result.validAuxChlCount_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field reads as 0 and is left out of WriteTo and
      /// CalcSerializedSize.
      /// </summary>
      public Builder ClearValidAuxChlCount() {
        PrepareBuilder();
        result.hasValidAuxChlCount = false;
        result.validAuxChlCount_ = 0;
        return this;
      }
      
      ///<summary>
      ///温度控制上限
      ///</summary>
      public bool HasTempUpper {
        get { return result.hasTempUpper; }
      }
      public global::google.protobuf.FloatValue TempUpper {
        // Unset values read as FloatValue.DefaultInstance.
        get { return result.TempUpper; }
        set { SetTempUpper(value); }
      }
      /// <summary>
      /// Stores the given instance itself, replacing any previous value rather than merging with
      /// it. A null value throws before the Builder changes.
      /// </summary>
      public Builder SetTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempUpper = true;
        result.tempUpper_ = value;
        return this;
      }
      /// <summary>
      /// Builds the sub-builder now and stores the message it returns. A null builder throws before
      /// anything changes.
      /// </summary>
      public Builder SetTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempUpper = true;
        result.tempUpper_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a value other than DefaultInstance is already present, the two are combined through a
      /// FloatValue builder, with whatever is set in the incoming value taking precedence.
      /// Otherwise the incoming value is stored as is. The comparison with DefaultInstance is by
      /// reference. Example: an existing TempUpper with its value set, merged with an empty
      /// FloatValue, keeps the existing value.
      /// </summary>
      public Builder MergeTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempUpper &&
            result.tempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.tempUpper_ = value;
        }
        result.hasTempUpper = true;
        return this;
      }
      /// <summary>
      /// Sets the field back to null. The getters then return FloatValue.DefaultInstance, and
      /// WriteTo skips field 2.
      /// </summary>
      public Builder ClearTempUpper() {
        PrepareBuilder();
        result.hasTempUpper = false;
        result.tempUpper_ = null;
        return this;
      }
      
      ///<summary>
      ///温度控制下限
      ///</summary>
      public bool HasTempLower {
        get { return result.hasTempLower; }
      }
      public global::google.protobuf.FloatValue TempLower {
        get { return result.TempLower; }
        set { SetTempLower(value); }
      }
      public Builder SetTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempLower = true;
        result.tempLower_ = value;
        return this;
      }
      public Builder SetTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempLower = true;
        result.tempLower_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Follows the same merge rules as MergeTempUpper, applied to field 3.
      /// </summary>
      public Builder MergeTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempLower &&
            result.tempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.tempLower_ = value;
        }
        result.hasTempLower = true;
        return this;
      }
      public Builder ClearTempLower() {
        PrepareBuilder();
        result.hasTempLower = false;
        result.tempLower_ = null;
        return this;
      }
      
      ///<summary>
      ///Scram电压控制上限
      ///</summary>
      public bool HasScramVoltUpper {
        get { return result.hasScramVoltUpper; }
      }
      public global::google.protobuf.FloatValue ScramVoltUpper {
        get { return result.ScramVoltUpper; }
        set { SetScramVoltUpper(value); }
      }
      public Builder SetScramVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScramVoltUpper = true;
        result.scramVoltUpper_ = value;
        return this;
      }
      public Builder SetScramVoltUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScramVoltUpper = true;
        result.scramVoltUpper_ = builderForValue.Build();
        return this;
      }
      public Builder MergeScramVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScramVoltUpper &&
            result.scramVoltUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.scramVoltUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.scramVoltUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.scramVoltUpper_ = value;
        }
        result.hasScramVoltUpper = true;
        return this;
      }
      /// <summary>
      /// Clears field 4. HasScramVoltUpper becomes false and the getter falls back to the default
      /// instance.
      /// </summary>
      public Builder ClearScramVoltUpper() {
        PrepareBuilder();
        result.hasScramVoltUpper = false;
        result.scramVoltUpper_ = null;
        return this;
      }
      
      ///<summary>
      ///Scram电压控制下限
      ///</summary>
      public bool HasScramVoltLower {
        get { return result.hasScramVoltLower; }
      }
      public global::google.protobuf.FloatValue ScramVoltLower {
        get { return result.ScramVoltLower; }
        set { SetScramVoltLower(value); }
      }
      public Builder SetScramVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScramVoltLower = true;
        result.scramVoltLower_ = value;
        return this;
      }
      public Builder SetScramVoltLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScramVoltLower = true;
        result.scramVoltLower_ = builderForValue.Build();
        return this;
      }
      public Builder MergeScramVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScramVoltLower &&
            result.scramVoltLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.scramVoltLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.scramVoltLower_).MergeFrom(value).BuildPartial();
        } else {
          result.scramVoltLower_ = value;
        }
        result.hasScramVoltLower = true;
        return this;
      }
      public Builder ClearScramVoltLower() {
        PrepareBuilder();
        result.hasScramVoltLower = false;
        result.scramVoltLower_ = null;
        return this;
      }
      
      ///<summary>
      ///温度早期警示线
      ///</summary>
      public bool HasTempEarlyWarning {
        get { return result.hasTempEarlyWarning; }
      }
      public global::google.protobuf.FloatValue TempEarlyWarning {
        get { return result.TempEarlyWarning; }
        set { SetTempEarlyWarning(value); }
      }
      public Builder SetTempEarlyWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempEarlyWarning = true;
        result.tempEarlyWarning_ = value;
        return this;
      }
      public Builder SetTempEarlyWarning(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempEarlyWarning = true;
        result.tempEarlyWarning_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Follows the same merge rules as the other FloatValue fields, for field 6.
      /// </summary>
      public Builder MergeTempEarlyWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempEarlyWarning &&
            result.tempEarlyWarning_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempEarlyWarning_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempEarlyWarning_).MergeFrom(value).BuildPartial();
        } else {
          result.tempEarlyWarning_ = value;
        }
        result.hasTempEarlyWarning = true;
        return this;
      }
      public Builder ClearTempEarlyWarning() {
        PrepareBuilder();
        result.hasTempEarlyWarning = false;
        result.tempEarlyWarning_ = null;
        return this;
      }
      
      ///<summary>
      ///温度警告线
      ///</summary>
      public bool HasTempWarning {
        get { return result.hasTempWarning; }
      }
      public global::google.protobuf.FloatValue TempWarning {
        get { return result.TempWarning; }
        set { SetTempWarning(value); }
      }
      public Builder SetTempWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTempWarning = true;
        result.tempWarning_ = value;
        return this;
      }
      public Builder SetTempWarning(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTempWarning = true;
        result.tempWarning_ = builderForValue.Build();
        return this;
      }
      public Builder MergeTempWarning(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTempWarning &&
            result.tempWarning_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.tempWarning_ = global::google.protobuf.FloatValue.CreateBuilder(result.tempWarning_).MergeFrom(value).BuildPartial();
        } else {
          result.tempWarning_ = value;
        }
        result.hasTempWarning = true;
        return this;
      }
      public Builder ClearTempWarning() {
        PrepareBuilder();
        result.hasTempWarning = false;
        result.tempWarning_ = null;
        return this;
      }
      
      public bool HasFreeCurrH {
        get { return result.hasFreeCurrH; }
      }
      public global::google.protobuf.FloatValue FreeCurrH {
        get { return result.FreeCurrH; }
        set { SetFreeCurrH(value); }
      }
      public Builder SetFreeCurrH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFreeCurrH = true;
        result.freeCurrH_ = value;
        return this;
      }
      public Builder SetFreeCurrH(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFreeCurrH = true;
        result.freeCurrH_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 8. A present non-default value is combined with the incoming one;
      /// otherwise the incoming value is stored directly.
      /// </summary>
      public Builder MergeFreeCurrH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFreeCurrH &&
            result.freeCurrH_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.freeCurrH_ = global::google.protobuf.FloatValue.CreateBuilder(result.freeCurrH_).MergeFrom(value).BuildPartial();
        } else {
          result.freeCurrH_ = value;
        }
        result.hasFreeCurrH = true;
        return this;
      }
      public Builder ClearFreeCurrH() {
        PrepareBuilder();
        result.hasFreeCurrH = false;
        result.freeCurrH_ = null;
        return this;
      }
      
      public bool HasFreeCurrL {
        get { return result.hasFreeCurrL; }
      }
      public global::google.protobuf.FloatValue FreeCurrL {
        get { return result.FreeCurrL; }
        set { SetFreeCurrL(value); }
      }
      public Builder SetFreeCurrL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFreeCurrL = true;
        result.freeCurrL_ = value;
        return this;
      }
      public Builder SetFreeCurrL(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFreeCurrL = true;
        result.freeCurrL_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFreeCurrL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFreeCurrL &&
            result.freeCurrL_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.freeCurrL_ = global::google.protobuf.FloatValue.CreateBuilder(result.freeCurrL_).MergeFrom(value).BuildPartial();
        } else {
          result.freeCurrL_ = value;
        }
        result.hasFreeCurrL = true;
        return this;
      }
      public Builder ClearFreeCurrL() {
        PrepareBuilder();
        result.hasFreeCurrL = false;
        result.freeCurrL_ = null;
        return this;
      }
      
      /// <summary>
      /// Returns the list inside result after PrepareBuilder, so edits made through it change the
      /// message being built directly. A reference kept across BuildPartial points at the frozen
      /// list of the built message, not at the list of the Builder's next copy.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TStepThrowParam> ThrowParamList {
        get { return PrepareBuilder().throwParam_; }
      }
      /// <summary>
      /// Reads without PrepareBuilder, so counting does not trigger a copy.
      /// </summary>
      public int ThrowParamCount {
        get { return result.ThrowParamCount; }
      }
      public global::BTSPLUS.TStepThrowParam GetThrowParam(int index) {
        return result.GetThrowParam(index);
      }
      /// <summary>
      /// Replaces the entry at index. The index must lie within 0..ThrowParamCount-1, or the list's
      /// indexer throws.
      /// </summary>
      public Builder SetThrowParam(int index, global::BTSPLUS.TStepThrowParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.throwParam_[index] = value;
        return this;
      }
      public Builder SetThrowParam(int index, global::BTSPLUS.TStepThrowParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.throwParam_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Adds at the end of the list. A null value throws before the Builder changes.
      /// </summary>
      public Builder AddThrowParam(global::BTSPLUS.TStepThrowParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.throwParam_.Add(value);
        return this;
      }
      public Builder AddThrowParam(global::BTSPLUS.TStepThrowParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.throwParam_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends each element of values, in order, after the current entries.
      /// </summary>
      public Builder AddRangeThrowParam(scg::IEnumerable<global::BTSPLUS.TStepThrowParam> values) {
        PrepareBuilder();
        result.throwParam_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list in place. A shared result is copied first, so a message already built
      /// keeps its entries.
      /// </summary>
      public Builder ClearThrowParam() {
        PrepareBuilder();
        result.throwParam_.Clear();
        return this;
      }
      
      ///<summary>
      ///外部设备映射信息
      ///</summary>
      public bool HasExternalDevMapInfo {
        get { return result.hasExternalDevMapInfo; }
      }
      public global::BTSPLUS.TExternalDevMapInfo ExternalDevMapInfo {
        get { return result.ExternalDevMapInfo; }
        set { SetExternalDevMapInfo(value); }
      }
      public Builder SetExternalDevMapInfo(global::BTSPLUS.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExternalDevMapInfo = true;
        result.externalDevMapInfo_ = value;
        return this;
      }
      public Builder SetExternalDevMapInfo(global::BTSPLUS.TExternalDevMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExternalDevMapInfo = true;
        result.externalDevMapInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Follows the same rule as the FloatValue merges. A present, non-default value is combined
      /// with the incoming one through a TExternalDevMapInfo builder; otherwise the incoming value
      /// is stored directly.
      /// </summary>
      public Builder MergeExternalDevMapInfo(global::BTSPLUS.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExternalDevMapInfo &&
            result.externalDevMapInfo_ != global::BTSPLUS.TExternalDevMapInfo.DefaultInstance) {
            result.externalDevMapInfo_ = global::BTSPLUS.TExternalDevMapInfo.CreateBuilder(result.externalDevMapInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.externalDevMapInfo_ = value;
        }
        result.hasExternalDevMapInfo = true;
        return this;
      }
      public Builder ClearExternalDevMapInfo() {
        PrepareBuilder();
        result.hasExternalDevMapInfo = false;
        result.externalDevMapInfo_ = null;
        return this;
      }
      
      ///<summary>
      ///周期统计信息
      ///</summary>
      public bool HasCycleStatics {
        get { return result.hasCycleStatics; }
      }
      public global::BTSPLUS.TCycleStatistics CycleStatics {
        get { return result.CycleStatics; }
        set { SetCycleStatics(value); }
      }
      public Builder SetCycleStatics(global::BTSPLUS.TCycleStatistics value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCycleStatics = true;
        result.cycleStatics_ = value;
        return this;
      }
      public Builder SetCycleStatics(global::BTSPLUS.TCycleStatistics.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCycleStatics = true;
        result.cycleStatics_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into field 12 by the same rule, using a TCycleStatistics builder when a non-default
      /// value is already present.
      /// </summary>
      public Builder MergeCycleStatics(global::BTSPLUS.TCycleStatistics value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCycleStatics &&
            result.cycleStatics_ != global::BTSPLUS.TCycleStatistics.DefaultInstance) {
            result.cycleStatics_ = global::BTSPLUS.TCycleStatistics.CreateBuilder(result.cycleStatics_).MergeFrom(value).BuildPartial();
        } else {
          result.cycleStatics_ = value;
        }
        result.hasCycleStatics = true;
        return this;
      }
      /// <summary>
      /// Clears field 12. Afterward CycleStatics reads as TCycleStatistics.DefaultInstance and
      /// WriteTo leaves it out.
      /// </summary>
      public Builder ClearCycleStatics() {
        PrepareBuilder();
        result.hasCycleStatics = false;
        result.cycleStatics_ = null;
        return this;
      }
    }
    /// <summary>
    /// Reading StepInfo.Descriptor forces StepInfo's static initialization to run before this type
    /// is first used. The result of the comparison is discarded.
    /// </summary>
    static TProtoStepGlobalProtect() {
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }
  }
}
