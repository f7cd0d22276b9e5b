/*
 * Sort comparers for lists of T that pick one property by name through reflection and compare its
 * values on each item. Compare reads the property from both items and hands the two values to a
 * subclass override of comparer. That override negates the result when sortDirectionASC is false.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CYVETO.MileRio
{
	public abstract class BaseComparer<T> : IComparer<T>
	{
		protected string sortProperty;
		protected bool sortDirectionASC = false;

		public BaseComparer(string sortProperty, bool sortDirectionASC)
		{
			this.sortDirectionASC = sortDirectionASC;
			this.sortProperty = sortProperty;
		}

		/// <summary>
		/// The default treats every pair as equal, so the sort order depends on a subclass
		/// override.
		/// </summary>
		protected virtual int comparer(object x, object y)
		{
			return 0;
		}

		public int Compare(T x, T y)
		{
			// The runtime type of each item is searched for a public property named sortProperty;
			// if the type has none, pix or piy is null and the call throws.
			PropertyInfo pix = x.GetType().GetProperty(sortProperty);
			PropertyInfo piy = y.GetType().GetProperty(sortProperty);
			Object objX = pix.GetValue(x, null);
			Object objY = piy.GetValue(y, null);
			return comparer(objX,objY);
		}
	}

	public class StringComparer<T> : BaseComparer<T>
	{
		public StringComparer(string sortProperty, bool sortDirectionASC)
			: base(sortProperty, sortDirectionASC)
		{
		}

		protected override int comparer(object x, object y)
		{
			// Null values compare as empty strings, and the result is reversed for descending
			// order.
			return (sortDirectionASC ? 1 : -1) * String.Compare((x ?? "").ToString(), (y ?? "").ToString());

		}
	}

	public class DecimalComparer<T> : BaseComparer<T>
	{
		public DecimalComparer(string sortProperty, bool sortDirectionASC)
			: base(sortProperty, sortDirectionASC)
		{
		}

		protected override int comparer(object x, object y)
		{
			// Null values count as 0, and other values are parsed from their ToString text; with
			// sortDirectionASC false, comparing 1 with 2 gives -1 × -1 = 1, so 2 sorts first.
			return (sortDirectionASC ? 1 : -1) * Decimal.Compare(Decimal.Parse((x ?? "0").ToString()), Decimal.Parse((y ?? "0").ToString()));

		}
	}
}
