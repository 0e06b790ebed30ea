/*
 * Holds one embedded file id with the user and time of its latest update.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.Documents
{
    public class CheckForExistingEmbeddedFileResult
    {
        public int lEmbeddedFileID { get; set; }
        public int lUpdateUserID { get; set; }
        public DateTime dtUpdate { get; set; }
    }
}
