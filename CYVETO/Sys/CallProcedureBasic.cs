using CYVETO.MileRio;
using CYVETO.MileRio.Attribute;

namespace CYVETO.Sys
{
    /// <summary>
    /// Volani procedur pres zakladni endpoint
    /// </summary>
    [ServerSide(ServerMode.Server)]
    public class CallProcedureBasic : CallProcedure, IDifferentCallProcedure
    {
        /// <summary>
        /// Nazev endpointu
        /// </summary>
        public override string DifferentEndpoint
        {
            get
            {
                // Calls made through this class go to the endpoint with this fixed name.
                return "BasicEndpoint";
            }
        }

        /// <summary>
        /// Vrati sam sebe
        /// </summary>
        /// <returns></returns>
        public CallProcedure GetDifferentCallProcedure()
        {
            // The class already is the required CallProcedure, so no separate instance is built.
            return this;
        }
    }
}
