namespace RENBEBEX.DAL.Results.Importers;
#pragma warning disable CS1591

/// <summary>
/// Holds one list entry of four strings and an int id. The strings have no initializer, so each
/// stays null until it is assigned.
/// </summary>
public class AutoImportListResult
{
    public string sKey { get;  set;  } 
    public string Name { get;  set;  } 
    public int lAutoImportId { get;  set;  }
    public string sBaseStyle { get;  set;  }
    public string sLocation { get;  set;  }
}
