/*
 * Declares an exception type that offers only a parameterless constructor.
 */
using System;

namespace RENBEBEX.BOL.Exceptions
{
    public class RENBEBEXException : Exception
    {
        public RENBEBEXException()
        {
        }
    }
}
