/*
 * Maps tblKeyInfo: database version and type, last script applied and its revision, structure
 * date, minimum MP5 and web version parts, web version string and two index-script flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblKeyInfo")]
    public partial class tblKeyInfo
    {
        [StringLength(19)]
        public string? sDatabaseVersion { get; set; }

        [StringLength(50)]
        public string? sDatabaseType { get; set; }

        public Guid? uLastScriptID { get; set; }

        [StringLength(1000)]
        public string? sLastScriptName { get; set; }

        public int? lScriptRevision { get; set; }

        public DateTime? dtDatabaseStructure { get; set; }

        /// <summary>
        /// Each minimum version part is a nullable byte, so a set value runs from 0 to 255.
        /// </summary>
        public byte? lMinMP5Major { get; set; }

        public byte? lMinMP5Minor { get; set; }

        public byte? lMinMP5Revision { get; set; }

        public byte? lMinWebMajor { get; set; }

        public byte? lMinWebMinor { get; set; }

        public byte? lMinWebRevision { get; set; }

        [StringLength(19)]
        public string? sWebVersion { get; set; }

        public bool? bIndexScriptRun { get; set; }

        public bool? bIndexScript2Run { get; set; }
        /// <summary>
        /// No [Key] attribute; ID is the key only through the Id naming convention.
        /// </summary>
        public int ID { get; set; }
    }
}
