/*
 * Maps tblSampleType onto readable property names: name, description, report name, update time, an
 * optional special rule id and an optional sample point with its navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.SamplePoints;

namespace RENBEBEX.DAL.Entities.SampleTypes;

[Table("tblSampleType")]
public class SampleType
{
    [Key]
    [Column("lSampleTypeID")]
    public int Id { get; set; }

    [StringLength(50)]
    [Column("sSampleType")]
    public string Name { get; set; }

    [StringLength(500)]
    [Column("sDescription")]
    public string Description { get; set; }

    [StringLength(500)]
    [Column("sReportName")]
    public string ReportName { get; set; }

    /// <summary>
    /// Not nullable, so an unset value stays default(DateTime) and is saved as that.
    /// </summary>
    [Column("dtUpdate")]
    public DateTime UpdateDate { get; set; }

    [Column("lSampleTypeSpecialRuleID")]
    public int? SpecialRuleId { get; set; }
    
    [Column("lSamplePointID")]
    public int? SamplePointId { get; set; }
    
    public virtual tblSamplePoint SamplePoint { get; set; }
    
    /// <summary>
    /// Nullable, so a row may have no update user.
    /// </summary>
    [Column("lUpdateUserId")]
    public int? UpdateUserId { get; set; }
}
