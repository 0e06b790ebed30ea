/*
 * Exception with no message or data; its type alone signals the condition.
 */
using System;

namespace MPServiceCommon
{
    public class SelectedDatabaseDoesNotExistException : Exception
    {
        public SelectedDatabaseDoesNotExistException()
        {

        }
    }
}
