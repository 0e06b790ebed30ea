/*
 * Entity for tblDatabaseUpdateHistory; every column except the key is nullable, so a row may hold
 * any subset of run time, completion time, script name, id, revision and version.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway

{
    [Table("tblDatabaseUpdateHistory")]
    public class tblDatabaseUpdateHistory
    {
        [Key]
        public int lDatabaseUpdateHistoryID { get; set; }

        public DateTime? dtDateRun { get; set; }

        public DateTime? dtDateCompleted { get; set; }

        [StringLength(1000)]
        public string? sScriptName { get; set; }

        public Guid? uScriptID { get; set; }

        public int? lScriptRevision { get; set; }

        public DateTime? dtDatabaseVersion { get; set; }

    }
}
