namespace RENBEBEX.BOL.Domain.Enums.Importing;

/// <summary>
/// Values 0 to 3 match the first four of ResolveTo.
/// </summary>
public enum SimpleResolveTo
{
    //the import record is a duplicate and should be discarded
    ThisRecord = 0,
    //the entire file is a duplicate of another and hence the import file should be deleted
    ThisFile = 1,
    OutstandingFiles = 2,
    CreateAlias = 3
}
