/*
 * Holds database version information. It has version and type strings, the last script's id, name
 * and revision, and a structure date. Minimum major, minor and revision bytes come in an MP5 set
 * and a Web set, followed by a web version string and two index-script flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Upgrades
{    
    [Table("tblKeyInfo")]
    public class tblKeyInfo
    {
        [StringLength(19)]
        public string sDatabaseVersion { get; set; }


        [StringLength(50)]
        public string sDatabaseType { get; set; }


        public Guid? uLastScriptID { get; set; }


        [StringLength(1000)]
        public string sLastScriptName { get; set; }


        public int? lScriptRevision { get; set; }


        public DateTime? dtDatabaseStructure { get; set; }


        public byte? lMinMP5Major { get; set; }


        public byte? lMinMP5Minor { get; set; }


        public byte? lMinMP5Revision { get; set; }


        public byte? lMinWebMajor { get; set; }


        public byte? lMinWebMinor { get; set; }


        public byte? lMinWebRevision { get; set; }


        [StringLength(19)]
        public string sWebVersion { get; set; }


        public bool? bIndexScriptRun { get; set; }


        public bool? bIndexScript2Run { get; set; }

        /// <summary>
        /// No [Key] attribute appears in this class. An int named ID is the conventional key name
        /// for entity mapping.
        /// </summary>
        public int ID { get; set; }
    }
}
