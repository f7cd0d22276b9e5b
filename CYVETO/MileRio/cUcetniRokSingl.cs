using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.MileRio {
  [ServerSide(ServerMode.Server)]
  class cUcetniRokSingl : cBaseForSingl {
    public cUcetniRokSingl() {
    }

    /// <summary>
    /// Either copies the agendas into a new year (kopirovatUcetniOsnovu false) or, once that is
    /// done, copies the chart-of-accounts lists; each can run only once per year.
    /// </summary>
    [MethodSingl]
    public string KopirovatAgendu(string novyRok, bool kopirovatUcetniOsnovu, DataTable tabulkaSAkcema, string ciselnikUcetniRokKey, string cUzivatel_id, string poznamka, DBGuid sId) {
      string finalniText = "";

      cUcetniRok ucrokobj = new cUcetniRok(sId);

      ucrokobj.ServerLoad(novyRok);

      try {
        // The plain copy is refused when the year is already transferred; the chart-of-accounts
        // copy needs a transferred year that has not had its lists copied yet.
        if (!kopirovatUcetniOsnovu && ucrokobj.Prenesen.ToBoolean()) {
          throw new Exception("Do tohoto roku již byl převod vytvořen");
        }
        if (kopirovatUcetniOsnovu && !ucrokobj.Prenesen.ToBoolean()) {
          throw new Exception("Pro kopírování decentralizovaných číselníků musí být účetní rok přenesen");
        }
        if (kopirovatUcetniOsnovu && ucrokobj.PrenesenaUcOsnova.ToBoolean()) {
          throw new Exception("Do tohoto roku již byl převod decentralizovaných číselníků vytvořen");
        }

        // Rights are checked before the transaction starts, so a refusal leaves nothing to roll
        // back.
        if (!ucrokobj.IsAccessExecute("KopirovatAgendu")) throw new AccessDeniedException("Chyba: Přístup k funkci kopírování agend odmítnut.");

        ucrokobj.BeginTransaction();
        Hashtable vstupniParams = new Hashtable();

        foreach (DataRow row in tabulkaSAkcema.Rows) {
          string funkce = row["funkce"].ToString();
          DBString funkceProUCOsnova = row["funkceProKopirovaniUcOsnovy"].ToString();

          // In chart-of-accounts mode, rows without a dedicated procedure are skipped.
          if (kopirovatUcetniOsnovu && funkceProUCOsnova.IsNull) {
            continue;
          }

          if (kopirovatUcetniOsnovu) funkce = row["funkceProKopirovaniUcOsnovy"].ToString();

          vstupniParams.Clear();
          vstupniParams.Add("UcRokNew", ucrokobj.ID);
          vstupniParams.Add("UcRokOld", ciselnikUcetniRokKey);

          // Calls the procedure dsp_<funkce>_copy with the new year and the source year key; all
          // calls share one transaction.
          cBaseDataCommunication.SpustSQLProceduru(ucrokobj.ID, "dsp_" + funkce + "_copy", sId, null, vstupniParams);
        }

        // The transfer flags are set only after every copy procedure has succeeded, so a failure
        // leaves the year not transferred.
        if (!kopirovatUcetniOsnovu) {
          ucrokobj.Prenesen = true;
          ucrokobj.DatumPrenosu = Enviroment.ServerInfo.Now;
          ucrokobj.CUzivatel_id = cUzivatel_id;
          ucrokobj.Poznamka = poznamka;
        }
        else  ucrokobj.PrenesenaUcOsnova = true;

        ucrokobj.ServerSave();
        ucrokobj.CommitTransaction();
      }
      catch (Exception) {
        // Any failure rolls back every copy and the flag change, then rethrows.
        ucrokobj.RollbackTransaction();
        throw;
      }

      return finalniText; ;
    }

    /// <summary>
    /// Požádá server, aby mu přepnu na jiný účetní rok.
    /// Server tuto metodu spusti v kontextu te session ktera bude potom predavana na clienta, na ktesre se to ma spustit.
    /// Z tohoto vyplyvá, ze musejí existovat preference v kolekci session tabulkách.
    /// </summary>
    /// <param name="cUcetniRok_id_new"></param>
    /// <param name="sessionId"></param>
    [MethodSingl]
    public void PrepnoutNa(DBGuid cUcetniRok_id_new, DBGuid sessionId) {
      // The rights check uses an instance created for the session being switched.
      if (!new cUcetniRok(sessionId).IsAccessExecute("PrepnoutRok")) throw new AccessDeniedException("Chyba: Přístup k funkci přepnutí účetního roku odmítnut.");

      CYVETODataCommunication.ExecuteRequestInDataStore(
        "dsp_cUcetniRokSessionPrepni",
        sessionId, null, null,
        new CYVETODataCommunication.CYVETODataProviderParameters("UcRok_id", cUcetniRok_id_new.ToString())
      );

      //session uz nacte nove krerita z db. Novy ucetni rok.
      ServerSession.Reload(sessionId);
    }

    [MethodSingl]
    public cUcetniRok SchvalitUzaverku(cUcetniRok rok, bool ulozitRok) {
      rok.SchvalenaRocniUzaverka = DBBool.True; // nastaví, že je roční uzávěrka schválená
      // With ulozitRok false the approval stays in the returned object only and is not saved.
      if (ulozitRok) rok.ServerSave();

      return rok;
    }


    /// <summary>
    /// Vrati zaznam ze zatim aktualniho ucetniho roku. Metoda se pouziva pripadne soucasne roky. 
    /// Vraci prvni zaznam. Pokud se jich najde vic, tak vyhodi vyjimku
    /// </summary>
    [MethodSingl]
    public cUcetniRok VratAktualniUcetniRok(DBGuid sId) {      
      cUcetniRok ucetniRok = new cUcetniRok(sId);

      string where = string.Format(" UR.stav='{0}' ", PrevodniTabulka.cUcetniRok.Stav.Aktualni);
      List<cUcetniRok> seznamRoku = ucetniRok.LoadToList<cUcetniRok>(where);

      // Exactly one year in the current state must exist; none or several both raise a message
      // exception.
      if (seznamRoku.Count == 0) {
        throw new OnlyMessageBoxException("Nepodařilo se najít aktuální účetní rok.");        
      }
      if (seznamRoku.Count > 1) {
        throw new OnlyMessageBoxException("Našlo se více aktuálních účetních roků.");        
      }
      return seznamRoku[0];
    }
  }
}
