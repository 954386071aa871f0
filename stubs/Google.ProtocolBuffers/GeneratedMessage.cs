// Stands in for the old Google.ProtocolBuffers 2.4 runtime, written from its callers (BTSPLUS, Network, Proto).
// The base of every generated message: the generated class writes and sizes its own fields; this
// class keeps the unknown fields and writes the message to a Stream through Google.Protobuf.
using System.IO;
using GP = Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public interface IMessage
    {
        int SerializedSize { get; }
        void WriteTo(ICodedOutputStream output);
        IBuilder CreateBuilderForType();
        /// <summary>Network makes a builder from a BTSCS.PacketProto's message and casts it to the message's Builder.</summary>
        IBuilder ToBuilder();
        /// <summary>Proto's BTSCS.PacketProto carries the message's bytes.</summary>
        byte[] ToByteArray();
    }

    public abstract class GeneratedMessage<TMessage, TBuilder> : IMessage
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        private UnknownFieldSet unknownFields = UnknownFieldSet.Empty;

        protected abstract TMessage ThisMessage { get; }
        protected abstract FieldAccess.FieldAccessorTable<TMessage, TBuilder> InternalFieldAccessors { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract bool IsInitialized { get; }
        public abstract int SerializedSize { get; }
        public abstract void WriteTo(ICodedOutputStream output);
        public abstract TBuilder ToBuilder();
        public abstract TBuilder CreateBuilderForType();

        IBuilder IMessage.CreateBuilderForType() { return CreateBuilderForType(); }
        IBuilder IMessage.ToBuilder() { return ToBuilder(); }

        public UnknownFieldSet UnknownFields
        {
            get { return unknownFields; }
            internal set { unknownFields = value; }
        }

        public byte[] ToByteArray()
        {
            byte[] data = new byte[SerializedSize];
            GP.CodedOutputStream output = new GP.CodedOutputStream(data);
            WriteTo(new CodedOutputAdapter(output));
            output.CheckNoSpaceLeft();
            return data;
        }

        public void WriteTo(Stream output)
        {
            using (GP.CodedOutputStream coded = new GP.CodedOutputStream(output, true))
            {
                WriteTo(new CodedOutputAdapter(coded));
            }
        }
    }
}
