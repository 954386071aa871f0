// Stands in for the old Google.ProtocolBuffers 2.4 runtime, written from its callers (BTSPLUS, Network, Proto).
// Fields a message does not know, kept so that a parse and a write give them back. The set itself is
// Google.Protobuf's UnknownFieldSet, which reads, sizes and writes them.
using GP = Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public sealed class UnknownFieldSet
    {
        internal static readonly UnknownFieldSet Empty = new UnknownFieldSet(null);

        private readonly GP.UnknownFieldSet fields;

        private UnknownFieldSet(GP.UnknownFieldSet fields) { this.fields = fields; }

        public int SerializedSize { get { return fields == null ? 0 : fields.CalculateSize(); } }

        public void WriteTo(ICodedOutputStream output)
        {
            if (fields != null) fields.WriteTo(((CodedOutputAdapter)output).Gp);
        }

        public static Builder CreateBuilder(UnknownFieldSet original) { return new Builder(original); }

        public sealed class Builder
        {
            private GP.UnknownFieldSet fields;

            internal Builder(UnknownFieldSet original) { fields = GP.UnknownFieldSet.Clone(original.fields); }

            public UnknownFieldSet Build() { return new UnknownFieldSet(GP.UnknownFieldSet.Clone(fields)); }

            internal Builder MergeFrom(UnknownFieldSet other)
            {
                fields = GP.UnknownFieldSet.MergeFrom(fields, other.fields);
                return this;
            }

            /// <summary>Reads the field whose tag was just read from input.</summary>
            internal void MergeFieldFrom(ICodedInputStream input)
            {
                fields = GP.UnknownFieldSet.MergeFieldFrom(fields, ((CodedInputAdapter)input).Gp);
            }

            /// <summary>Adds a varint, e.g. an enum number the enum type lacks, as if it had been read.</summary>
            public Builder MergeVarintField(int number, ulong value)
            {
                byte[] buffer = new byte[GP.CodedOutputStream.ComputeTagSize(number) + GP.CodedOutputStream.ComputeUInt64Size(value)];
                GP.CodedOutputStream output = new GP.CodedOutputStream(buffer);
                output.WriteTag(number, GP.WireFormat.WireType.Varint);
                output.WriteUInt64(value);
                output.Flush();
                GP.CodedInputStream input = new GP.CodedInputStream(buffer);
                input.ReadTag();
                fields = GP.UnknownFieldSet.MergeFieldFrom(fields, input);
                return this;
            }
        }
    }
}
