// Stand-in replacement of the protobuf-lite runtime, written for this project (not the original library):
// the list behind repeated fields, writable while a builder owns it and frozen once the message is built.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Google.ProtocolBuffers.Collections
{
    public interface IPopsicleList<T> : IList<T>
    {
        void Add(IEnumerable<T> collection);
    }

    public sealed class PopsicleList<T> : IPopsicleList<T>
    {
        private static readonly bool checkForNull = default(T) == null;

        private readonly List<T> items = new List<T>();
        private bool readOnly;

        public void MakeReadOnly()
        {
            readOnly = true;
        }

        private void ValidateModification()
        {
            if (readOnly)
            {
                throw new NotSupportedException("List is read-only");
            }
        }

        private static void ValidateItem(T item)
        {
            if (checkForNull && item == null)
            {
                throw new ArgumentNullException("item");
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public bool IsReadOnly
        {
            get { return readOnly; }
        }

        public T this[int index]
        {
            get { return items[index]; }
            set
            {
                ValidateModification();
                ValidateItem(value);
                items[index] = value;
            }
        }

        public void Add(T item)
        {
            ValidateModification();
            ValidateItem(item);
            items.Add(item);
        }

        public void Add(IEnumerable<T> collection)
        {
            ValidateModification();
            ThrowHelper.ThrowIfNull(collection, "collection");
            foreach (T item in collection)
            {
                // Each item is checked for null just before it is added, so a null partway through
                // throws with the earlier items already in the list; the library's PopsicleList
                // checks the whole collection for nulls first, so it adds nothing when one is
                // found.
                ValidateItem(item);
                items.Add(item);
            }
        }

        public void Insert(int index, T item)
        {
            ValidateModification();
            ValidateItem(item);
            items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            ValidateModification();
            items.RemoveAt(index);
        }

        public bool Remove(T item)
        {
            ValidateModification();
            return items.Remove(item);
        }

        public void Clear()
        {
            ValidateModification();
            items.Clear();
        }

        public int IndexOf(T item)
        {
            return items.IndexOf(item);
        }

        public bool Contains(T item)
        {
            return items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            items.CopyTo(array, arrayIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static class Lists
    {
        public static IList<T> AsReadOnly<T>(IList<T> list)
        {
            return new ReadOnlyCollection<T>(list);
        }
    }
}
