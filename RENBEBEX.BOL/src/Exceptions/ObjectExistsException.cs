/*
 * Exception type offering only a parameterless constructor, so no message or inner exception can
 * be passed in.
 */
using System;

namespace RENBEBEX.BOL.Exceptions
{
    public class ObjectExistsException : Exception
    {
        public ObjectExistsException()
        { }
    }
}
