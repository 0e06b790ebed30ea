namespace RENBEBEX.DAL.Results.Importers;
#pragma warning disable CS1591

/// <summary>
/// Holds one schedule row: two ids, three non-nullable DateTime values that read as
/// DateTime.MinValue when unset, an int lfrequency and a byte yfrequencyUnit.
/// </summary>
public class ScheduledImporterResult
{
    public int lAutoImport_ScheduledImportId { get; set; }
    public int lAutoImportId { get; set; }
    public DateTime dtGetDataFrom { get;  set;  }
    public DateTime dtNextCheckOn { get;  set;  }
    public int lfrequency { get;  set;  }
    /// <summary>
    /// Byte-typed, so its values lie in 0 to 255.
    /// </summary>
    public byte yfrequencyUnit { get;  set;  }
    public DateTime dtLastCheckOn { get;  set;  }
}
