/*
 * Declares a contract for documents whose state changes when they are created or cancelled, and
 * two enums that name the document kind and the action.
 */
using System;
using System.Collections.Generic;
using static CYVETO.MileRio.CYVETODataCommunication;


namespace CYVETO.MileRio.Interfaces
{
    public interface IDokladZmenaStavu
    {
        List<object> VratObjPlatba();
        /// <summary>
        /// Nullable, so an implementer can report that it has no document kind.
        /// </summary>
        TypDokladuEnum? TypDokladu { get; }
        AkcePrvDokladuEnum JakaAkce { get; set; }
        void NastavStavDokladu();
        String StavDokladu { get; }
        String StavPlatby { get; }       
    }

    public enum TypDokladuEnum
    {
        cFaPrijatyDoklad, cFaVydanyDoklad, cPlatebniKalendarRadek, cZadankaRadek, cObjednavkaRadek
    };

    public enum AkcePrvDokladuEnum
    {
        Vytvoreni, Zruseni
    }
}
