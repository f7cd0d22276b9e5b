/*
 * Declares an internal class that has no fields, methods or constructors.
 */
using System.Security.Principal;

namespace CYVETO.Sys
{
    internal class SignerAndTimeStamper
    {
    }
}
