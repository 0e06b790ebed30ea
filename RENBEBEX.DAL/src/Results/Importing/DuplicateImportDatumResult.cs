/*
 * Pairs lDAtaId with lImportDataId, with text and reference fields alongside; bPartialDuplicate
 * marks a partial match, and dtUpdate with sUserName record when and by whom the row was updated.
 */
using System;

namespace RENBEBEX.DAL.Results.Importing;

public class DuplicateImportDatumResult
{
    public long lDAtaId { get; set; }
    public long lImportDataId { get; set; }
    public string sText { get; set; }
    public string sSampleRef { get; set; }
    public string sLabRef { get; set; }
    public bool bPartialDuplicate { get; set; }
    public DateTime dtUpdate { get; set; }
    public string sUserName { get; set; }
}
