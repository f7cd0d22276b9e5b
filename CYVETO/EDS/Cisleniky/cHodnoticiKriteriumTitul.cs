/*
 * Declares an empty public class with no members, state or behavior.
 */
using System.Xml.Serialization;
using CYVETO.MileRio;
using CYVETO.EDS;
using CYVETO.EDS.Ciselniky;

namespace CYVETO.EDS.Cisleniky
{
    public class cHodnoticiKriteriumTitul
    {
    }
}
