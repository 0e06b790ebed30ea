/*
 * Maps tblDataWidget_SecondaryAxis, optional secondary y-axis settings that share their key with
 * one tblDataWidget. The key is not generated and must be set to the widget's id. A null limit or
 * flag leaves that axis setting unset.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Dashboards;

[Table("tblDataWidget_SecondaryAxis")]
public class tblDataWidget_SecondaryAxis
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [ForeignKey("tblDataWidget")]
    public int lDataWidgetId { get; set; }

    public string sSamplePointIds { get; set; }

    public string sVariableIds { get; set; }

    public double? dYAxisMax { get; set; }

    public double? dYAxisMin { get; set; }

    public bool? bYAxisInvert { get; set; }

    public bool? bYAxisLog { get; set; }

    public virtual tblDataWidget tblDataWidget { get; set; }
}
