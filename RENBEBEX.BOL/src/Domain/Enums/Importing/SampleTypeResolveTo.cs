namespace RENBEBEX.BOL.Domain.Enums.Importing
{
    public enum SampleTypeResolveTo
    {
        /// <summary>
        /// Implicit numbering from zero, so add new options only at the end.
        /// </summary>
        ThisRecord, // just resolve this record
        ThisFile, // resolve all matching records in this file
        OutstandingFiles, // resolve to all matching records in all outstanding files
        CreateAlias, // create a new alias
        /// <summary>
        /// Replace with Sample Reference
        /// </summary>
        ThisSampleReference,
        /// <summary>
        /// Replace with Sample Point
        /// </summary>
        ThisSamplePoint,
        ThisLabReference
    }
}
