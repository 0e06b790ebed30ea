/*
 * Holds one source family's names, comment, update user id and name, update time, deleted flag and
 * nullable status. The non-nullable strings have no initializer, so they are null until assigned.
 */
namespace RENBEBEX.DAL.Results.DataSources;

public class DataSourceFamilyLoadResult
{
    public int lSourceFamilyID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public int lUpdateUserID { get; set; }
    public DateTime dtUpdate { get; set; }
    public string sComment { get; set; }
    public bool bDeleted { get; set; }
    public byte? lStatusID { get; set; }
    public string? sUpdateUser { get; set; }
}
