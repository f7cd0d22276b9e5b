/*
 * Serializable tree node whose name, assembly, description and think time are fixed by the
 * constructor, while child Items and the error fields stay settable afterwards.
 */
using System;
using System.Collections.Generic;

namespace CYVETO.MileRio
{
    [Serializable]
    public class StressTestSinglMethodTreeItem
    {
        public string CYVETOAssemblyName { get; private set; }
        public string CYVETOItemName { get; private set; }
        public string CYVETOMethodDescription { get; private set; }
        public int CYVETOThinkTimeInSeconds { get; private set; }

        /// <summary>
        /// Null unless passed to the constructor or assigned later, so callers must check before
        /// iterating.
        /// </summary>
        public List<StressTestSinglMethodTreeItem> Items { get; set; }
        public string AssemblyLoadErrorMessage { get; set; }
        public bool IsError { get; set; }

        /// <summary>
        /// Only the item name is required; omitted arguments leave null strings and a think time of
        /// zero.
        /// </summary>
        public StressTestSinglMethodTreeItem(string cyvetoItemName, string cyvetoAssemblyName = null, string cyvetoMethodDescription = null, List<StressTestSinglMethodTreeItem> Items = null, int cyvetoThinkTimeInSeconds = 0)
        {
            CYVETOItemName = cyvetoItemName;
            CYVETOAssemblyName = cyvetoAssemblyName;
            CYVETOMethodDescription = cyvetoMethodDescription;
            CYVETOThinkTimeInSeconds = cyvetoThinkTimeInSeconds;
            this.Items = Items;
        }
    }
}
