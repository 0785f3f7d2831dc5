/*
 * Keeps wizard pages keyed by string in an inner Hashtable, with typed members that take string
 * keys and BasePage values. The untyped IDictionary members cast their arguments and forward to
 * the typed ones, so a non-string key or a non-BasePage value throws InvalidCastException.
 * Enumeration goes through a nested enumerator that wraps the hashtable's own, so entries come
 * back in whatever order the Hashtable yields.
 */
using System;
using System.Collections;
namespace Briderex.DesktopSearchAssistant.WorkWizard
{
	public class PageDictionary : IDictionary , ICollection, IEnumerable, ICloneable
	{
		public class WizardPageDictionaryEnumerator : IDictionaryEnumerator  
		{
			private IDictionaryEnumerator innerEnumerator;
			internal WizardPageDictionaryEnumerator (PageDictionary enumerable)
			{
				// Enumerates the live inner hashtable, so adding or removing pages during
				// enumeration makes the next MoveNext throw.
				innerEnumerator = enumerable.innerHash.GetEnumerator();
			}
			public string Key 
			{
				get
				{
					return (string)innerEnumerator.Key;
				}
			}
			object IDictionaryEnumerator.Key 
			{
				get
				{
					return Key;
				}
			}
			public BasePage Value 
			{
				get
				{
					return (BasePage)innerEnumerator.Value;
				}
			}
			object IDictionaryEnumerator.Value 
			{
				get
				{
					return Value;
				}
			}
			public DictionaryEntry Entry 
			{
				get
				{
					return innerEnumerator.Entry;
				}
			}
					
			public void Reset()
			{
					innerEnumerator.Reset();
			}
			public bool MoveNext()
			{
					return innerEnumerator.MoveNext();
			}
			object System.Collections.IEnumerator.Current
			{
					get
					{
							return innerEnumerator.Current;
					}
			}
			public DictionaryEntry Current
			{
					get
					{
							return Entry;
					}
			}
		}
		protected Hashtable innerHash;
		public PageDictionary()
		{
			innerHash = new Hashtable();

		}
		public PageDictionary(PageDictionary original)
		{
			// Copies the original's entries into a new hashtable, so later adds and removes on
			// either dictionary do not affect the other, though both still refer to the same page
			// objects.
			innerHash = new Hashtable(original.innerHash);		
		}
		public PageDictionary(IDictionary dictionary)
		{
			innerHash = new Hashtable(dictionary);
		}
		public PageDictionary(int capacity)
		{
			innerHash = new Hashtable(capacity);
		}
		public WizardPageDictionaryEnumerator GetEnumerator()
		{
			return new WizardPageDictionaryEnumerator(this);
		}
		System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
		{
			return new WizardPageDictionaryEnumerator(this);
		}
		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		public void Remove(string key)
		{
			innerHash.Remove(key);
		}
		void System.Collections.IDictionary.Remove(object key)
		{
			Remove((string)key);
		}
		public bool Contains(string key)
		{
			return innerHash.Contains(key);
		}
		bool System.Collections.IDictionary.Contains(object key)
		{
			return Contains((string)key);
		}
		public void Clear()
		{
			innerHash.Clear();
		}
		public void Add(string key , BasePage value)
		{
			innerHash.Add(key,value);
		}
		void System.Collections.IDictionary.Add(object key, object value)
		{
			Add((string)key,(BasePage)value);
		}
		public bool IsReadOnly 
		{
			get
			{


				return innerHash.IsReadOnly;
			}
		}
		public BasePage this [string key]
		{
			get
			{
				return (BasePage)innerHash[key];
			}
			set
			{
				innerHash[key] = value;
			}
		}
		object System.Collections.IDictionary.this [object key]
		{
			get
			{
				return this[(string)key];
			}
			set
			{
				this[(string)key] = (BasePage)value;
			}
		}
		public ICollection Values 
		{
			get
			{
				return innerHash.Values;
			}
		}
		public ICollection Keys 
		{
			get
			{
				return innerHash.Keys;
			}
		}
		public bool IsFixedSize 
		{
			get
			{
				return innerHash.IsFixedSize;
			}
		}
	
		//ICollection implementation
		public void CopyTo(Array array , int  index)
		{
			innerHash.CopyTo(array , index);
		}
		public void CopyTo(PageDictionary wsc , int index)
		{
			// Walks keys and values in step, skipping the first index entries and adding the rest
			// to wsc. A Hashtable returns its Keys and Values in matching order, so each key pairs
			// with its own page; for example, with 5 entries and index 2, the third through fifth
			// entries are added.
			IEnumerator keys=Keys.GetEnumerator();
			IEnumerator values = Values.GetEnumerator();
			int count =Count;

			for (int i =0 ; i<index ; i++)
			{
				keys.MoveNext();
				values.MoveNext();
			}

			for (int i=index ; i<count;i++)
			{
				keys.MoveNext();
				values.MoveNext();
				// Add throws if wsc already holds this key, and any entries copied before that
				// point stay in wsc.
				wsc.Add(keys.Current as string, values.Current as BasePage);
			}
		}
		public bool IsSynchronized 
		{
			get
			{
				return innerHash.IsSynchronized;
			}
		}
		public int Count 
		{
			get
			{
				return innerHash.Count;
			}
		}
		public object SyncRoot 
		{
			get
			{
				return innerHash.SyncRoot;
			}
		}
		//ICloneable
		public PageDictionary Clone()
		{
			PageDictionary clone = new PageDictionary();
			// Hashtable.Clone is shallow: the clone gets its own table but refers to the same
			// BasePage objects.
			clone.innerHash = (Hashtable)innerHash.Clone();
			return clone;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool ContainsKey(string key)
		{
			return innerHash.ContainsKey(key);
		}

		public bool ContainsValue(BasePage value)
		{
			return innerHash.ContainsValue(value);
		}
		public PageDictionary Synchronized()
		{
			PageDictionary wsc = new PageDictionary();
			// The returned dictionary wraps a thread-safe view over this same hashtable, so
			// changes made through either one are seen by both.
			wsc.innerHash=Hashtable.Synchronized(innerHash);
			return wsc;
		}
	}
}
