/*
 * Nine read-write property pairs, each made of a DBString text and a DBGuid id whose name adds an
 * ID suffix, for example Paragraf and ParagrafID. The contract does not tie the two members of a
 * pair together, so each implementer decides whether setting one changes the other.
 */
namespace CYVETO.MileRio
{
    /// <summary>
    /// rozhraní pro SmallBase Bilance objekt
    /// </summary>
    public interface IBilance
    {
        DBString JednotkaUzemni { get; set; }


        DBGuid JednotkaUzemniID { get; set; }


        DBString JednotkaZaznamova { get; set; }


        DBGuid JednotkaZaznamovaID { get; set; }


        DBString Paragraf { get; set; }


        DBGuid ParagrafID { get; set; }


        DBString PolozkaRozpoctova { get; set; }


        DBGuid PolozkaRozpoctovaID { get; set; }


        DBString Pvs { get; set; }



        DBGuid PvsID { get; set; }


        DBString Ucel { get; set; }


        DBGuid UcelID { get; set; }


        DBString Zdroj { get; set; }


        DBGuid ZdrojID { get; set; }


        DBString ZnakUcelovy { get; set; }


        DBGuid ZnakUcelovyID { get; set; }


        DBString RozpocetDruh { get; set; }


        DBGuid RozpocetDruhID { get; set; }
    }
}
