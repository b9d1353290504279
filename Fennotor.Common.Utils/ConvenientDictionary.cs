/*
 * Wraps a Dictionary so the indexer's getter returns default(TValue) for a missing key instead of
 * throwing. Its setter adds new keys only while AutoAdd is true. The other IDictionary members
 * pass straight to the inner dictionary, so Add still throws on a duplicate key and TryGetValue
 * works as usual.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Fennotor.Common.Utils
{
	/// <summary>
	/// Dictionary der oppslag på en nøkkel som mangler gir default-verdien i stedet for unntak.
	/// Med AutoAdd legges en ny nøkkel til når den tilordnes; uten kaster tilordning til en ukjent nøkkel.
	/// </summary>
	public class ConvenientDictionary<TKey, TValue> : IDictionary<TKey, TValue>
	{
		private readonly Dictionary<TKey, TValue> items = new Dictionary<TKey, TValue>();

		public Boolean AutoAdd { get; set; }

		public virtual TValue this[TKey key]
		{
			get
			{
				TValue value;
				// An absent key and a key holding the default look the same here: with int values,
				// d["x"] gives 0 either way, so use ContainsKey to tell them apart.
				return items.TryGetValue(key, out value) ? value : default(TValue);
			}
			set
			{
				// With AutoAdd false, which is the default, existing keys can be overwritten but
				// new keys must come in through Add.
				if (!AutoAdd && !items.ContainsKey(key))
				{
					throw new KeyNotFoundException(String.Format("Nøkkelen '{0}' finnes ikke.", key));
				}
				items[key] = value;
			}
		}

		public ICollection<TKey> Keys => items.Keys;
		public ICollection<TValue> Values => items.Values;
		public Int32 Count => items.Count;
		public Boolean IsReadOnly => false;

		public void Add(TKey key, TValue value) => items.Add(key, value);
		public Boolean ContainsKey(TKey key) => items.ContainsKey(key);
		public Boolean Remove(TKey key) => items.Remove(key);
		public Boolean TryGetValue(TKey key, out TValue value) => items.TryGetValue(key, out value);
		public void Clear() => items.Clear();

		/// <summary>
		/// These go through the inner dictionary's collection interface, where Contains and Remove
		/// match the value as well as the key.
		/// </summary>
		public void Add(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)items).Add(item);
		public Boolean Contains(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)items).Contains(item);
		public void CopyTo(KeyValuePair<TKey, TValue>[] array, Int32 arrayIndex) => ((ICollection<KeyValuePair<TKey, TValue>>)items).CopyTo(array, arrayIndex);
		public Boolean Remove(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)items).Remove(item);

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
	}
}
