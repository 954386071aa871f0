// Stands in for the old Google.ProtocolBuffers 2.4 runtime, written from its callers (BTSPLUS, Network, Proto).
// The lists behind repeated fields: writable in a builder, frozen once the message is built.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Google.ProtocolBuffers.Collections
{
    public interface IPopsicleList<T> : IList<T>
    {
        void Add(IEnumerable<T> items);
    }

    public sealed class PopsicleList<T> : IPopsicleList<T>
    {
        private readonly List<T> items = new List<T>();
        private bool readOnly;

        public void MakeReadOnly() { readOnly = true; }

        private void CheckWritable()
        {
            if (readOnly) throw new NotSupportedException("The list belongs to a built message and cannot change.");
        }

        public T this[int index]
        {
            get { return items[index]; }
            set { CheckWritable(); items[index] = value; }
        }

        public int Count { get { return items.Count; } }
        public bool IsReadOnly { get { return readOnly; } }

        public void Add(T item) { CheckWritable(); items.Add(item); }
        public void Add(IEnumerable<T> collection) { CheckWritable(); items.AddRange(collection); }
        public void Insert(int index, T item) { CheckWritable(); items.Insert(index, item); }
        public bool Remove(T item) { CheckWritable(); return items.Remove(item); }
        public void RemoveAt(int index) { CheckWritable(); items.RemoveAt(index); }
        public void Clear() { CheckWritable(); items.Clear(); }

        public int IndexOf(T item) { return items.IndexOf(item); }
        public bool Contains(T item) { return items.Contains(item); }
        public void CopyTo(T[] array, int arrayIndex) { items.CopyTo(array, arrayIndex); }
        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public static class Lists
    {
        public static IList<T> AsReadOnly<T>(IList<T> list) { return new ReadOnlyCollection<T>(list); }
    }
}
