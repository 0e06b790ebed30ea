/*
 * Maps tblDataWidget_Polar, extra polar-chart settings for one widget. Its primary key is also the
 * foreign key to tblDataWidget and is never generated, so it must be set to an existing widget's
 * lWidgetID before saving.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Dashboards;

[Table("tblDataWidget_Polar")]
public class tblDataWidget_Polar
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [ForeignKey("tblDataWidget")]
    public int lDataWidgetId { get; set; }

    public int lSamplePointId { get; set; }

    public int lVariableId { get; set; }

    public int lWindDirectionVariableId { get; set; }

    public int lWindDirectionSamplePointId { get; set; }

    public int lSegments { get; set; }

    public decimal dMinRange { get; set; }

    public decimal dMaxRange { get; set; }

    public virtual tblDataWidget tblDataWidget { get; set; }
}
