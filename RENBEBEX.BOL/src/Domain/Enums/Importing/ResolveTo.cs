namespace RENBEBEX.BOL.Domain.Enums.Importing;

/// <summary>
/// What the import value should be resolved to. Used when resolving a batch that is in the import process
/// </summary>
public enum ResolveTo
{
    //the import record is a duplicate and should be discarded
    ThisRecord = 0,
    //the entire file is a duplicate of another and hence the import file should be deleted
    ThisFile = 1,
    /// <summary>
    /// The first four values match SimpleResolveTo, so casts between the two hold only for 0 to 3.
    /// </summary>
    OutstandingFiles = 2,
    CreateAlias = 3,
    ThisSampleReference = 4,
    ThisSamplePoint = 5,
    ThisLabReference = 6
}
