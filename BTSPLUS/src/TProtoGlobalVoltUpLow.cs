/*
 * Defines TProtoGlobalVoltUpLow, an immutable Protocol Buffers message with two TCndOperator enum
 * fields (OperatorConditionH, OperatorConditionL), two FloatValue wrapper fields (VoltH, VoltL)
 * and one UInt32Value wrapper field (liveTime), plus its nested Builder. Messages come from
 * ParseFrom/ParseDelimitedFrom or from a Builder; each path fills a Builder through MergeFrom and
 * then freezes the result. The Builder uses copy-on-write: it points at a read-only instance until
 * the first change, then copies it into a private instance. WriteTo and SerializedSize walk the
 * same has-flags in field-number order, and the descriptor and reflection accessor table are
 * supplied by StepInfo.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoGlobalVoltUpLow : pb::GeneratedMessage<TProtoGlobalVoltUpLow, TProtoGlobalVoltUpLow.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every has-flag false; Builder() and Clear() point at it, and
    /// MergeFrom skips it by reference.
    /// </summary>
    private static readonly TProtoGlobalVoltUpLow defaultInstance = new TProtoGlobalVoltUpLow().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order (uppercase letters sort before the lowercase "liveTime"), which the
    /// Array.BinarySearch in MergeFrom needs; indexes follow this sort, not field numbers.
    /// </summary>
    private static readonly string[] _tProtoGlobalVoltUpLowFieldNames = new string[] { "OperatorConditionH", "OperatorConditionL", "VoltH", "VoltL", "liveTime" };
    /// <summary>
    /// Wire tags aligned by index with the names array, each being (field number &lt;&lt; 3) | wire
    /// type: OperatorConditionH is 1&lt;&lt;3|0 = 8 (varint), VoltH is 2&lt;&lt;3|2 = 18
    /// (length-delimited), OperatorConditionL 24, VoltL 34, liveTime 42.
    /// </summary>
    private static readonly uint[] _tProtoGlobalVoltUpLowFieldTags = new uint[] { 8, 24, 18, 34, 42 };

    public const int OperatorConditionHFieldNumber = 1;
    /// <summary>
    /// Each field keeps a separate has-flag, so a field explicitly set to a default value is still
    /// written, while an unset one is skipped.
    /// </summary>
    private bool hasOperatorConditionH;
    private global::BTSPLUS.TCndOperator operatorConditionH_;

    public const int VoltHFieldNumber = 2;
    private bool hasVoltH;
    /// <summary>
    /// Stays null while absent; the VoltH getter then returns FloatValue.DefaultInstance instead of
    /// null.
    /// </summary>
    private global::google.protobuf.FloatValue voltH_;

    public const int OperatorConditionLFieldNumber = 3;
    private bool hasOperatorConditionL;
    private global::BTSPLUS.TCndOperator operatorConditionL_;

    public const int VoltLFieldNumber = 4;
    private bool hasVoltL;
    private global::google.protobuf.FloatValue voltL_;

    public const int LiveTimeFieldNumber = 5;
    private bool hasLiveTime;
    private global::google.protobuf.UInt32Value liveTime_;

    /// <summary>
    /// Private so that instances come only from the default instance or from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TProtoGlobalVoltUpLow() { }

    public static TProtoGlobalVoltUpLow DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoGlobalVoltUpLow DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoGlobalVoltUpLow ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      // The descriptor lives in StepInfo; the static constructor below reads StepInfo.Descriptor
      // so that StepInfo is initialized before this type is used.
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoGlobalVoltUpLow__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoGlobalVoltUpLow, TProtoGlobalVoltUpLow.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoGlobalVoltUpLow__FieldAccessorTable; }
    }
    
    public bool HasOperatorConditionH {
      get { return hasOperatorConditionH; }
    }
    public global::BTSPLUS.TCndOperator OperatorConditionH {
      get { return operatorConditionH_; }
    }
    
    public bool HasVoltH {
      get { return hasVoltH; }
    }
    public global::google.protobuf.FloatValue VoltH {
      // Returns the shared empty FloatValue when unset, so callers must check HasVoltH to tell
      // "absent" from "present but empty".
      get { return voltH_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasOperatorConditionL {
      get { return hasOperatorConditionL; }
    }
    public global::BTSPLUS.TCndOperator OperatorConditionL {
      get { return operatorConditionL_; }
    }
    
    public bool HasVoltL {
      get { return hasVoltL; }
    }
    public global::google.protobuf.FloatValue VoltL {
      get { return voltL_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasLiveTime {
      get { return hasLiveTime; }
    }
    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }
    
    /// <summary>
    /// No field is required, so every instance counts as initialized and BuildParsed never fails on
    /// missing fields.
    /// </summary>
    public override bool IsInitialized {
      get { 
        return true;
      }
    }
    
    /// <summary>
    /// Writes only fields whose has-flag is set, in ascending field-number order 1 to 5, then any
    /// unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills the memoized size before any nested message is written.
      int size = SerializedSize;
      string[] field_names = _tProtoGlobalVoltUpLowFieldNames;
      if (hasOperatorConditionH) {
        // The name index is the position in the sorted names array, not the field number:
        // OperatorConditionH is at 0, OperatorConditionL at 1, VoltH at 2, VoltL at 3, liveTime at
        // 4.
        output.WriteEnum(1, field_names[0], (int) OperatorConditionH, OperatorConditionH);
      }
      if (hasVoltH) {
        output.WriteMessage(2, field_names[2], VoltH);
      }
      if (hasOperatorConditionL) {
        output.WriteEnum(3, field_names[1], (int) OperatorConditionL, OperatorConditionL);
      }
      if (hasVoltL) {
        output.WriteMessage(4, field_names[3], VoltL);
      }
      if (hasLiveTime) {
        output.WriteMessage(5, field_names[4], LiveTime);
      }
      // Unknown fields, including enum numbers that TCndOperator does not define, are written back
      // so they survive a parse and re-serialize round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// Returns the cached size when one exists; -1 marks "not computed yet".
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Written once by CalcSerializedSize and never reset.
    /// </summary>
    private int memoizedSerializedSize = -1;
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasOperatorConditionH) {
        // An enum field costs one tag byte plus its varint; a value below 128 takes one byte, so
        // the total is 2 bytes.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) OperatorConditionH);
      }
      if (hasVoltH) {
        // A message field costs its tag, a varint length and the nested bytes; a FloatValue with
        // its float set is 5 bytes inside (tag plus fixed 4 bytes), so 1 + 1 + 5 = 7 bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(2, VoltH);
      }
      if (hasOperatorConditionL) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) OperatorConditionL);
      }
      if (hasVoltL) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, VoltL);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh Builder and freezes it with
    /// BuildParsed; the overloads differ only in input type and in whether an extension registry is
    /// passed.
    /// </summary>
    public static TProtoGlobalVoltUpLow ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static TProtoGlobalVoltUpLow ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static TProtoGlobalVoltUpLow ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Needs no work because Builder stops writing to an instance once resultIsReadOnly is set; the
    /// instance itself is returned.
    /// </summary>
    private TProtoGlobalVoltUpLow MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new Builder shares the prototype without copying and copies it only on its first change.
    /// </summary>
    public static Builder CreateBuilder(TProtoGlobalVoltUpLow prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoGlobalVoltUpLow, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// True while result may be shared (the default instance, a prototype or an already built
      /// message), which means it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoGlobalVoltUpLow result;

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoGlobalVoltUpLow cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Every setter, clearer and merge calls this first: on the first write it makes a new
      /// instance and copies the old fields into it, so shared or already built messages are never
      /// changed.
      /// </summary>
      private TProtoGlobalVoltUpLow PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoGlobalVoltUpLow original = result;
          result = new TProtoGlobalVoltUpLow();
          resultIsReadOnly = false;
          // resultIsReadOnly is cleared before this merge, because MergeFrom calls PrepareBuilder
          // again and would otherwise loop into another copy.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoGlobalVoltUpLow MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any private instance and points back at the shared default without copying.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      /// <summary>
      /// A read-only result can be shared by the clone; a private one is copied by merging, so the
      /// two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoGlobalVoltUpLow.Descriptor; }
      }
      
      public override TProtoGlobalVoltUpLow DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoGlobalVoltUpLow.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and hands out result; later changes through this Builder trigger a new copy in
      /// PrepareBuilder, so the returned message does not change.
      /// </summary>
      public override TProtoGlobalVoltUpLow BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of this type take the typed merge below; any other IMessage goes to the base
        // class's general merge.
        if (other is TProtoGlobalVoltUpLow) {
          return MergeFrom((TProtoGlobalVoltUpLow) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoGlobalVoltUpLow other) {
        // Merging the shared empty message changes nothing, so it returns before PrepareBuilder
        // and keeps the Builder read-only.
        if (other == global::BTSPLUS.TProtoGlobalVoltUpLow.DefaultInstance) return this;
        PrepareBuilder();
        // Enum fields are replaced when present in other, while the three message fields are
        // merged into existing values.
        if (other.HasOperatorConditionH) {
          OperatorConditionH = other.OperatorConditionH;
        }
        if (other.HasVoltH) {
          MergeVoltH(other.VoltH);
        }
        if (other.HasOperatorConditionL) {
          OperatorConditionL = other.OperatorConditionL;
        }
        if (other.HasVoltL) {
          MergeVoltL(other.VoltL);
        }
        if (other.HasLiveTime) {
          MergeLiveTime(other.LiveTime);
        }
        // Unknown fields from both messages are combined rather than replaced.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, routing each known tag to its
      /// field and keeping everything else as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, starting from the fields already
        // held, and stored back once at the end.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from inputs that identify fields by name; the name
          // is turned into its wire tag through the two parallel arrays.
          if(tag == 0 && field_name != null) {
            // For example "VoltL" is found at index 3, which maps to tag 34 and reaches the VoltL
            // case below.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoGlobalVoltUpLowFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoGlobalVoltUpLowFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised names are stored as unknown fields and the switch is skipped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is not a valid protobuf tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; the unknown fields
              // collected so far are committed before returning.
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
              object unknown;
              // ReadEnum returns false when the number read is not a defined TCndOperator value,
              // leaving the field and its has-flag unchanged.
              if(input.ReadEnum(ref result.operatorConditionH_, out unknown)) {
                result.hasOperatorConditionH = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // The undefined number is kept as a varint unknown field under field number 1 so
                // it is written back out unchanged.
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              // If the field already holds a value, the new bytes are merged into a copy of it, so
              // repeated occurrences of the field combine as protobuf requires.
              if (result.hasVoltH) {
                subBuilder.MergeFrom(VoltH);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the property setter, which runs SetVoltH and sets hasVoltH.
              VoltH = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              object unknown;
              if(input.ReadEnum(ref result.operatorConditionL_, out unknown)) {
                result.hasOperatorConditionL = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // The same as field 1: an undefined number is kept as unknown field 3.
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVoltL) {
                subBuilder.MergeFrom(VoltL);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltL = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LiveTime = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        // Unknown fields are replaced only when some were collected.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasOperatorConditionH {
        get { return result.hasOperatorConditionH; }
      }
      public global::BTSPLUS.TCndOperator OperatorConditionH {
        get { return result.OperatorConditionH; }
        set { SetOperatorConditionH(value); }
      }
      /// <summary>
      /// Any TCndOperator value is accepted and marks the field present.
      /// </summary>
      public Builder SetOperatorConditionH(global::BTSPLUS.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorConditionH = true;
        result.operatorConditionH_ = value;
        return this;
      }
      public Builder ClearOperatorConditionH() {
        PrepareBuilder();
        result.hasOperatorConditionH = false;
        // Clearing resets the value to coNone and the has-flag to false, so the field is left out
        // of WriteTo.
        result.operatorConditionH_ = global::BTSPLUS.TCndOperator.coNone;
        return this;
      }
      
      public bool HasVoltH {
        get { return result.hasVoltH; }
      }
      public global::google.protobuf.FloatValue VoltH {
        get { return result.VoltH; }
        set { SetVoltH(value); }
      }
      /// <summary>
      /// Null is refused with an exception before the Builder copies its result, so a failed call
      /// leaves the state unchanged.
      /// </summary>
      public Builder SetVoltH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltH = true;
        result.voltH_ = value;
        return this;
      }
      public Builder SetVoltH(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltH = true;
        // Build is called on the passed builder, so later changes to that builder do not reach
        // this message.
        result.voltH_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVoltH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A field-by-field merge happens only when a non-default value is already present;
        // otherwise value is stored as is by reference.
        if (result.hasVoltH &&
            result.voltH_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.voltH_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltH_).MergeFrom(value).BuildPartial();
        } else {
          result.voltH_ = value;
        }
        result.hasVoltH = true;
        return this;
      }
      public Builder ClearVoltH() {
        PrepareBuilder();
        result.hasVoltH = false;
        // Setting null makes the getter return FloatValue.DefaultInstance again.
        result.voltH_ = null;
        return this;
      }
      
      public bool HasOperatorConditionL {
        get { return result.hasOperatorConditionL; }
      }
      public global::BTSPLUS.TCndOperator OperatorConditionL {
        get { return result.OperatorConditionL; }
        set { SetOperatorConditionL(value); }
      }
      public Builder SetOperatorConditionL(global::BTSPLUS.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorConditionL = true;
        result.operatorConditionL_ = value;
        return this;
      }
      public Builder ClearOperatorConditionL() {
        PrepareBuilder();
        result.hasOperatorConditionL = false;
        result.operatorConditionL_ = global::BTSPLUS.TCndOperator.coNone;
        return this;
      }
      
      public bool HasVoltL {
        get { return result.hasVoltL; }
      }
      public global::google.protobuf.FloatValue VoltL {
        get { return result.VoltL; }
        set { SetVoltL(value); }
      }
      public Builder SetVoltL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltL = true;
        result.voltL_ = value;
        return this;
      }
      public Builder SetVoltL(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltL = true;
        result.voltL_ = builderForValue.Build();
        return this;
      }
      public Builder MergeVoltL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltL &&
            result.voltL_ != global::google.protobuf.FloatValue.DefaultInstance) {
            // Fields set in value overwrite those in the current VoltL, and the merged copy
            // replaces the stored instance.
            result.voltL_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltL_).MergeFrom(value).BuildPartial();
        } else {
          result.voltL_ = value;
        }
        result.hasVoltL = true;
        return this;
      }
      public Builder ClearVoltL() {
        PrepareBuilder();
        result.hasVoltL = false;
        result.voltL_ = null;
        return this;
      }
      
      public bool HasLiveTime {
        get { return result.hasLiveTime; }
      }
      public global::google.protobuf.UInt32Value LiveTime {
        get { return result.LiveTime; }
        set { SetLiveTime(value); }
      }
      public Builder SetLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }
      public Builder SetLiveTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = builderForValue.Build();
        return this;
      }
      public Builder MergeLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLiveTime &&
            result.liveTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // The same merge rule as VoltH and VoltL, applied to the UInt32Value of liveTime.
            result.liveTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.liveTime_).MergeFrom(value).BuildPartial();
        } else {
          result.liveTime_ = value;
        }
        result.hasLiveTime = true;
        return this;
      }
      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        result.liveTime_ = null;
        return this;
      }
    }
    /// <summary>
    /// Reading StepInfo.Descriptor makes sure StepInfo's static initialization has run; the
    /// comparison result is discarded.
    /// </summary>
    static TProtoGlobalVoltUpLow() {
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }
  }
  
}
