// Stands in for the old Google.ProtocolBuffers 2.4 runtime, written from its callers (BTSPLUS, Network, Proto).
// Writing and sizing fields: every tag, varint, fixed value, length and UTF-8 string goes through
// Google.Protobuf's CodedOutputStream. Repeated fields are written unpacked, one tag per element, as the
// generated size code counts them.
using System.Collections.Generic;
using GP = Google.Protobuf;
using WireType = Google.Protobuf.WireFormat.WireType;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Unlike the library's ICodedOutputStream, it has no packed array writers. Each Write...Array
    /// member below takes no precomputed size and writes one tag per element.
    /// </summary>
    public interface ICodedOutputStream
    {
        void WriteUInt32(int fieldNumber, string fieldName, uint value);
        void WriteUInt64(int fieldNumber, string fieldName, ulong value);
        void WriteInt64(int fieldNumber, string fieldName, long value);
        void WriteInt32(int fieldNumber, string fieldName, int value);
        void WriteBool(int fieldNumber, string fieldName, bool value);
        void WriteFloat(int fieldNumber, string fieldName, float value);
        void WriteDouble(int fieldNumber, string fieldName, double value);
        void WriteString(int fieldNumber, string fieldName, string value);
        void WriteBytes(int fieldNumber, string fieldName, ByteString value);
        void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue);
        void WriteMessage(int fieldNumber, string fieldName, IMessage value);
        void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessage;
        void WriteUInt32Array(int fieldNumber, string fieldName, IEnumerable<uint> list);
        void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list);
        void WriteFloatArray(int fieldNumber, string fieldName, IEnumerable<float> list);
        void WriteBytesArray(int fieldNumber, string fieldName, IEnumerable<ByteString> list);
        void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list);
    }

    /// <summary>Sizes as the generated code counts them: "Size(n, v)" includes the tag, "SizeNoTag" does not.</summary>
    public static class CodedOutputStream
    {
        /// <summary>
        /// Unlike the library's CodedOutputStream, this class is static and keeps only the size
        /// helpers. It cannot be created over a Stream or array, so every write goes through
        /// CodedOutputAdapter wrapping a Google.Protobuf CodedOutputStream.
        /// </summary>
        private static int Tag(int fieldNumber) { return GP.CodedOutputStream.ComputeTagSize(fieldNumber); }

        public static int ComputeUInt32Size(int fieldNumber, uint value) { return Tag(fieldNumber) + ComputeUInt32SizeNoTag(value); }
        public static int ComputeUInt64Size(int fieldNumber, ulong value) { return Tag(fieldNumber) + GP.CodedOutputStream.ComputeUInt64Size(value); }
        public static int ComputeInt64Size(int fieldNumber, long value) { return Tag(fieldNumber) + GP.CodedOutputStream.ComputeInt64Size(value); }
        public static int ComputeInt32Size(int fieldNumber, int value) { return Tag(fieldNumber) + ComputeInt32SizeNoTag(value); }
        public static int ComputeBoolSize(int fieldNumber, bool value) { return Tag(fieldNumber) + GP.CodedOutputStream.ComputeBoolSize(value); }
        public static int ComputeFloatSize(int fieldNumber, float value) { return Tag(fieldNumber) + GP.CodedOutputStream.ComputeFloatSize(value); }
        public static int ComputeDoubleSize(int fieldNumber, double value) { return Tag(fieldNumber) + GP.CodedOutputStream.ComputeDoubleSize(value); }
        public static int ComputeEnumSize(int fieldNumber, int value) { return Tag(fieldNumber) + GP.CodedOutputStream.ComputeEnumSize(value); }
        public static int ComputeStringSize(int fieldNumber, string value) { return Tag(fieldNumber) + GP.CodedOutputStream.ComputeStringSize(value); }
        public static int ComputeBytesSize(int fieldNumber, ByteString value) { return Tag(fieldNumber) + ComputeBytesSizeNoTag(value); }

        public static int ComputeMessageSize(int fieldNumber, IMessage value)
        {
            int size = value.SerializedSize;
            return Tag(fieldNumber) + GP.CodedOutputStream.ComputeLengthSize(size) + size;
        }

        public static int ComputeUInt32SizeNoTag(uint value) { return GP.CodedOutputStream.ComputeUInt32Size(value); }
        public static int ComputeInt32SizeNoTag(int value) { return GP.CodedOutputStream.ComputeInt32Size(value); }
        public static int ComputeBytesSizeNoTag(ByteString value) { return GP.CodedOutputStream.ComputeBytesSize(value.Gp); }
        public static int ComputeStringSizeNoTag(string value) { return GP.CodedOutputStream.ComputeStringSize(value); }
    }

    internal sealed class CodedOutputAdapter : ICodedOutputStream
    {
        internal readonly GP.CodedOutputStream Gp;

        internal CodedOutputAdapter(GP.CodedOutputStream gp) { Gp = gp; }

        public void WriteUInt32(int fieldNumber, string fieldName, uint value) { Gp.WriteTag(fieldNumber, WireType.Varint); Gp.WriteUInt32(value); }
        public void WriteUInt64(int fieldNumber, string fieldName, ulong value) { Gp.WriteTag(fieldNumber, WireType.Varint); Gp.WriteUInt64(value); }
        public void WriteInt64(int fieldNumber, string fieldName, long value) { Gp.WriteTag(fieldNumber, WireType.Varint); Gp.WriteInt64(value); }
        public void WriteInt32(int fieldNumber, string fieldName, int value) { Gp.WriteTag(fieldNumber, WireType.Varint); Gp.WriteInt32(value); }
        public void WriteBool(int fieldNumber, string fieldName, bool value) { Gp.WriteTag(fieldNumber, WireType.Varint); Gp.WriteBool(value); }
        public void WriteFloat(int fieldNumber, string fieldName, float value) { Gp.WriteTag(fieldNumber, WireType.Fixed32); Gp.WriteFloat(value); }
        public void WriteDouble(int fieldNumber, string fieldName, double value) { Gp.WriteTag(fieldNumber, WireType.Fixed64); Gp.WriteDouble(value); }
        public void WriteString(int fieldNumber, string fieldName, string value) { Gp.WriteTag(fieldNumber, WireType.LengthDelimited); Gp.WriteString(value); }
        public void WriteBytes(int fieldNumber, string fieldName, ByteString value) { Gp.WriteTag(fieldNumber, WireType.LengthDelimited); Gp.WriteBytes(value.Gp); }
        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue) { Gp.WriteTag(fieldNumber, WireType.Varint); Gp.WriteEnum(value); }

        public void WriteMessage(int fieldNumber, string fieldName, IMessage value)
        {
            Gp.WriteTag(fieldNumber, WireType.LengthDelimited);
            Gp.WriteLength(value.SerializedSize);
            value.WriteTo(this);
        }

        public void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessage
        {
            foreach (T value in list) WriteMessage(fieldNumber, fieldName, value);
        }

        public void WriteUInt32Array(int fieldNumber, string fieldName, IEnumerable<uint> list)
        {
            foreach (uint value in list) WriteUInt32(fieldNumber, fieldName, value);
        }

        public void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list)
        {
            foreach (int value in list) WriteInt32(fieldNumber, fieldName, value);
        }

        public void WriteFloatArray(int fieldNumber, string fieldName, IEnumerable<float> list)
        {
            foreach (float value in list) WriteFloat(fieldNumber, fieldName, value);
        }

        public void WriteBytesArray(int fieldNumber, string fieldName, IEnumerable<ByteString> list)
        {
            foreach (ByteString value in list) WriteBytes(fieldNumber, fieldName, value);
        }

        public void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list)
        {
            foreach (string value in list) WriteString(fieldNumber, fieldName, value);
        }
    }
}
