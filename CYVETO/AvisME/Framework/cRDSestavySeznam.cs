/*
 * An empty class whose only member is a parameterless constructor; it holds no state.
 */
namespace CYVETO.AvisME.Framework
{
    public class cRDSestavySeznam
    {
        public cRDSestavySeznam()
        {
        }
    }
}
