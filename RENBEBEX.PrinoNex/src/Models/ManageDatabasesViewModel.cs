/*
 * Database details for the manage page; only code in the same assembly can set the list.
 */
using System.ComponentModel.DataAnnotations;

using RENBEBEX.BOL.Domain.Databases;

namespace RENBEBEX.PrinoNex.Models
{
    public class ManageDatabasesViewModel
    {
        public System.Collections.Generic.IEnumerable<DatabaseDetails> Databases { get; internal set; }
    }
}
