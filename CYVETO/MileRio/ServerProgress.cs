using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Interfaces;
using System;
using System.Collections;
using System.Runtime.Remoting;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Progress u serveru pro vzdálený přístup.
    /// </summary>
    [Serializable]
    public class ServerProgress : IProgress
    {
        /// <summary>
        /// Jednoznačný klíč progress. Nevuža se. Ta je jen kvůli zachování konzistence s frameworkem.
        /// </summary>
        public virtual Guid Progress_id { get { return progress_id; } set { progress_id = value; } }

        /// <summary>
        /// Starts as a new Guid; prihodProgressDoKolekce replaces it with the key it is stored
        /// under.
        /// </summary>
        private Guid progress_id = Guid.NewGuid();
        private int maxCountSteps = 0;
        /// <summary>
        /// Maximální počet kroků
        /// </summary>
        public virtual int MaxCountSteps { get { return this.maxCountSteps; } set { maxCountSteps = value; } }

        private int currentStep = 0;
        /// <summary>
        /// Nastavení/ Získání aktuálního kroku.
        /// </summary>
        public virtual int CurrentStep
        {
            get { return currentStep; }
            set
            {
                // Only a real change of step resets the position, so setting the same step again
                // keeps item progress.
                if (currentStep != value)
                {
                    currentStep = value;
                    currentPosition = 0;
                }
            }
        }

        /// <summary>
        /// Počet procent již dokončených kroků.
        /// </summary>
        public virtual int PercentDoneSteps
        {
            get
            {
                int percentDoneSteps = 0;
                // Zero steps gives 0 instead of dividing by zero.
                if (maxCountSteps != 0)
                {
                    // Integer division: with 4 steps at step 1 this gives 25; the current step's
                    // items add PercentDoneItems/4, e.g. 50% items adds 12, total 37.
                    percentDoneSteps = 100 * currentStep / maxCountSteps;
                    percentDoneSteps = percentDoneSteps + (this.PercentDoneItems / maxCountSteps);
                }
                return percentDoneSteps;
            }
        }

        private int maxCountItems = 0;
        /// <summary>
        /// Nastavení/ Získání maxima položek v aktuálním kroku
        /// </summary>
        public virtual int MaxCountItems { get { return this.maxCountItems; } set { maxCountItems = value; } }

        private int currentPosition = 0;
        /// <summary>
        /// Nastavení/ Získání aktuální pozice v aktuálním kroku.
        /// </summary>
        public virtual int CurrentPosition { get { return this.currentPosition; } set { this.currentPosition = value; } }

        /// <summary>
        /// Počet procent již hotových položek v aktuálním kroku.
        /// </summary>
        public virtual int PercentDoneItems
        {
            get
            {
                // Zero items gives 0; a position past the maximum gives more than 100.
                if (maxCountItems != 0)
                    return 100 * currentPosition / maxCountItems;
                else
                    return 0;
            }
        }

        private string currentProgressItemText = null;
        /// <summary>
        /// Nastavení/ Získání textu k aktuální pozici v aktuálním kroku.
        /// </summary>
        public virtual string CurrentProgressItemText { get { return this.currentProgressItemText; } set { currentProgressItemText = value; } }

        private string currentActionText = null;
        /// <summary>
        /// Nastavení/ Získání názvu aktuální akce.
        /// </summary>
        public virtual string CurrentActionText { get { return this.currentActionText; } set { currentActionText = value; } }

    }

    [ServerSide(CYVETO.MileRio.Attribute.ServerMode.OnlyNrSingl)]
    internal class ServerProgressSingl : cBaseForSingl
    {
        /// <summary>
        /// Created on first insert and set back to null when the last progress is removed.
        /// </summary>
        static Hashtable htPrenosyImportProgresses = null;
        static readonly object htPrenosyImportProgressesLock = new object();
        internal static CYVETO.MileRio.Interfaces.IProgress prihodProgressDoKolekce(Guid progress_id, CYVETO.MileRio.Interfaces.IProgress progress)
        {
            // An empty id or a null progress is not stored, but the progress is still returned.
            if (progress_id != Guid.Empty && progress != null)
            {
                progress.Progress_id = progress_id;
                lock (htPrenosyImportProgressesLock)
                {
                    if (htPrenosyImportProgresses == null)
                        htPrenosyImportProgresses = new Hashtable();
                    // The indexer overwrites any progress already stored under the same id.
                    htPrenosyImportProgresses[progress_id] = progress;
                }

            }
            return progress;
        }

        internal static CYVETO.MileRio.Interfaces.IProgress vratProgressZKolekce(Guid progress_id)
        {

            CYVETO.MileRio.Interfaces.IProgress progress = null;

            if (htPrenosyImportProgresses != null)
            {
                lock (htPrenosyImportProgressesLock)
                {
                    if (htPrenosyImportProgresses != null && htPrenosyImportProgresses.Contains(progress_id))
                        progress = (CYVETO.MileRio.Interfaces.IProgress)htPrenosyImportProgresses[progress_id];
                }
            }
            return progress;
        }
        internal static void vyhodProgressZKolekce(Guid progress_id)
        {
            if (htPrenosyImportProgresses != null)
            {

                lock (htPrenosyImportProgressesLock)
                {
                    if (htPrenosyImportProgresses != null && htPrenosyImportProgresses.Contains(progress_id))
                        htPrenosyImportProgresses.Remove(progress_id);
                    // Dropping the emptied table lets the next insert start with a new one.
                    if (htPrenosyImportProgresses != null && htPrenosyImportProgresses.Count == 0)
                        htPrenosyImportProgresses = null;
                }
            }
        }
        /// <summary>
        /// Založí a zprovozní progress.
        /// </summary>
        /// <param name="prenos_id">identifikační klíč progress</param>
        [MethodSingl()]
        public CYVETO.MileRio.Interfaces.IProgress ZalozServerProgress(Guid prenos_id)
        {
            // Makes a fresh ServerProgress and stores it under the given id.
            return ZalozServerProgress(prenos_id, new ServerProgress());
        }

        /// <summary>
        ///  Získá předaný progress a vloží jej do kolekce. Vrátí předaný progress.
        /// </summary>
        /// <param name="prenos_id"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        [MethodSingl()]
        public CYVETO.MileRio.Interfaces.IProgress ZalozServerProgress(System.Guid prenos_id, CYVETO.MileRio.Interfaces.IProgress progress)
        {
            return prihodProgressDoKolekce(prenos_id, progress);
        }

        /// <summary>
        /// Vrátí server progres z hlavní kolekce
        /// </summary>
        /// <param name="prenos_id"></param>
        /// <returns></returns>
        [MethodSingl()]
        public CYVETO.MileRio.Interfaces.IProgress VratServerProgress(System.Guid prenos_id)
        {
            return vratProgressZKolekce(prenos_id);
        }

        /// <summary>
        /// Vyhodí server progress z kolekce
        /// </summary>
        /// <param name="prenos_id">Klíč pro kolekci progress</param>
        [MethodSingl()]
        public void VyhodServerProgress(System.Guid prenos_id)
        {
            vyhodProgressZKolekce(prenos_id);
        }
    }

}
