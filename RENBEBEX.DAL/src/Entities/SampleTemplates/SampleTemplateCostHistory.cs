/*
 * Maps tblDetCode_Cost: dated cost entries for a template, keyed by their own id so one template
 * can have many, with no navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.SampleTemplates;

[Table("tblDetCode_Cost")]
public class SampleTemplateCostHistory
{
    [Key]
    [Column("lDetCodeCostID")]
    public int Id { get; set; }

    [Column("lDetCodeID")]
    public int SampleTemplateId { get; set; }

    [Column("dtDate")]
    public DateTime Date { get; set; }

    [Column("dCost")]
    public double Cost { get; set; }
}
