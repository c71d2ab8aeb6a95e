// Part of the stand-in for the OCR engine (namespace FREngine): the base of the collections the engine
// hands out (a count and an indexer); the stand-in fills them.
using System.Collections;
using System.Collections.Generic;

namespace FREngine
{
	public class ItemList<T>
	{
		internal readonly List<T> items = new List<T>();

		internal ItemList()
		{
		}

		internal ItemList(IEnumerable<T> items)
		{
			this.items.AddRange(items);
		}

		internal IEnumerable<T> Items
		{
			get { return items; }
		}

		public int Count
		{
			get { return items.Count; }
		}

		public T this[int index]
		{
			get { return items[index]; }
		}

		internal void Add(T item)
		{
			items.Add(item);
		}

		internal void Clear()
		{
			items.Clear();
		}
	}

	/// <summary>A collection the samples also walk with foreach.</summary>
	public class EnumerableItemList<T> : ItemList<T>, IEnumerable<T>
	{
		internal EnumerableItemList(IEnumerable<T> items) : base(items)
		{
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
}
