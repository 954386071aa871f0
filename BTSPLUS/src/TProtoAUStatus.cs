/*
 * Holds one status message: an optional unsigned FixLevel plus nine repeated fields of floats,
 * unsigned ints, byte strings and nested TProtoAUStatusItem messages, with the protocol buffers
 * binary encoding to read and write them. A built instance is frozen, and the nested Builder edits
 * a private copy that PrepareBuilder creates only on the first change. BuildPartial freezes that
 * copy and hands it out. Parsing goes from ParseFrom into Builder.MergeFrom, which dispatches on
 * wire tags into the lists. Writing goes through WriteTo, which first memoizes the byte count
 * through CalcSerializedSize. Descriptor and accessor tables come from PlcStatusInfo, whose static
 * setup the static constructor forces.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  #region Messages
  /// <summary>
  /// Immutable message type. Every change goes through Builder, which never alters an instance that
  /// has already been handed out.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class TProtoAUStatus : pb::GeneratedMessage<TProtoAUStatus, TProtoAUStatus.Builder>, ProtoInterface {
    private TProtoAUStatus() { }
    /// <summary>
    /// Built once and frozen, then shared by every new Builder and by Clear. MergeFrom compares
    /// against it by reference to skip work.
    /// </summary>
    private static readonly TProtoAUStatus defaultInstance = new TProtoAUStatus().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order because MergeFrom looks names up with Array.BinarySearch. A new
    /// field must be inserted at its sorted position, with its tag at the same index in the next
    /// array.
    /// </summary>
    private static readonly string[] _tProtoAUStatusFieldNames = new string[] { "BarCode", "BatSerialNo", "FixComeFrom", "FixLevel", "LocationAddr", "RealPress", "SetPress", "SetTemp", "Status", "Temp" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type, paired by index with the name above.
    /// FixLevel 8 = 1&lt;&lt;3|0 (varint), Temp 29 = 3&lt;&lt;3|5 (fixed 32-bit), BarCode 58 =
    /// 7&lt;&lt;3|2 (length-delimited).
    /// </summary>
    private static readonly uint[] _tProtoAUStatusFieldTags = new uint[] { 58, 64, 48, 8, 72, 37, 45, 85, 18, 29 };
    public static TProtoAUStatus DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TProtoAUStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override TProtoAUStatus ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoAUStatus__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<TProtoAUStatus, TProtoAUStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoAUStatus__FieldAccessorTable; }
    }
    
    public const int FixLevelFieldNumber = 1;
    /// <summary>
    /// Tracked apart from the value so that an explicit 0 can be told from "never set". WriteTo
    /// emits FixLevel only when this is true.
    /// </summary>
    private bool hasFixLevel;
    private uint fixLevel_;
    public bool HasFixLevel {
      get { return hasFixLevel; }
    }
    [global::System.CLSCompliant(false)]
    public uint FixLevel {
      get { return fixLevel_; }
    }
    
    public const int StatusFieldNumber = 2;
    /// <summary>
    /// Each repeated field keeps its elements in a PopsicleList, which MakeReadOnly freezes once
    /// the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoAUStatusItem> status_ = new pbc::PopsicleList<global::BTSPLUS.TProtoAUStatusItem>();
    public scg::IList<global::BTSPLUS.TProtoAUStatusItem> StatusList {
      get { return status_; }
    }
    public int StatusCount {
      get { return status_.Count; }
    }
    public global::BTSPLUS.TProtoAUStatusItem GetStatus(int index) {
      return status_[index];
    }
    
    public const int TempFieldNumber = 3;
    private pbc::PopsicleList<float> temp_ = new pbc::PopsicleList<float>();
    public scg::IList<float> TempList {
      // The read-only wrapper stops callers from editing the list. The Count and Get members below
      // read the underlying list directly.
      get { return pbc::Lists.AsReadOnly(temp_); }
    }
    public int TempCount {
      get { return temp_.Count; }
    }
    public float GetTemp(int index) {
      return temp_[index];
    }
    
    public const int RealPressFieldNumber = 4;
    private pbc::PopsicleList<float> realPress_ = new pbc::PopsicleList<float>();
    public scg::IList<float> RealPressList {
      get { return pbc::Lists.AsReadOnly(realPress_); }
    }
    public int RealPressCount {
      get { return realPress_.Count; }
    }
    public float GetRealPress(int index) {
      return realPress_[index];
    }
    
    public const int SetPressFieldNumber = 5;
    private pbc::PopsicleList<float> setPress_ = new pbc::PopsicleList<float>();
    public scg::IList<float> SetPressList {
      get { return pbc::Lists.AsReadOnly(setPress_); }
    }
    public int SetPressCount {
      get { return setPress_.Count; }
    }
    public float GetSetPress(int index) {
      return setPress_[index];
    }
    
    public const int BarCodeFieldNumber = 7;
    private pbc::PopsicleList<pb::ByteString> barCode_ = new pbc::PopsicleList<pb::ByteString>();
    public scg::IList<pb::ByteString> BarCodeList {
      get { return pbc::Lists.AsReadOnly(barCode_); }
    }
    public int BarCodeCount {
      get { return barCode_.Count; }
    }
    public pb::ByteString GetBarCode(int index) {
      return barCode_[index];
    }
    
    public const int BatSerialNoFieldNumber = 8;
    private pbc::PopsicleList<uint> batSerialNo_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> BatSerialNoList {
      get { return pbc::Lists.AsReadOnly(batSerialNo_); }
    }
    public int BatSerialNoCount {
      get { return batSerialNo_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetBatSerialNo(int index) {
      return batSerialNo_[index];
    }
    
    /// <summary>
    /// Field number 6 is declared after 7 and 8 here, but WriteTo still emits fields in ascending
    /// number order, so FixComeFrom goes out before BarCode.
    /// </summary>
    public const int FixComeFromFieldNumber = 6;
    private pbc::PopsicleList<uint> fixComeFrom_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> FixComeFromList {
      get { return pbc::Lists.AsReadOnly(fixComeFrom_); }
    }
    public int FixComeFromCount {
      get { return fixComeFrom_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetFixComeFrom(int index) {
      return fixComeFrom_[index];
    }
    
    public const int LocationAddrFieldNumber = 9;
    private pbc::PopsicleList<uint> locationAddr_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> LocationAddrList {
      get { return pbc::Lists.AsReadOnly(locationAddr_); }
    }
    public int LocationAddrCount {
      get { return locationAddr_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetLocationAddr(int index) {
      return locationAddr_[index];
    }
    
    public const int SetTempFieldNumber = 10;
    private pbc::PopsicleList<float> setTemp_ = new pbc::PopsicleList<float>();
    public scg::IList<float> SetTempList {
      get { return pbc::Lists.AsReadOnly(setTemp_); }
    }
    public int SetTempCount {
      get { return setTemp_.Count; }
    }
    public float GetSetTemp(int index) {
      return setTemp_[index];
    }
    
    public override bool IsInitialized {
      get {
        // Returns true unconditionally, so no check in this class ever rejects a message for
        // missing fields.
        return true;
      }
    }
    
    /// <summary>
    /// Computes and memoizes the size first, then writes fields in ascending field number order, 1
    /// through 10. An unset FixLevel and empty lists produce no bytes. Unknown fields collected
    /// during parsing are appended last, so they survive a read-and-write round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The indexes point into the sorted name array, not into field numbers. For example,
      // field_names[3] is "FixLevel" and field_names[8] is "Status".
      string[] field_names = _tProtoAUStatusFieldNames;
      if (hasFixLevel) {
        output.WriteUInt32(1, field_names[3], FixLevel);
      }
      if (status_.Count > 0) {
        output.WriteMessageArray<global::BTSPLUS.TProtoAUStatusItem>(2, field_names[8], status_);
      }
      if (temp_.Count > 0) {
        // Float lists are written unpacked, with each element carrying its own one-byte tag.
        // CalcSerializedSize counts them the same way.
        output.WriteFloatArray(3, field_names[9], temp_);
      }
      if (realPress_.Count > 0) {
        output.WriteFloatArray(4, field_names[5], realPress_);
      }
      if (setPress_.Count > 0) {
        output.WriteFloatArray(5, field_names[6], setPress_);
      }
      if (fixComeFrom_.Count > 0) {
        output.WriteUInt32Array(6, field_names[2], fixComeFrom_);
      }
      if (barCode_.Count > 0) {
        output.WriteBytesArray(7, field_names[0], barCode_);
      }
      if (batSerialNo_.Count > 0) {
        output.WriteUInt32Array(8, field_names[1], batSerialNo_);
      }
      if (locationAddr_.Count > 0) {
        output.WriteUInt32Array(9, field_names[4], locationAddr_);
      }
      if (setTemp_.Count > 0) {
        output.WriteFloatArray(SetTempFieldNumber, field_names[7], setTemp_);
      }
      // Re-emits fields that this type did not recognise when it was parsed.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means "not yet computed". A real size is never negative, so any other value is returned
    /// as is.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds up tag bytes and payload bytes for every present field, plus the unknown fields, and
    /// caches the total. The result must match exactly what WriteTo emits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasFixLevel) {
        // The size includes the one-byte tag and the varint value. For example, FixLevel 300 needs
        // two varint bytes, so it adds 1 + 2 = 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FixLevel);
      }
      {
        foreach (global::BTSPLUS.TProtoAUStatusItem element in StatusList) {
          // Each nested item counts its tag, its length prefix and its own serialized size.
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
      }
      {
        int dataSize = 0;
        // Floats are always 4 bytes, and each element adds one tag byte. For example, 3
        // temperatures give 12 + 3 = 15 bytes.
        dataSize = 4 * temp_.Count;
        size += dataSize;
        size += 1 * temp_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * realPress_.Count;
        size += dataSize;
        size += 1 * realPress_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * setPress_.Count;
        size += dataSize;
        size += 1 * setPress_.Count;
      }
      {
        int dataSize = 0;
        foreach (pb::ByteString element in BarCodeList) {
          // Each byte string costs a varint length plus its bytes. A 10-byte code counts 11 here,
          // and then 1 more for its tag below, for 12 in total.
          dataSize += pb::CodedOutputStream.ComputeBytesSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * barCode_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in BatSerialNoList) {
          // Unsigned values are varints of 1 to 5 bytes. For example, 5 costs 1 byte and 200 costs
          // 2.
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * batSerialNo_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in FixComeFromList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * fixComeFrom_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in LocationAddrList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * locationAddr_.Count;
      }
      {
        int dataSize = 0;
        // Field 10 with wire type 5 has tag 85. That is below 128, so its tag still fits in one
        // byte.
        dataSize = 4 * setTemp_.Count;
        size += dataSize;
        size += 1 * setTemp_.Count;
      }
      size += UnknownFields.SerializedSize;
      // The size is cached, and SerializedSize returns the cached value from then on without
      // recounting.
      memoizedSerializedSize = size;
      return size;
    }
    public static TProtoAUStatus ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload starts from an empty builder, merges the input into it and returns
      // the frozen result.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a length prefix first, so that several messages can be read one
    /// after another from the same stream.
    /// </summary>
    public static TProtoAUStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TProtoAUStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TProtoAUStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes all nine lists in place and returns this instance, so the default-instance
    /// initializer and BuildPartial can chain the call. FixLevel has no setter on the message
    /// itself.
    /// </summary>
    private TProtoAUStatus MakeReadOnly() {
      status_.MakeReadOnly();
      temp_.MakeReadOnly();
      realPress_.MakeReadOnly();
      setPress_.MakeReadOnly();
      barCode_.MakeReadOnly();
      batSerialNo_.MakeReadOnly();
      fixComeFrom_.MakeReadOnly();
      locationAddr_.MakeReadOnly();
      setTemp_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() {
      return new Builder();
    }
    /// <summary>
    /// The new builder shares this instance and copies it only when the first change is made.
    /// </summary>
    public override Builder ToBuilder() {
      return CreateBuilder(this);
    }
    public override Builder CreateBuilderForType() {
      return new Builder();
    }
    public static Builder CreateBuilder(TProtoAUStatus prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<TProtoAUStatus, Builder> {
      /// <summary>
      /// True while result is shared or already handed out. Every mutating builder member calls
      /// PrepareBuilder, which replaces result with a private copy before writing.
      /// </summary>
      private bool resultIsReadOnly;
      private TProtoAUStatus result;
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = TProtoAUStatus.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TProtoAUStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write: if result is frozen, a fresh instance is created and the old contents are
      /// merged into it. For example, CreateBuilder(msg) followed by AddTemp(1f) leaves msg
      /// untouched and edits the copy.
      /// </summary>
      private TProtoAUStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAUStatus original = result;
          result = new TProtoAUStatus();
          resultIsReadOnly = false;
          // The read-only flag is cleared before merging, so the PrepareBuilder call inside
          // MergeFrom does not copy a second time. Merging the default instance returns at once
          // and leaves the new instance empty.
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override TProtoAUStatus MessageBeingBuilt {
        // Routes base class access through PrepareBuilder, so whatever the base class changes is
        // always the private copy.
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        // Resets to the shared default without allocating. The next change will create a fresh
        // instance.
        result = TProtoAUStatus.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A frozen result can be shared by the clone. A result still being edited is copied through
      /// MergeFrom, so the two builders do not affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoAUStatus.Descriptor; }
      }
      
      public override TProtoAUStatus DefaultInstanceForType {
        get { return global::BTSPLUS.TProtoAUStatus.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the current instance and marks it read-only. Any later change on this builder
      /// copies first, so the message returned here never changes.
      /// </summary>
      public override TProtoAUStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of another type fall back to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAUStatus) {
          return MergeFrom((TProtoAUStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(TProtoAUStatus other) {
        // Reference comparison. Merging the shared default adds nothing, so the copy is skipped.
        if (other == global::BTSPLUS.TProtoAUStatus.DefaultInstance) return this;
        PrepareBuilder();
        // FixLevel is overwritten only when the other message has it set. Lists are appended
        // instead: merging temperatures [1,2] with [3] gives [1,2,3].
        if (other.HasFixLevel) {
          FixLevel = other.FixLevel;
        }
        if (other.status_.Count != 0) {
          result.status_.Add(other.status_);
        }
        if (other.temp_.Count != 0) {
          result.temp_.Add(other.temp_);
        }
        if (other.realPress_.Count != 0) {
          result.realPress_.Add(other.realPress_);
        }
        if (other.setPress_.Count != 0) {
          result.setPress_.Add(other.setPress_);
        }
        if (other.barCode_.Count != 0) {
          result.barCode_.Add(other.barCode_);
        }
        if (other.batSerialNo_.Count != 0) {
          result.batSerialNo_.Add(other.batSerialNo_);
        }
        if (other.fixComeFrom_.Count != 0) {
          result.fixComeFrom_.Add(other.fixComeFrom_);
        }
        if (other.locationAddr_.Count != 0) {
          result.locationAddr_.Add(other.locationAddr_);
        }
        if (other.setTemp_.Count != 0) {
          result.setTemp_.Add(other.setTemp_);
        }
        // Unknown fields from the other message are combined with this builder's own.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Each tag is dispatched to
      /// the list or field it belongs to, and anything unrecognised is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 together with a name means the input identifies fields by name. The name is
          // mapped to its tag through the sorted arrays, so "Temp" becomes 29.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAUStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAUStatusFieldTags[field_ordinal];
            else {
              // Created lazily and seeded with the unknown fields already present, so fields kept
              // from earlier merges are not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A tag of 0 with no name is not a valid field and raises an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. Pending unknown
              // fields are stored before returning, because the code after the loop is skipped.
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
              // ReadUInt32 returns whether a value was read, and that result becomes the presence
              // flag.
              result.hasFixLevel = input.ReadUInt32(ref result.fixLevel_);
              break;
            }
            case 18: {
              // Each occurrence of tag 18 adds status items parsed against the TProtoAUStatusItem
              // default instance.
              input.ReadMessageArray(tag, field_name, result.status_, global::BTSPLUS.TProtoAUStatusItem.DefaultInstance, extensionRegistry);
              break;
            }
            // Every numeric repeated field accepts two tags: the packed form with wire type 2 (26
            // = 3<<3|2) and the single-element form (29 = 3<<3|5). WriteTo only produces the
            // second.
            case 26:
            case 29: {
              input.ReadFloatArray(tag, field_name, result.temp_);
              break;
            }
            case 34:
            case 37: {
              input.ReadFloatArray(tag, field_name, result.realPress_);
              break;
            }
            case 42:
            case 45: {
              input.ReadFloatArray(tag, field_name, result.setPress_);
              break;
            }
            // 50 = 6<<3|2 is the packed form and 48 = 6<<3|0 is one varint element. Both land in
            // the same list.
            case 50:
            case 48: {
              input.ReadUInt32Array(tag, field_name, result.fixComeFrom_);
              break;
            }
            case 58: {
              input.ReadBytesArray(tag, field_name, result.barCode_);
              break;
            }
            case 66:
            case 64: {
              input.ReadUInt32Array(tag, field_name, result.batSerialNo_);
              break;
            }
            case 74:
            case 72: {
              input.ReadUInt32Array(tag, field_name, result.locationAddr_);
              break;
            }
            case 85:
            case 82: {
              input.ReadFloatArray(tag, field_name, result.setTemp_);
              break;
            }
          }
        }
        
        // Reached at end of input. Any unknown fields gathered are attached to the builder.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      public bool HasFixLevel {
        get { return result.HasFixLevel; }
      }
      [global::System.CLSCompliant(false)]
      public uint FixLevel {
        get { return result.FixLevel; }
        set { SetFixLevel(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFixLevel(uint value) {
        PrepareBuilder();
        // Setting the flag makes even a value of 0 count as present and get written.
        result.hasFixLevel = true;
        result.fixLevel_ = value;
        return this;
      }
      public Builder ClearFixLevel() {
        PrepareBuilder();
        result.hasFixLevel = false;
        // Both the flag and the value are reset, so the field reads as 0 and is omitted on write.
        result.fixLevel_ = 0;
        return this;
      }
      
      public pbc::IPopsicleList<global::BTSPLUS.TProtoAUStatusItem> StatusList {
        // Hands out the live, mutable list. Reading it forces the private copy, so edits through
        // it land in this builder only.
        get { return PrepareBuilder().status_; }
      }
      public int StatusCount {
        // Reads result without PrepareBuilder, so querying counts never forces a copy.
        get { return result.StatusCount; }
      }
      public global::BTSPLUS.TProtoAUStatusItem GetStatus(int index) {
        return result.GetStatus(index);
      }
      public Builder SetStatus(int index, global::BTSPLUS.TProtoAUStatusItem value) {
        // The null check runs before PrepareBuilder, so a rejected call leaves the builder's state
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces an element that already exists. The index must be below StatusCount, because
        // assigning through the indexer does not append.
        result.status_[index] = value;
        return this;
      }
      public Builder SetStatus(int index, global::BTSPLUS.TProtoAUStatusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the result of the item builder's Build rather than the builder itself.
        result.status_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddStatus(global::BTSPLUS.TProtoAUStatusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.status_.Add(value);
        return this;
      }
      public Builder AddStatus(global::BTSPLUS.TProtoAUStatusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.status_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeStatus(scg::IEnumerable<global::BTSPLUS.TProtoAUStatusItem> values) {
        PrepareBuilder();
        // Appends the values in enumeration order after any existing items.
        result.status_.Add(values);
        return this;
      }
      public Builder ClearStatus() {
        PrepareBuilder();
        // Empties only this builder's private list. Messages built earlier stay frozen with their
        // own contents.
        result.status_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<float> TempList {
        get { return PrepareBuilder().temp_; }
      }
      public int TempCount {
        get { return result.TempCount; }
      }
      public float GetTemp(int index) {
        return result.GetTemp(index);
      }
      /// <summary>
      /// Replaces an existing temperature. Use AddTemp to grow the list.
      /// </summary>
      public Builder SetTemp(int index, float value) {
        PrepareBuilder();
        result.temp_[index] = value;
        return this;
      }
      public Builder AddTemp(float value) {
        PrepareBuilder();
        result.temp_.Add(value);
        return this;
      }
      public Builder AddRangeTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.temp_.Add(values);
        return this;
      }
      public Builder ClearTemp() {
        PrepareBuilder();
        result.temp_.Clear();
        return this;
      }
      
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
      
      public pbc::IPopsicleList<float> SetPressList {
        get { return PrepareBuilder().setPress_; }
      }
      public int SetPressCount {
        get { return result.SetPressCount; }
      }
      public float GetSetPress(int index) {
        return result.GetSetPress(index);
      }
      public Builder SetSetPress(int index, float value) {
        PrepareBuilder();
        result.setPress_[index] = value;
        return this;
      }
      public Builder AddSetPress(float value) {
        PrepareBuilder();
        result.setPress_.Add(value);
        return this;
      }
      public Builder AddRangeSetPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.setPress_.Add(values);
        return this;
      }
      public Builder ClearSetPress() {
        PrepareBuilder();
        result.setPress_.Clear();
        return this;
      }
      
      /// <summary>
      /// Like the other list getters, this forces the private copy before returning the live list.
      /// </summary>
      public pbc::IPopsicleList<pb::ByteString> BarCodeList {
        get { return PrepareBuilder().barCode_; }
      }
      public int BarCodeCount {
        get { return result.BarCodeCount; }
      }
      public pb::ByteString GetBarCode(int index) {
        return result.GetBarCode(index);
      }
      public Builder SetBarCode(int index, pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barCode_[index] = value;
        return this;
      }
      /// <summary>
      /// Null byte strings are rejected, because WriteTo and the size calculation read every
      /// element.
      /// </summary>
      public Builder AddBarCode(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barCode_.Add(value);
        return this;
      }
      public Builder AddRangeBarCode(scg::IEnumerable<pb::ByteString> values) {
        PrepareBuilder();
        result.barCode_.Add(values);
        return this;
      }
      public Builder ClearBarCode() {
        PrepareBuilder();
        result.barCode_.Clear();
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> BatSerialNoList {
        get { return PrepareBuilder().batSerialNo_; }
      }
      public int BatSerialNoCount {
        get { return result.BatSerialNoCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetBatSerialNo(int index) {
        return result.GetBatSerialNo(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBatSerialNo(int index, uint value) {
        PrepareBuilder();
        result.batSerialNo_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddBatSerialNo(uint value) {
        PrepareBuilder();
        result.batSerialNo_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeBatSerialNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.batSerialNo_.Add(values);
        return this;
      }
      public Builder ClearBatSerialNo() {
        PrepareBuilder();
        result.batSerialNo_.Clear();
        return this;
      }
      
      /// <summary>
      /// FixComeFrom values are stored in the order they are added or parsed, and the packed and
      /// single-element forms both append here.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> FixComeFromList {
        get { return PrepareBuilder().fixComeFrom_; }
      }
      public int FixComeFromCount {
        get { return result.FixComeFromCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetFixComeFrom(int index) {
        return result.GetFixComeFrom(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetFixComeFrom(int index, uint value) {
        PrepareBuilder();
        result.fixComeFrom_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddFixComeFrom(uint value) {
        PrepareBuilder();
        result.fixComeFrom_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeFixComeFrom(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.fixComeFrom_.Add(values);
        return this;
      }
      public Builder ClearFixComeFrom() {
        PrepareBuilder();
        result.fixComeFrom_.Clear();
        return this;
      }
      
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> LocationAddrList {
        get { return PrepareBuilder().locationAddr_; }
      }
      public int LocationAddrCount {
        get { return result.LocationAddrCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetLocationAddr(int index) {
        return result.GetLocationAddr(index);
      }
      [global::System.CLSCompliant(false)]
      public Builder SetLocationAddr(int index, uint value) {
        PrepareBuilder();
        // Replaces an existing address at an index that is already present.
        result.locationAddr_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddLocationAddr(uint value) {
        PrepareBuilder();
        result.locationAddr_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeLocationAddr(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.locationAddr_.Add(values);
        return this;
      }
      public Builder ClearLocationAddr() {
        PrepareBuilder();
        result.locationAddr_.Clear();
        return this;
      }
      
      /// <summary>
      /// SetTemp is field 10, the last one WriteTo emits before the unknown fields.
      /// </summary>
      public pbc::IPopsicleList<float> SetTempList {
        get { return PrepareBuilder().setTemp_; }
      }
      public int SetTempCount {
        get { return result.SetTempCount; }
      }
      public float GetSetTemp(int index) {
        return result.GetSetTemp(index);
      }
      public Builder SetSetTemp(int index, float value) {
        PrepareBuilder();
        result.setTemp_[index] = value;
        return this;
      }
      public Builder AddSetTemp(float value) {
        PrepareBuilder();
        result.setTemp_.Add(value);
        return this;
      }
      public Builder AddRangeSetTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.setTemp_.Add(values);
        return this;
      }
      public Builder ClearSetTemp() {
        // Once cleared, the field is skipped entirely on write, because WriteTo tests Count > 0.
        PrepareBuilder();
        result.setTemp_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Touching PlcStatusInfo.Descriptor runs that type's static setup before any member here reads
    /// its descriptor or accessor tables. The comparison result itself is discarded.
    /// </summary>
    static TProtoAUStatus() {
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }
  }
  
  #endregion
  
}
