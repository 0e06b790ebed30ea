/*
 * Maps rows of index details: table and index names, a column list, clustered and unique flags
 * held as nullable ints, and a file group.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public partial class vAllIndex
    {
        [StringLength(128)]
        public string TABLE_NAME { get; set; }

        [StringLength(128)]
        public string INDEX_NAME { get; set; }

        [StringLength(4000)]
        public string COLUMN_LIST { get; set; }

        public int? IS_CLUSTERED { get; set; }

        public int? IS_UNIQUE { get; set; }

        /// <summary>
        /// FILE_GROUP is the entity key, and the only string column here without a length limit.
        /// </summary>
        [Key]
        public string FILE_GROUP { get; set; }
    }
}
