/*
 * Four serializable exception types derived from OnlyMessageBoxException, each with a
 * parameterless, a string and a protected serialization constructor. Three of them wrap the string
 * argument in a fixed Czech sentence followed by a period, while NeprihlasenoException passes its
 * argument through unchanged.
 */
using System;
using System.Runtime.Serialization;
using CYVETO.MileRio.Exceptions;

namespace CYVETO.EDS.Base
{
    [Serializable()]
    public class PridatDoNavrhuException : OnlyMessageBoxException
    {
        public PridatDoNavrhuException() : base() { }
        /// <summary>
        /// The argument is appended directly after the fixed sentence, so an empty argument gives
        /// that sentence followed by a second period.
        /// </summary>
        public PridatDoNavrhuException(string amessage) : base("Editovat akci je možné až po přiřazení akce k návrhu." + amessage + ".") { }
        protected PridatDoNavrhuException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable()]
    public class NejdeSchvalitException : OnlyMessageBoxException
    {
        /// <summary>
        /// Unlike the other parameterless constructors in this file, this one still supplies the
        /// fixed message.
        /// </summary>
        public NejdeSchvalitException() : base("Není zadán štáb. Nelze schválit.") { }
        public NejdeSchvalitException(string amessage) : base("Není zadán štáb. Nelze schválit." + amessage + ".") { }
        protected NejdeSchvalitException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable()]
    public class AkceZamcenaException : OnlyMessageBoxException
    {
        public AkceZamcenaException() : base() { }
        /// <summary>
        /// Callers pass the login of the user holding the lock, so login abc gives a message ending
        /// in "uživatelem abc.".
        /// </summary>
        public AkceZamcenaException(string amessage) : base("Akce je zamčená uživatelem " + amessage + ".") { }
        protected AkceZamcenaException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable()]
    public class NeprihlasenoException : OnlyMessageBoxException
    {
        public NeprihlasenoException() : base() { }
        public NeprihlasenoException(string amessage)
            : base(amessage)
        {
        }

        protected NeprihlasenoException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
