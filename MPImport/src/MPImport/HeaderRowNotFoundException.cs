/*
 * Exception type that carries only a message and an optional inner exception.
 */
using System;

namespace MPImport
{
    [Serializable()]
    public class HeaderRowNotFoundException : Exception
    {
        public HeaderRowNotFoundException() : base() { }
        public HeaderRowNotFoundException(string message) : base(message) { }
        public HeaderRowNotFoundException(string message, Exception inner) : base(message, inner) { }
    }
}
