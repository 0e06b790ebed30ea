/*
 * Serializable exception type with the standard set of constructors: none, a message, a message
 * with an inner exception, and the protected serialization one.
 */
using System;

namespace RENBEBEX.BOL.Exceptions
{
    [Serializable]
    public class SelectionAlreadyExistsException : Exception
    {
        public SelectionAlreadyExistsException()
        { }

        public SelectionAlreadyExistsException(string message)
        : base(message)
        { }

        public SelectionAlreadyExistsException(string message, Exception exception)
        : base(message, exception)
        { }

        /// <summary>
        /// Lets the [Serializable] type be rebuilt from SerializationInfo during deserialisation by
        /// handing the stored data straight to the base Exception.
        /// </summary>
        protected SelectionAlreadyExistsException(System.Runtime.Serialization.SerializationInfo serializationInfo, System.Runtime.Serialization.StreamingContext streamingContext)
            : base(serializationInfo, streamingContext) { }
    }
}
