/*
 * Declares two enums and the ICUtDoklad interface that uses them. The interface reports its old
 * and new state as strings and its linked ids as one string, and it lets callers set both enum
 * choices.
 */
namespace CYVETO.MileRio.CInterfaces
{
    public enum TypPredkontaceEnum
    {
        Zuctovaci = 0,
        Platebni = 1
    }

    /// <summary>
    /// The values match the names of ICFaPrijatyDoklad and ICFaVydanyDoklad, the two interfaces
    /// whose ZmenStav takes an ICUtDoklad.
    /// </summary>
    public enum VazebniSloupecPrvDokladuEnum
    {
        cFaPrijatyDoklad = 0,
        cFaVydanyDoklad = 1
    }

    public interface ICUtDoklad
    {
        string PuvodniStav { get; }
        string NovyStav { get; }
        string IdPrvDokladuVazanychNaUtDoklad { get; }           

        /// <summary>
        /// Sloupec prvního dokladu
        /// </summary>
        VazebniSloupecPrvDokladuEnum VazebniSloupecPrvDokladu { get; set; }

        /// <summary>
        /// Typ předkontace
        /// </summary>
        TypPredkontaceEnum TypPredkontace { get; set; }
    }
}
