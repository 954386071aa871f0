// Stands in for the old Google.ProtocolBuffers 2.4 runtime, written from its callers (BTSPLUS, Network, Proto).
// The base of every generated builder: the generated class parses its own fields; this class starts
// the parse from bytes or streams through Google.Protobuf, and keeps the unknown fields.
using System;
using System.IO;
using GP = Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public interface IBuilder
    {
        void MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);
        IMessage BuildPartial();
        /// <summary>Proto's BTSCS.PacketProto parses its bytes into a message of the type it was made for.</summary>
        IBuilder WeakMergeFrom(ByteString data);
        IMessage WeakBuild();
    }

    /// <summary>Network casts builders to this type to call Build.</summary>
    public abstract class AbstractBuilderLite<TMessage, TBuilder>
    {
        public abstract bool IsInitialized { get; }
        public abstract TMessage BuildPartial();

        public TMessage Build()
        {
            if (!IsInitialized) throw new InvalidOperationException("The message misses required fields.");
            return BuildPartial();
        }
    }

    /// <remarks>Has no member named DefaultInstance: the builders' "result = DefaultInstance;" means their message's.</remarks>
    public abstract class GeneratedBuilder<TMessage, TBuilder> : AbstractBuilderLite<TMessage, TBuilder>, IBuilder
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }
        protected abstract TMessage MessageBeingBuilt { get; }
        public abstract TBuilder Clear();
        public abstract TBuilder Clone();
        public abstract Descriptors.MessageDescriptor DescriptorForType { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract TBuilder MergeFrom(TMessage other);
        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        void IBuilder.MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry) { MergeFrom(input, extensionRegistry); }
        IMessage IBuilder.BuildPartial() { return BuildPartial(); }
        IBuilder IBuilder.WeakMergeFrom(ByteString data) { return MergeFrom(data); }
        IMessage IBuilder.WeakBuild() { return Build(); }

        public virtual TBuilder MergeFrom(ICodedInputStream input) { return MergeFrom(input, ExtensionRegistry.Empty); }

        /// <summary>A message of another type is merged through its encoding: fields of equal number and type carry over.</summary>
        public virtual TBuilder MergeFrom(IMessage other)
        {
            byte[] data = new byte[other.SerializedSize];
            GP.CodedOutputStream output = new GP.CodedOutputStream(data);
            other.WriteTo(new CodedOutputAdapter(output));
            output.CheckNoSpaceLeft();
            return MergeFrom(data);
        }

        public TBuilder MergeFrom(ByteString data) { return MergeFrom(data, ExtensionRegistry.Empty); }
        public TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            GP.MessageExtensions.MergeFrom(new BuilderAdapter(this, extensionRegistry), data.Gp);
            return ThisBuilder;
        }

        public TBuilder MergeFrom(byte[] data) { return MergeFrom(data, ExtensionRegistry.Empty); }
        public TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            GP.MessageExtensions.MergeFrom(new BuilderAdapter(this, extensionRegistry), data);
            return ThisBuilder;
        }

        public TBuilder MergeFrom(Stream input) { return MergeFrom(input, ExtensionRegistry.Empty); }
        public TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            GP.MessageExtensions.MergeFrom(new BuilderAdapter(this, extensionRegistry), input);
            return ThisBuilder;
        }

        /// <summary>Reads a varint length, then exactly that many bytes as one message.</summary>
        public TBuilder MergeDelimitedFrom(Stream input) { return MergeDelimitedFrom(input, ExtensionRegistry.Empty); }
        public TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            GP.MessageExtensions.MergeDelimitedFrom(new BuilderAdapter(this, extensionRegistry), input);
            return ThisBuilder;
        }

        public TMessage BuildParsed()
        {
            if (!IsInitialized) throw new InvalidDataException("The parsed message misses required fields.");
            return BuildPartial();
        }

        public UnknownFieldSet UnknownFields
        {
            get { return MessageBeingBuilt.UnknownFields; }
            set { MessageBeingBuilt.UnknownFields = value; }
        }

        public TBuilder MergeUnknownFields(UnknownFieldSet unknownFields)
        {
            UnknownFields = UnknownFieldSet.CreateBuilder(UnknownFields).MergeFrom(unknownFields).Build();
            return ThisBuilder;
        }

        protected bool ParseUnknownField(ICodedInputStream input, UnknownFieldSet.Builder unknownFields,
            ExtensionRegistry extensionRegistry, uint tag, string fieldName)
        {
            unknownFields.MergeFieldFrom(input);
            return true;
        }
    }
}
