/*
 * Wraps a Hashtable keyed by string so that assigning null removes the entry and reading a missing
 * key yields null.
 */
using System.Collections;

namespace CYVETO.MileRio
{
	/// <summary>
	/// Kolekce objektů uložených podle textového klíče.
	/// </summary>
	public class CYVETOObjectsCollection
	{
		private Hashtable innerHashTable = new Hashtable();

		public object this[string id]
		{
			get
			{
				if (innerHashTable == null)
					return null;
				return innerHashTable[id];
			}
			set
			{
				// Null is never stored: a missing key and one cleared by a null assignment both
				// read back as null.
				if (value == null)
				{
					if (innerHashTable[id] != null)
						innerHashTable.Remove(id);
				}
				else
				{
					innerHashTable[id] = value;
				}
			}
		}

		public void Clear()
		{
			if (innerHashTable != null)
				innerHashTable.Clear();
		}

		/// <summary>
		/// Hashtable.Remove ignores a missing key but throws ArgumentNullException for a null key.
		/// </summary>
		public void Remove(object key)
		{
			if (innerHashTable != null)
				innerHashTable.Remove(key);
		}
	}
}
