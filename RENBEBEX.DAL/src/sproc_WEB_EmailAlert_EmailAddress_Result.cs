/*
 * Holds one email address row; every field except sEmailAddress is a nullable int, including
 * lEmailAlertID itself.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_EmailAlert_EmailAddress_Result
    {
        public int? lEmailAlertID { get; set; } // lEmailAlertID
        public string sEmailAddress { get; set; } // sEmailAddress
        public int? lSendType { get; set; } // lSendType
        public int? lContactID { get; set; } // lContactID
    }
}
