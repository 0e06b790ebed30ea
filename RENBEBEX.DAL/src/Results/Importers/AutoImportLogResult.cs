/*
 * Holds one log entry; sValue, sValue2, lValue, dtDate and dtDate2 may be null, while lMessage and
 * dtAddedDate always hold a value.
 */
using System;

namespace RENBEBEX.DAL.Results.Importers;

public class AutoImportLogResult
{
    public int lMessage { get; set; }
    public string sValue { get; set; }
    public string sValue2 { get; set; }
    public int? lValue { get; set; }
    public DateTime? dtDate { get; set; }
    public DateTime? dtDate2 { get; set; }
    public DateTime dtAddedDate { get; set; }
}
