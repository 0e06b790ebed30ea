/*
 * Maps the tblDetCode table onto readable property names, with each [Column] naming the real
 * column; a template has an optional variable, an optional data source, status and update fields,
 * and ten user-defined text slots.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.DataSources;

namespace RENBEBEX.DAL.Entities.SampleTemplates;

[Table("tblDetCode")]
public class SampleTemplate
{
    [Key]
    [Column("lDetCodeID")]
    public int Id { get; set; }
    
    [StringLength(50)]
    [Column("sDetCode")]
    public string Name { get; set; }
    
    [Column("lVariableID")]
    public int? VariableId { get; set; }
    
    /// <summary>
    /// ForeignKey names the DataSource navigation, so this column supplies its key; null means no
    /// data source.
    /// </summary>
    [Column("lSourceID")]
    [ForeignKey("DataSource")]
    public int? SourceId { get; set; }
    
    /// <summary>
    /// Not virtual, so a runtime proxy cannot override it for lazy loading, and it has to be loaded
    /// together with the query.
    /// </summary>
    public DataSource DataSource { get; set; }

    /// <summary>
    /// Nullable, so null is distinct from false.
    /// </summary>
    [Column("bDeleted")]
    public bool? Deleted { get; set; }
    
    [StringLength(1000)]
    [Column("sDescription")]
    public string Description { get; set; }
    
    [Column("lStatusID")]
    public byte? StatusId { get; set; }
    
    [Column("lUpdateUserID")]
    public int? UpdateUserId { get; set; }

    [Column("dtUpdate")]
    public DateTime? UpdatedOn { get; set; }

    /// <summary>
    /// UDF1 to UDF10 map to sUDF1 to sUDF10, and each is capped at 100 characters.
    /// </summary>
    [StringLength(100)]
    [Column("sUDF1")]
    public string UDF1 { get; set; }
    
    [StringLength(100)]
    [Column("sUDF2")]
    public string UDF2 { get; set; }
    
    [StringLength(100)]
    [Column("sUDF3")]
    public string UDF3 { get; set; }
    
    [StringLength(100)]
    [Column("sUDF4")]
    public string UDF4 { get; set; }
    
    [StringLength(100)]
    [Column("sUDF5")]
    public string UDF5 { get; set; }
    
    [StringLength(100)]
    [Column("sUDF6")]
    public string UDF6 { get; set; }
    
    [StringLength(100)]
    [Column("sUDF7")]
    public string UDF7 { get; set; }
    
    [StringLength(100)]
    [Column("sUDF8")]
    public string UDF8 { get; set; }
    
    [StringLength(100)]
    [Column("sUDF9")]
    public string UDF9 { get; set; }
    
    [StringLength(100)]
    [Column("sUDF10")]
    public string UDF10 { get; set; }
}
