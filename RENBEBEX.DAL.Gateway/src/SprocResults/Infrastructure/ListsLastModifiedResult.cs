/*
 * Holds the nullable time at which the lists were last modified.
 */
using System;

namespace RENBEBEX.DAL.Gateway.SprocResults.Infrastructure
{
    public class ListsLastModifiedResult
    {
        public DateTime? tblTablesLastModified { get; set; }
    }
}
