/*
 * Maps one report path row: a path name and a folder choice of up to 50 characters. ID is the key
 * by convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Options;

[Table(nameof(tblReportPath))]
public class tblReportPath
{
    public int ID { get; set; }

    public string? ReportPathName { get; set; }

    [StringLength(50)]
    public string? WhichFolderToUse { get; set; }
}
