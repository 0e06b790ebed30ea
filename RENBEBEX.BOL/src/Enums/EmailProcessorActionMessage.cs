namespace RENBEBEX.BOL.Enums
{
    /// <summary>
    /// This data is copied to the email processor settings table as well - if this changes then the email processor wont compile. 
    /// The values are deliberately 1 based because they must match the data in the database table. A better implementation would have the enumerated
    /// values come from the database, but this enum is here for simple type safety between the email processor and the RENBEBEX. Its unlikely to change ever. 
    /// </summary>
    public enum EmailProcessorActionMessage
    {
        /// <summary>
        /// Numbers are stored in the settings table and shared with the email processor. Existing
        /// values must never be renumbered.
        /// </summary>
        couldntsaveinrequestedlocationnopermission = 1,

        couldntsaveinrequestedlocationnotfound = 2,

        emailfailedtomatchanyrule = 3,

        emailmatchedrule = 4,

        emailprocessinghasstarted = 5,

        emailwasreceived = 6,

        emailwasnotreceived = 7,

        failedtoconnecttomailserver = 8,

        adminemailwassent = 9,

        errorsendingadminemail = 10,

        databasedoesnotexist = 11,

        autoimportfolderdoesnotexistindb = 12,

        unknownerroroccurred = 13,

        attachmentsavedtoimporter = 14
    }
}
