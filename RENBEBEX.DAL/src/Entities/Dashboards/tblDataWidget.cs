/*
 * Maps tblDataWidget, a dashboard widget tied to a selection. Its sample points, variables,
 * sources and sites are stored as strings, with an optional start and end date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Dashboards;

[Table("tblDataWidget")]
public class tblDataWidget
{
    [Key]
    public int lWidgetID { get; set; }

    public int lSelectionID { get; set; }

    public string sSamplePoints { get; set; }

    public string sVariables { get; set; }

    public string sSources { get; set; }

    public string sSites { get; set; }

    public DateTime? dtStart { get; set; }

    public DateTime? dtEnd { get; set; }

    public DateTime dtUpdate { get; set; }

    public int lUpdateUserID { get; set; }

    public bool bDeleted { get; set; }
}
