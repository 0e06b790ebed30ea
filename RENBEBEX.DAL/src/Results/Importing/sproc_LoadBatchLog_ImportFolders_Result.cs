/*
 * Lists one entry by lAutoImportID and sName; sBaseStyle is annotated as nullable and may be
 * absent.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Importing;

public class sproc_LoadBatchLog_ImportFolders_Result
{
    public int lAutoImportID { get; set; }
    public string sName { get; set; }
    public string? sBaseStyle { get; set; }
}
