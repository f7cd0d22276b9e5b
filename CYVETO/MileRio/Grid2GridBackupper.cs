/*
 * Keeps a separate pair of left and right grid tables for each key, so edits made under earlier
 * keys survive a key switch until they are collected. OnKeyChange first stores the currently shown
 * tables under the old key, then switches the key. It then either restores that key's cached pair
 * or fetches both tables from the data store, passing the key as parameter KeyParamName. After
 * SetLevaStranaProVsechnyStejna(true), one left table is shared across keys: entries hold null on
 * the left and the shared table lives in univerzalniLevaStrana. GetChangedData stores the current
 * pair and returns all cached entries, and AkceptujZmeny marks every cached table as unchanged.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CYVETO.MileRio
{
    public class Grid2GridBackupper
    {
        public string LeftGridObjectName { get; set; }

        public string RightGridObjectName { get; set; }

        public string KeyParamName { get; set; }

        public CYVETODataCommunication.CYVETODataProviderParameters LeftGridAdditionalParameters = new CYVETODataCommunication.CYVETODataProviderParameters();

        public CYVETODataCommunication.CYVETODataProviderParameters RightGridAdditionalParameters = new CYVETODataCommunication.CYVETODataProviderParameters();

        /// <summary>
        /// Holds one entry per key that has been left at least once; the current key is stored only
        /// when it is left or when GetChangedData runs.
        /// </summary>
        private Dictionary<string, Grid2GridData> backupDictionary = new Dictionary<string, Grid2GridData>();

        private string currentKey = null;

        private bool levaStranaProVsechnyStejna = false;

        private Grid2GridData currentItem;

        private DataTable univerzalniLevaStrana = null;

        public Grid2GridData CurrentItem
        {
            get
            {
                return currentItem;
            }
        }

        /// <summary>
        /// Example with keys A, B, A. The first call stores nothing, because CurrentItem is still
        /// null, and fetches A. The second stores the passed tables under A and fetches B. The
        /// third stores B and restores A from the cache without fetching, so unsaved edits to A are
        /// kept.
        /// </summary>
        public void OnKeyChange(string newKey, DataTable oldLeftGridDataTable, DataTable oldRightGridDataTable)
        {
            backupCurrentItem(oldLeftGridDataTable, oldRightGridDataTable);
            currentKey = newKey;
            loadCurrentItem();
        }

        /// <summary>
        /// Only the cache is cleared; the current item and the shared left table stay, so the next
        /// OnKeyChange still stores the pair under the current key.
        /// </summary>
        public void CleanCache()
        {
            backupDictionary.Clear();
        }

        public void AkceptujZmeny()
        {
            foreach (Grid2GridData item in backupDictionary.Values)
            {
                if (item.RightGridDataTable != null)
                    item.RightGridDataTable.AcceptChanges();
                if (item.LeftGridDataTable != null)
                    item.LeftGridDataTable.AcceptChanges();
            }
            if (univerzalniLevaStrana != null)
                univerzalniLevaStrana.AcceptChanges();
        }

        private void backupCurrentItem(DataTable oldLeftGridDataTable, DataTable oldRightGridDataTable)
        {
            // Nothing is stored before the first load, when there is no current item yet.
            if (CurrentItem != null)
            {
                if (!backupDictionary.ContainsKey(currentKey))
                    backupDictionary.Add(currentKey, null);
                // A fresh entry replaces any earlier one, so Grid2GridData objects handed out
                // before are not updated.
                backupDictionary[currentKey] = new Grid2GridData()
                {
                    Key = currentKey,
                    LeftGridDataTable = levaStranaProVsechnyStejna ? null : oldLeftGridDataTable,
                    RightGridDataTable = oldRightGridDataTable
                };

                if (levaStranaProVsechnyStejna)
                    univerzalniLevaStrana = oldLeftGridDataTable;
            }
        }

        private void loadCurrentItem()
        {
            if (backupDictionary.ContainsKey(currentKey))
            {
                currentItem = backupDictionary[currentKey];
                // In shared mode cached entries hold null on the left, so the shared table is
                // filled in when the entry is loaded.
                if (currentItem.LeftGridDataTable == null && levaStranaProVsechnyStejna)
                    currentItem.LeftGridDataTable = univerzalniLevaStrana;
            }


            else
            {
                if (!LeftGridAdditionalParameters.ContainsKey(KeyParamName))
                    LeftGridAdditionalParameters.Add(KeyParamName, null);
                if (!RightGridAdditionalParameters.ContainsKey(KeyParamName))
                    RightGridAdditionalParameters.Add(KeyParamName, null);

                // The parameter collections persist across calls and only this value is
                // overwritten, so other additional parameters set by callers stay in place.
                LeftGridAdditionalParameters[KeyParamName] = currentKey;
                RightGridAdditionalParameters[KeyParamName] = currentKey;

                currentItem = new Grid2GridData();
                currentItem.Key = currentKey;
                // With the shared-left flag on, once a left table has been fetched, later new keys
                // reuse it instead of fetching again.
                if (univerzalniLevaStrana == null || !levaStranaProVsechnyStejna)
                {
                    currentItem.LeftGridDataTable = CYVETODataCommunication.GetDataTableFromDataStore(LeftGridObjectName, Session.Current.ID, LeftGridAdditionalParameters);
                    // This is recorded even without the shared flag, so switching the flag on
                    // later reuses the last fetched left table.
                    univerzalniLevaStrana = currentItem.LeftGridDataTable;
                }
                else
                    currentItem.LeftGridDataTable = univerzalniLevaStrana;

                currentItem.RightGridDataTable = CYVETODataCommunication.GetDataTableFromDataStore(RightGridObjectName, Session.Current.ID, RightGridAdditionalParameters);
            }
        }

        public IEnumerable<Grid2GridData> GetChangedData(DataTable leftGridDataTable, DataTable rightGridDataTable)
        {
            backupCurrentItem(leftGridDataTable, rightGridDataTable);
            // ToArray copies the sequence, so later key changes do not alter it, but the entries
            // and tables in it are the same objects as in the cache.
            return backupDictionary.Values.ToArray<Grid2GridData>();
        }

        public void SetLevaStranaProVsechnyStejna(bool stejna)
        {
            levaStranaProVsechnyStejna = stejna;
        }
    }

    /// <summary>
    /// A key and the pair of tables cached for it; in shared mode LeftGridDataTable is null once
    /// the entry is stored.
    /// </summary>
    public class Grid2GridData
    {
        public string Key { get; set; }

        public DataTable LeftGridDataTable { get; set; }

        public DataTable RightGridDataTable { get; set; }
    }
}
