// Stands in for the old Google.ProtocolBuffers 2.4 runtime, written from its callers (BTSPLUS, Network, Proto).
// The descriptors embedded in the umbrella classes are parsed by Google.Protobuf's FileDescriptorProto parser.
using System;
using System.Collections.Generic;
using GPR = Google.Protobuf.Reflection;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class MessageDescriptor
    {
        private readonly List<MessageDescriptor> nestedTypes = new List<MessageDescriptor>();

        internal MessageDescriptor(GPR.DescriptorProto proto)
        {
            foreach (GPR.DescriptorProto nested in proto.NestedType)
                nestedTypes.Add(new MessageDescriptor(nested));
        }

        /// <summary>The messages declared inside this one, in the order of the .proto file.</summary>
        public IList<MessageDescriptor> NestedTypes { get { return nestedTypes.AsReadOnly(); } }
    }

    public sealed class FileDescriptor
    {
        public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

        private readonly List<MessageDescriptor> messageTypes = new List<MessageDescriptor>();

        public IList<MessageDescriptor> MessageTypes { get { return messageTypes.AsReadOnly(); } }

        /// <summary>Reads a serialized FileDescriptorProto, then lets the umbrella class pick up its message descriptors.</summary>
        public static void InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies,
            InternalDescriptorAssigner descriptorAssigner)
        {
            GPR.FileDescriptorProto proto = GPR.FileDescriptorProto.Parser.ParseFrom(descriptorData);
            if (dependencies.Length != proto.Dependency.Count || Array.IndexOf(dependencies, null) >= 0)
                throw new ArgumentException(proto.Name + " imports " + proto.Dependency.Count
                    + " files; the descriptors of all of them must be given.", "dependencies");
            FileDescriptor file = new FileDescriptor();
            foreach (GPR.DescriptorProto message in proto.MessageType)
                file.messageTypes.Add(new MessageDescriptor(message));
            descriptorAssigner(file);
        }
    }
}

namespace Google.ProtocolBuffers.FieldAccess
{
    /// <summary>Reflection over fields; nothing calls it, so it only takes what the umbrella classes hand it.</summary>
    public sealed class FieldAccessorTable<TMessage, TBuilder>
    {
        public FieldAccessorTable(Descriptors.MessageDescriptor descriptor, string[] propertyNames) { }
    }
}
