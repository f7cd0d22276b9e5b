/*
 * Stores exceptions in a Hashtable under string keys and exposes them by key, by position or by
 * enumeration, plus three free-form properties. Position follows Hashtable enumeration order, not
 * insertion order.
 */
using System;
using System.Collections;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.MileRio
{
	[Serializable()]
	public class ExceptionCollection : IEnumerable
	{
		private Hashtable table = new Hashtable();
		private Object pomocnyObject = null;
		private String popis = null;
		private String polozka = null;

		public System.Exception this[String key]
		{
			get 
			{
				// A missing key raises IndexOutOfRangeException instead of returning null.
				if (table[key] == null)
					throw new System.IndexOutOfRangeException();
				else
					return (System.Exception) table[key];
			}
			set
			{
				Add(key, value);
			}
		}

		public System.Exception this[int index]
		{
			get 
			{
				// A negative index passes this check, never matches in the loop and returns null.
				if (table.Count <= index)
					throw new System.IndexOutOfRangeException();
				else
				{
					int i = 0;
					System.Exception hodnota = null;
					IDictionaryEnumerator enumerator = table.GetEnumerator();
					while (enumerator.MoveNext())
					{
						if (i == index)
						{
							hodnota = (Exception) enumerator.Value;
							break;
						}
						i++;
					}
					return hodnota;
				}
			}
		}

		public int Count
		{
			get {return table.Count;}
		}

		public void Clear()
		{
			table.Clear();
		}

		public void Add(object o)
		{
			// Accepts only HromadnaZmenaException, keyed by its UID. A duplicate UID makes
			// Hashtable.Add throw.
			table.Add(((HromadnaZmenaException) o).UID, o);
			
		}

		public void Add(String key, object o)
		{
			if (o is Exception)
			{
				// An existing entry under the same key is replaced, not duplicated.
				if (table[key] != null)
					table.Remove(key);
				table.Add(key, o);
			}
			else
				throw new InvalidCastException();
		}

		public void Remove(int index)
		{
			int i = 0;
			IDictionaryEnumerator enumerator = table.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (i == index)
				{
					table.Remove(enumerator.Key);
					break;
				}
				i++;
			}
			// An index equal to Count removes nothing and does not throw.
			if (index > i)
				throw new IndexOutOfRangeException();

		}

		public void Remove(String key)
		{
			if (table[key] !=null)
				table.Remove(key);
			else
				throw new IndexOutOfRangeException();
					
		}

		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			// Yields DictionaryEntry items, not the exceptions themselves.
			return table.GetEnumerator();
		}

		public Object PomocnyObject
		{
			get {return pomocnyObject;}
			set {pomocnyObject = value;}
		}

		public String Popis
		{
			get {return popis;}
			set {popis = value;}
		}

		public String Polozka
		{
			get {return polozka;}
			set {polozka = value;}
		}
	}
}
