// Stands in for the old Google.ProtocolBuffers 2.4 runtime, written from its callers (BTSPLUS, Network, Proto).
// Reading fields: tags, varints, fixed values, strings, bytes, packed and unpacked runs of repeated
// values, and the length limit of nested messages are all handled by Google.Protobuf's CodedInputStream.
using System;
using System.Collections.Generic;
using GP = Google.Protobuf;
using GPC = Google.Protobuf.Collections;

namespace Google.ProtocolBuffers
{
    public interface ICodedInputStream
    {
        /// <summary>False at the end of the input (or of the enclosing message); fieldName is always null here.</summary>
        bool ReadTag(out uint fieldTag, out string fieldName);
        bool ReadUInt32(ref uint value);
        bool ReadUInt64(ref ulong value);
        bool ReadInt64(ref long value);
        bool ReadInt32(ref int value);
        bool ReadBool(ref bool value);
        bool ReadFloat(ref float value);
        bool ReadDouble(ref double value);
        bool ReadString(ref string value);
        bool ReadBytes(ref ByteString value);
        /// <summary>False, with the raw number in unknown, when T has no value of that number.</summary>
        bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable;
        void ReadMessage(IBuilder builder, ExtensionRegistry extensionRegistry);
        void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessage;
        void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list);
        void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list);
        void ReadFloatArray(uint fieldTag, string fieldName, ICollection<float> list);
        void ReadBytesArray(uint fieldTag, string fieldName, ICollection<ByteString> list);
        void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list);
    }

    internal sealed class CodedInputAdapter : ICodedInputStream
    {
        internal readonly GP.CodedInputStream Gp;

        internal CodedInputAdapter(GP.CodedInputStream gp) { Gp = gp; }

        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            fieldTag = Gp.ReadTag();
            return fieldTag != 0;
        }

        public bool ReadUInt32(ref uint value) { value = Gp.ReadUInt32(); return true; }
        public bool ReadUInt64(ref ulong value) { value = Gp.ReadUInt64(); return true; }
        public bool ReadInt64(ref long value) { value = Gp.ReadInt64(); return true; }
        public bool ReadInt32(ref int value) { value = Gp.ReadInt32(); return true; }
        public bool ReadBool(ref bool value) { value = Gp.ReadBool(); return true; }
        public bool ReadFloat(ref float value) { value = Gp.ReadFloat(); return true; }
        public bool ReadDouble(ref double value) { value = Gp.ReadDouble(); return true; }
        public bool ReadString(ref string value) { value = Gp.ReadString(); return true; }
        public bool ReadBytes(ref ByteString value) { value = new ByteString(Gp.ReadBytes()); return true; }

        public bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable
        {
            int number = Gp.ReadEnum();
            if (Enum.IsDefined(typeof(T), number))
            {
                value = (T)Enum.ToObject(typeof(T), number);
                unknown = null;
                return true;
            }
            unknown = number;
            return false;
        }

        public void ReadMessage(IBuilder builder, ExtensionRegistry extensionRegistry)
        {
            Gp.ReadMessage(new BuilderAdapter(builder, extensionRegistry));
        }

        /// <summary>
        /// Unlike the library's ReadMessageArray, which keeps reading elements while the next tag
        /// repeats fieldTag, this reads only the one message at the tag just read and adds it to
        /// list. It does not use fieldTag or fieldName.
        /// </summary>
        public void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessage
        {
            IBuilder builder = messageType.CreateBuilderForType();
            ReadMessage(builder, registry);
            list.Add((T)builder.BuildPartial());
        }

        public void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list) { ReadArray(list, GP.FieldCodec.ForUInt32(fieldTag)); }
        public void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list) { ReadArray(list, GP.FieldCodec.ForInt32(fieldTag)); }
        public void ReadFloatArray(uint fieldTag, string fieldName, ICollection<float> list) { ReadArray(list, GP.FieldCodec.ForFloat(fieldTag)); }

        public void ReadBytesArray(uint fieldTag, string fieldName, ICollection<ByteString> list)
        {
            GPC.RepeatedField<GP.ByteString> values = new GPC.RepeatedField<GP.ByteString>();
            values.AddEntriesFrom(Gp, GP.FieldCodec.ForBytes(fieldTag));
            foreach (GP.ByteString value in values) list.Add(new ByteString(value));
        }

        public void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list) { ReadArray(list, GP.FieldCodec.ForString(fieldTag)); }

        /// <summary>Reads the field whose tag was just read, packed or not, with any directly following repeats.</summary>
        private void ReadArray<T>(ICollection<T> list, GP.FieldCodec<T> codec)
        {
            GPC.RepeatedField<T> values = new GPC.RepeatedField<T>();
            values.AddEntriesFrom(Gp, codec);
            foreach (T value in values) list.Add(value);
        }
    }

    /// <summary>Lets Google.Protobuf drive an old-style builder: it reads lengths, sets limits, then calls MergeFrom.</summary>
    internal sealed class BuilderAdapter : GP.IMessage
    {
        private readonly IBuilder builder;
        private readonly ExtensionRegistry registry;

        internal BuilderAdapter(IBuilder builder, ExtensionRegistry registry)
        {
            this.builder = builder;
            this.registry = registry;
        }

        public void MergeFrom(GP.CodedInputStream input) { builder.MergeFrom(new CodedInputAdapter(input), registry); }
        /// <summary>
        /// WriteTo and CalculateSize throw, and Descriptor gives null, unlike a generated
        /// Google.Protobuf message. The adapter therefore serves only Google.Protobuf's reading
        /// paths, and must not reach code that writes, sizes or reflects over a message.
        /// </summary>
        public void WriteTo(GP.CodedOutputStream output) { throw new NotSupportedException(); }
        public int CalculateSize() { throw new NotSupportedException(); }
        public GP.Reflection.MessageDescriptor Descriptor { get { return null; } }
    }
}
