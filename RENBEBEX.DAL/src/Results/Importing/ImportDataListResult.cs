/*
 * Lists one import row as text fields plus one status integer for each of nine aspects, from the
 * variable through to the value.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Importing;

public class ImportDataListResult
{
    public long lImportDataId { get; set; }
    public string sVariable { get; set; }
    public string sSite { get; set; }
    public string sSamplePoint { get; set; }
    public string sSource { get; set; }
    /// <summary>
    /// Nullable, so a row without a date holds null rather than DateTime.MinValue.
    /// </summary>
    public DateTime? dtDate { get; set; }
    public string sText { get; set; }
    public string sComment { get; set; }
    public string sSampleType { get; set; }
    public string sSampleRef { get; set; }
    public string sLabRef { get; set; }
    /// <summary>
    /// The nine status integers from here on are non-nullable, so each one reads as zero when not
    /// assigned.
    /// </summary>
    public int lVariableStatus { get; set; }
    public int lSamplePointStatus { get; set; }
    public int lSiteStatus { get; set; }
    public int lDataSourceStatus { get; set; }
    public int lSampleTypeStatus { get; set; }
    public int lSampleReferenceStatus { get; set; }
    public int lLabReferenceStatus { get; set; }
    public int lDateStatus { get; set; }
    public int lValueStatus { get; set; }
}
