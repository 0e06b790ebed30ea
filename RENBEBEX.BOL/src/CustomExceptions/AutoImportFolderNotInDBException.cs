/*
 * An exception with no message or data of its own; callers tell it apart only by its type.
 */
using System;

namespace RENBEBEX.BOL.CustomExceptions
{
    public class AutoImportFolderNotInDBException : Exception
    {
        public AutoImportFolderNotInDBException() : base() { }
    }
}
