/*
 * Serializable exception with the usual four constructors, each passing its message, inner
 * exception or serialization data straight to the base Exception.
 */
using System;

namespace RENBEBEX.BOL.Exceptions
{
    [Serializable]
    public class TooMuchDataException : Exception
    {
        public TooMuchDataException() { }
        public TooMuchDataException(string message) : base(message) { }
        public TooMuchDataException(string message, Exception inner) : base(message, inner) { }
        protected TooMuchDataException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
