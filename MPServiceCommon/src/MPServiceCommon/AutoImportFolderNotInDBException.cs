/*
 * Exception with no message or data; its type alone signals the condition.
 */
using System;

namespace MPServiceCommon
{
    public class AutoImportFolderNotInDBException : Exception
    {
        public AutoImportFolderNotInDBException()
        {

        }
    }
}
