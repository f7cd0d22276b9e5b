using System;

namespace CYVETO.MileRio.Exceptions
{
    /// <summary>
    /// Výjimka, která se uživateli nezobrazuje: hlášení chyb ji přejde a start programu jí tiše končí.
    /// </summary>
    public class InvisibleException : Exception
    {
        public InvisibleException(string message)
            : base(message)
        {
        }
    }
}
