// Stands in for the old Google.ProtocolBuffers 2.4 runtime, written from its callers (BTSPLUS, Network, Proto).
// An immutable byte sequence; it wraps Google.Protobuf's ByteString, which the streams read and write.
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GP = Google.Protobuf;

namespace Google.ProtocolBuffers
{
    /// <summary>Enumerable as bytes: Network reads buffers with ToList().</summary>
    public sealed class ByteString : IEnumerable<byte>
    {
        public static readonly ByteString Empty = new ByteString(GP.ByteString.Empty);

        internal readonly GP.ByteString Gp;

        internal ByteString(GP.ByteString gp) { Gp = gp; }

        public static ByteString CopyFrom(byte[] bytes) { return new ByteString(GP.ByteString.CopyFrom(bytes)); }

        public static ByteString CopyFrom(byte[] bytes, int offset, int count)
        {
            return new ByteString(GP.ByteString.CopyFrom(bytes, offset, count));
        }

        public static ByteString CopyFromUtf8(string text) { return new ByteString(GP.ByteString.CopyFromUtf8(text)); }

        public byte[] ToByteArray() { return Gp.ToByteArray(); }

        public string ToStringUtf8() { return Gp.ToStringUtf8(); }

        public IEnumerator<byte> GetEnumerator() { return Gp.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Gp.GetEnumerator(); }

        /// <summary>Shares the caller's array instead of copying it; the caller must not change it afterwards.</summary>
        public static class Unsafe
        {
            public static ByteString FromBytes(byte[] bytes) { return new ByteString(GP.UnsafeByteOperations.UnsafeWrap(bytes)); }

            /// <summary>The backing array when it holds exactly these bytes, else a copy.</summary>
            public static byte[] GetBuffer(ByteString bytes)
            {
                System.ArraySegment<byte> segment;
                if (MemoryMarshal.TryGetArray(bytes.Gp.Memory, out segment)
                    && segment.Offset == 0 && segment.Count == segment.Array.Length)
                    return segment.Array;
                return bytes.ToByteArray();
            }
        }
    }
}
