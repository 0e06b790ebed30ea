namespace RENBEBEX.BOL.ClientData
{
    /// <summary>
    /// Values are implicit ordinals from 0. Reordering or inserting members changes the stored
    /// numbers.
    /// </summary>
    public enum eStatus
    {
        /// <summary>
        /// 0: The record is in normal use.
        /// </summary>
        Active,

        /// <summary>
        /// 1: The record has been deleted.
        /// </summary>
        Deleted,

        /// <summary>
        /// 2: The record has been deleted through an archive process.
        /// </summary>
        Archived,

        /// <summary>
        /// 3: The record requires approval before it can be used.
        /// </summary>
        Unapproved
    }
}
