/*
 * Keeps SmallHistoricItem entries in a plain array that is replaced by a resized copy on every add
 * or remove, with null standing for an empty collection. Items hands out that same array, and
 * SeradChronologicky sorts it in place.
 */
using System;
using System.Collections.Generic;

namespace CYVETO.MileRio
{
    [Serializable()]
    public class SmallHistoricItemCollection
    {
        /// <summary>
        /// Null until the first AddItem and again after Clear; removing the last item leaves an
        /// empty array instead.
        /// </summary>
        SmallHistoricItem[] items = null;

        public SmallHistoricItemCollection()
        {
        }

        /// <summary>
        /// Builds a new array one slot longer, copies the old entries across and puts the new item
        /// last, so insertion order is kept.
        /// </summary>
        public void AddItem(SmallHistoricItem newItem)
        {
            SmallHistoricItem[] newArray;
            if (Items == null)
            {
                newArray = new SmallHistoricItem[1];
            }
            else
            {
                newArray =
                    new SmallHistoricItem[Items.Length + 1];
                Items.CopyTo(newArray, 0);
            }
            newArray[newArray.Length - 1] = newItem;
            this.items = newArray;
        }

        public void Clear()
        {
            this.items = null;
        }

        /// <summary>
        /// The foreach runs over the array taken at the start, so removals that replace the field
        /// do not disturb it; every item whose Property matches is removed by reference.
        /// </summary>
        public void RemoveItem(string propertyName)
        {
            if (Items != null)
                foreach (SmallHistoricItem item in Items)
                {
                    if (item.Property == propertyName)
                        RemoveItem(item);
                }
        }

        public void RemoveItem(SmallHistoricItem Item)
        {
            if (Items != null && Items.Length > 0)
            {
                int removed = 0;
                SmallHistoricItem[] newArray =
                    new SmallHistoricItem[Items.Length - 1];
                // Only the first matching reference is really dropped. Any later duplicate is
                // still copied.
                for (int i = 0; i < Items.Length; i++)
                {
                    // Matching is by reference equality, not by the items' values.
                    if (Items[i] == Item && removed == 0)
                        removed++;
                    else if (i - removed < newArray.Length)
                        newArray[i - removed] = Items[i];
                }
                if (removed > 0)
                {
                    this.items = newArray;
                }
            }
        }

        public SmallHistoricItem[] Items
        {
            get
            {
                return items;
            }
        }

        /// <summary>
        /// Sorts the shared array in place using the items' own default comparison; a null
        /// collection is left as it is.
        /// </summary>
        public void SeradChronologicky()
        {
            if (Items != null)
                Array.Sort(Items);
        }
    }
}
