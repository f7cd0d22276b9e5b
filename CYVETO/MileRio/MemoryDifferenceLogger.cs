using CYVETO.MileRio;
using static CYVETO.MileRio.CYVETODataCommunication;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CYVETO.MileRio
{
  /// <summary>
  /// Nástroj pro logování velikosti alokované paměti k jednotlivým akcím.
  /// - zapíná se parametrem v agendě parametrů.
  /// </summary>
  public static class MemoryDifferenceLogger
  {
    /// <summary>
    /// Počet bajtů v jednom megabajtu
    /// </summary>
    private const int mega = 1048576;

    /// <summary>
    /// Položka zaměřeného
    /// </summary>
    private class MeasuredDataItem
    {
      #region private members
      /// <summary>
      /// Tracks one action: each start snapshot must be followed by one end snapshot before the
      /// next start.
      /// </summary>
      private string errorMessage;
      private string actionId;
      private int iterationBeforeStart;
      private long memoryBeforeStart;
      private DateTime timeOnStart;

      private long iterationAfterEnd;
      private long memoryAfterEnd;
      private DateTime timeOnEnd;

      #endregion
      #region constructors
      /// <summary>
      /// Konstryktor
      /// </summary>
      /// <param name="actionId"></param>
      public MeasuredDataItem(string actionId)
      {
        this.actionId = actionId;
        // Assigning ErrorMessage marks the item as an error, so IsError is reset after it.
        this.ErrorMessage = null;
        this.IsError = false;
      }
      #endregion

      #region Properties
      /// <summary>
      /// Pokud je detekováno nějaké chybné chování, je označeno jako error.
      /// </summary>
      public bool IsError { get; set; }

      /// <summary>
      /// Pokud jsou IsError = true tak zde je podrobná zpráva o tom. K ní je žádoutcí vypsat i self položku ze které byla generována.
      /// </summary>
      public string ErrorMessage
      {
        get { return errorMessage; }
        set
        {
          // Any assignment, even null, marks the item as an error.
          IsError = true;
          errorMessage = value;
        }
      }

      /// <summary>
      /// Identifikátor akce
      /// </summary>
      public string ActionId
      {
        get { return actionId; }
      }

      /// <summary>
      /// Čas na začátku
      /// </summary>
      public DateTime TimeOnStart
      {
        get { return timeOnStart; }
        set { timeOnStart = value; }
      }

      /// <summary>
      /// Velikost alokované paměti na začátku.
      /// </summary>
      public long MemoryBeforeStart
      {
        get
        {
          return memoryBeforeStart;
        }
        set
        {
          // The start count may be at most one ahead of the end count; a second start without an
          // end throws.
          if (iterationBeforeStart > iterationAfterEnd)
            throw new Exception("Akce " + actionId + " ještě nezapsala memoryAfetrEnd k předešlému memoryBeforeStart"
              + " a již se pokouší zapsat další memoryBeforeStart .");

          timeOnStart = DateTime.Now;
          iterationBeforeStart++;
          memoryBeforeStart = value;
        }
      }

      /// <summary>
      /// Čas na konci 
      /// </summary>
      public DateTime TimeOnEnd
      {
        get { return timeOnEnd; }
      }

      /// <summary>
      /// Velikost alokované paměti na konci.
      /// </summary>
      public long MemoryAfterEnd
      {
        get
        {
          return memoryAfterEnd;
        }
        set
        {
          // An end is accepted only while a start is pending.
          if (iterationAfterEnd >= iterationBeforeStart)
            throw new Exception("Akce " + actionId + " se pokouší zapsat memoryAfetrEnd"
            + " ale ještě k němu nezapsala odpovídající memoryBeforeStart.");

          timeOnEnd = DateTime.Now;
          iterationAfterEnd++;
          memoryAfterEnd = value;
        }
      }
      #endregion

      #region Public methods
      /// <summary>
      /// Vrací rozdíl alokované paměti mezi koncem a začátkem akce
      /// </summary>
      /// <returns>Rozdíl alokované paměti v B</returns>
      public long GetDifference()
      {
        // At least two measured runs are required so the first run's caching is excluded.
        if (iterationBeforeStart < 2)
          throw new Exception("Akce " + actionId
            + " byla měřena pouze jednou. Je potřeba měřit alespoň 2x, aby se vyloučil vliv cache.");

        if (iterationBeforeStart != iterationAfterEnd)
          throw new Exception("Akce " + actionId
            + " má naměřeno " + iterationBeforeStart + "x memoryBeforeStart"
            + " ale jen " + iterationAfterEnd + "x memoryAfetrEnd. Opravdu už akce skončila? (Je měřená agenda zavřená?)");

        // Positive values mean memory still held after the action ended.
        return this.MemoryAfterEnd - this.MemoryBeforeStart;
      }

      /// <summary>
      /// Vrací datové úložiště jako text.
      /// </summary>
      /// <returns></returns>
      public override string ToString()
      {
        return "["
          + ActionId + ";"
          + TimeOnStart.ToString("s") + ";"
          + MemoryBeforeStart.ToString() + "B" + ";"
          + TimeOnEnd.ToString("s") + ";"
          + MemoryAfterEnd.ToString() + "B]";
      }
      #endregion
    }

    /// <summary>
    /// Uložiště dat
    /// </summary>
    private static Dictionary<string, MeasuredDataItem> measuredData = new Dictionary<string, MeasuredDataItem>();

    /// <summary>
    /// Enum pro zápis dat.
    /// </summary>
    public enum TimeLinePointEnum
    {
      None = 0,
      BeforeStart,
      AfterEnd
    }

    /// <summary>
    /// Metoda pro zápis dat VŽDY s parem BeforeStart a AfterEnd
    /// </summary>
    /// <param name="actionId"></param>
    /// <param name="timePoint">TimeLinePointEnum.BeforeStart nebo TimeLinePointEnum.AfterEnd</param>
    public static void MakeSnapShot(string actionId, TimeLinePointEnum timePoint)
    {
      // Nothing is measured when running without a database, because the switch is a database
      // parameter.
      if (!Enviroment.BezimBezDatabaze)
      {
        CYVETOError.UserErrorsDeveloperOnlyHandled(
          () =>
          {
            // The parameter must hold a parseable boolean; otherwise Parse throws and the error
            // handler catches it.
            if (bool.Parse(cParametry.DejHodnotu("logMemoryDispose", MileRio.Session.Current.ID, "")))
            {
              if (timePoint == TimeLinePointEnum.None)
                throw new Exception("Nebyl zadán žádný timePoint.");

              // UWAGA pro BeforeShow je potřeba nechat UI se pár ms uchvíli vytvořit. 
              if (timePoint == TimeLinePointEnum.AfterEnd)
              {
                // Lets the UI finish its pending work and settle for 500 ms before the end size is
                // read.
                Application.DoEvents();
                System.Threading.Thread.Sleep(500);
              }

              // Action keys are case-insensitive.
              actionId = actionId.ToUpper();

              if (measuredData.ContainsKey(actionId))
              {
                MeasuredDataItem item = measuredData[actionId];
                if (timePoint == TimeLinePointEnum.BeforeStart)
                {
                  item.MemoryBeforeStart = KontrolaPameti.GetAlocatedMemorySize();
                }
                else if (timePoint == TimeLinePointEnum.AfterEnd)
                {
                  item.MemoryAfterEnd = KontrolaPameti.GetAlocatedMemorySize();

                  // Testujeme zda se akce provádí souběžně.
                  // To by ovšem nemuselo znamenat vždy chybu, ale v drtivé většině ano. 

                  var parallelItems = measuredData.Values.Where(itemB =>
                                                             item != itemB &&
                                                             item.TimeOnStart > itemB.TimeOnStart
                                                             && item.TimeOnStart < itemB.TimeOnEnd
                            );

                  // Pokud byly nalezeny dvě akce spobíhající zároven, označujeme je jako chybné.
                  if (parallelItems.Any())
                  {
                    item.IsError = true;
                    foreach (var parallelItem in parallelItems)
                      parallelItem.ErrorMessage = "CHYBA MĚŘENÍ: " + item.ToString() + " a " + parallelItem + " se časově překrývají";
                  }
                }
              }
              else
              {
                if (timePoint == TimeLinePointEnum.BeforeStart)
                {
                  // A new action can only be opened with a start snapshot; an end for an unknown
                  // action throws.
                  measuredData.Add(actionId, new MeasuredDataItem(actionId) { MemoryBeforeStart = KontrolaPameti.GetAlocatedMemorySize() });
                }
                else
                  throw new Exception("Akce " + actionId + " nemá změřenu pamět na začátku.");
              }
            }
          });
      }
    }


    /// <summary>
    /// Vrací textový protokol o naměřených rozdílech paměti.
    /// </summary>
    /// <returns></returns>
    public static string GetProtocol()
    {
      StringBuilder sb = new StringBuilder(measuredData.Count * 50);
      if (bool.Parse(cParametry.DejHodnotu("logMemoryDispose", MileRio.Session.Current.ID, "")))
      {
        // Napřed errory

        var errors = from item in measuredData.Values.Where(item => item.IsError) select item;

        foreach (var item in errors.Where(item => !String.IsNullOrWhiteSpace(item.ErrorMessage)))
        {
          sb.AppendLine(item.ErrorMessage);
        }

        // Items already flagged as errors are left out of the difference listing.
        var mayBeOk = measuredData.Values.Except(errors);

        if (measuredData.Values.Count == 0)
          sb.Append("Zatím nebylo nic změřeno.");

        foreach (var item in mayBeOk)
        {
          try
          {            
            var difference = item.GetDifference();

            // Logujeme cokoliv co má rozdíl větší než 1M tak jako
            // tak varující kvůli možnému pozdějšímu chyboslavení
            if (difference > MemoryDifferenceLogger.mega)
              sb.Append("VAROVÁNÍ: ");
            else
              sb.Append("          ");

            // Whole megabytes by integer division, e.g. 3000000 B gives 2 MB.
            sb.Append((item.ActionId + " ").PadRight(40, '.') + " " + difference + " B ~ " + (difference / MemoryDifferenceLogger.mega) + " MB" + Environment.NewLine);
          }
          catch (Exception ex)
          {
            // A failing item is reported on its own line without stopping the rest of the
            // protocol.
            sb.Append("CHYBA!:   " + item.ActionId + ": " + ex.Message + Environment.NewLine);
          }
        }
      }
      else
        sb.Append("Pro logování uvolňování paměti zapnětě parametr \"Logovat uvolňování paměti\" v agendě \"Parametry AVISme\".");

      return sb.ToString();
    }
  }
}
