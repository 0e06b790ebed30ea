/*
 * Maps five columns whose store names begin with an underscore onto properties prefixed with C.
 * The first four ints form a composite key in Order 0 to 3, and the fifth is a nullable long
 * outside the key.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class uvw_performance_CountSiteDatapoints
    {
        /// <summary>
        /// The store column name comes from the attribute's string, so renaming a C_col property
        /// leaves its mapped column unchanged.
        /// </summary>
        [Key]
        [Column("_col_1", Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int C_col_1 { get; set; }

        [Key]
        [Column("_col_2", Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int C_col_2 { get; set; }

        [Key]
        [Column("_col_3", Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int C_col_3 { get; set; }

        [Key]
        [Column("_col_4", Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int C_col_4 { get; set; }

        /// <summary>
        /// This column has no Key attribute, so it does not take part in row identity and may hold
        /// null.
        /// </summary>
        [Column("_col_5")]
        public long? C_col_5 { get; set; }
    }
}
