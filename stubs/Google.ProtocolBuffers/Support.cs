// Stands in for the old Google.ProtocolBuffers 2.4 runtime, written from its callers (BTSPLUS, Network, Proto).
// The small helpers the generated code names: no extensions are defined, so the registry only travels along.
using System;
using System.IO;
using GP = Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public sealed class ExtensionRegistry
    {
        public static readonly ExtensionRegistry Empty = new ExtensionRegistry();

        private ExtensionRegistry() { }

        public static ExtensionRegistry CreateInstance() { return new ExtensionRegistry(); }
    }

    public static class ThrowHelper
    {
        public static void ThrowIfNull(object value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
        }
    }

    public static class WireFormat
    {
        public static bool IsEndGroupTag(uint tag)
        {
            return GP.WireFormat.GetTagWireType(tag) == GP.WireFormat.WireType.EndGroup;
        }
    }

    public sealed class InvalidProtocolBufferException : IOException
    {
        private InvalidProtocolBufferException(string message) : base(message) { }

        public static InvalidProtocolBufferException InvalidTag()
        {
            return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero).");
        }
    }
}
