/*
 * Extends ObservableCollection so that listeners also learn when a property of a contained item
 * changes. The four overridden mutation points attach item_PropertyChanged to items entering the
 * collection and detach it from items leaving, which keeps the subscriptions in step with the
 * contents. Items that do not implement INotifyPropertyChanged are stored but never raise
 * ItemChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using CYVETO.MileRio;

namespace CYVETO.XAMLControls.Reports.Designer
{
    /// <summary>
    /// Kolekce, která kromě změn seznamu hlásí i změny vlastností svých položek (ItemChanged, odesílatel je
    /// položka).
    /// </summary>
    public class NotifiableCollection<T> : ObservableCollection<T>
    {
        public event PropertyChangedEventHandler ItemChanged;

        /// <summary>
        /// Nahradí obsah kopiemi položek items: každou kopii vytvoří create a naplní vlastnostmi rozhraní T.
        /// </summary>
        public void SetItemsCopy<TItem>(IEnumerable<T> items, Func<TItem> create) where TItem : T
        {
            // Clearing first means a null items argument leaves the collection empty; each Add
            // below goes through InsertItem, so every copy is subscribed and raises its own
            // CollectionChanged.
            Clear();
            if (items == null)
                return;
            foreach (T item in items)
            {
                TItem kopie = create();
                PropertiesCopier.Copy<T>(item, kopie);
                Add(kopie);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            // One subscription is added per insertion, so an item stored twice is subscribed twice
            // and raises ItemChanged twice per change until both entries are removed.
            pripoj(item);
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            odpoj(this[index]);
            pripoj(item);
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            odpoj(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
                odpoj(item);
            base.ClearItems();
        }

        void pripoj(T item)
        {
            INotifyPropertyChanged notify = item as INotifyPropertyChanged;
            if (notify != null)
                notify.PropertyChanged += item_PropertyChanged;
        }

        void odpoj(T item)
        {
            INotifyPropertyChanged notify = item as INotifyPropertyChanged;
            if (notify != null)
                notify.PropertyChanged -= item_PropertyChanged;
        }

        void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ItemChanged != null)
                ItemChanged(sender, e);
        }
    }
}
