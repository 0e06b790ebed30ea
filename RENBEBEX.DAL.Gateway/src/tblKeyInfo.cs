using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// Table to hold the current and last version of the application and database. These need to be the same in order to run the program
    /// </summary>
    [Table("tblKeyInfo")]
    public class tblKeyInfo
    {
        /// <summary>
        /// The version of the current database
        /// </summary>
        [StringLength(19)]
        public string sDatabaseVersion { get; set; }
        /// <summary>
        /// The type of the current database (EA for Server Based, EL for Cell)
        /// </summary>
        [StringLength(50)]
        public string sDatabaseType { get; set; }
        /// <summary>
        /// Taken as the key by name; the class holds version data that the application compares
        /// against its own version before it runs.
        /// </summary>
        public int ID { get; set; }
        public Guid? uLastScriptID { get; set; }
        [StringLength(1000)]
        public string sLastScriptName { get; set; }
        public int? lScriptRevision { get; set; }
        public DateTime? dtDatabaseStructure { get; set; }
        /// <summary>
        /// The minimum client versions are kept as separate byte parts, so each part is limited to
        /// 0 to 255; compare them major first, then minor, then revision.
        /// </summary>
        public byte? lMinMP5Major { get; set; }
        public byte? lMinMP5Minor { get; set; }
        public byte? lMinMP5Revision { get; set; }
        public byte? lMinWebMajor { get; set; }
        public byte? lMinWebMinor { get; set; }
        public byte? lMinWebRevision { get; set; }
        /// <summary>
        /// The version number of the mobile app (as opposed to the vServer)
        /// </summary>
        [StringLength(19)]
        public string sWebVersion { get; set; }
    }
}
