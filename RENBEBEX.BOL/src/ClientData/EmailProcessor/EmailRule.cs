/*
 * Holds one email rule: sender, subject, body-text and file-type settings, a match type for the
 * subject, and the target database and auto-import folder by ID and name. Senders and file types
 * are kept in two forms, a comma-separated string for storage and a list for editing. Nothing
 * keeps the two in step on its own: SplitSenders and SplitFileTypes rebuild the lists from the
 * strings, and JoinSenders and JoinFileTypes rebuild the strings from the lists. Callers must run
 * the method that matches whichever form they changed last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BOL.Enums;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;


namespace RENBEBEX.BOL.ClientData.EmailProcessor
{
    public class EmailRule
    {
        public int RuleID { get; set; }
        public string RuleName { get; set; }
        /// <summary>
        /// Both are nullable, but the full constructor takes non-nullable arguments, so an object
        /// built through it always has both set.
        /// </summary>
        public DateTime? UpdatedDate { get; set; }
        public Guid? UpdatedUserID { get; set; }
        public string UpdatedUserName { get; set; }
        /// <summary>
        /// Senders and SendersList are two forms of the same data; assigning one leaves the other
        /// unchanged until a Join or Split method runs.
        /// </summary>
        public string Senders { get; set; }
        public List<string> SendersList { get; set; }
        public string Subject { get; set; }
        public string BodyText { get; set; }
        public string FileTypes { get; set; }
        public List<string> FileTypeList { get; set; }
        public int DatabaseID { get; set; }
        public string DatabaseName { get; set; }
        public int AutoImportFolderID { get; set; }
        public string AutoImportName { get; set; }
        public EmailRuleSubjectNameMatchType EmailRuleSubjectNameMatchTypeID { get; set; }
        /// <summary>
        /// No constructor here sets this flag, so it stays false until a caller assigns it.
        /// </summary>
        public bool DatabaseExists { get; set; }

        public EmailRule(){}

        /// <summary>
        /// Copies every argument to its property as given. SendersList and FileTypeList stay null,
        /// so call SplitSenders and SplitFileTypes before any Join method or any read of the lists.
        /// </summary>
        public EmailRule(
            int ruleId,
            string ruleName,
            DateTime updatedDate,
            Guid updatedUserId,
            string updatedUserName,
            string senders,
            string subject,
            string bodyText,
            string fileTypes,
            int databaseId,
            string databaseName,
            int autoImportFolderId,
            string autoImportName,
            EmailRuleSubjectNameMatchType emailRuleSubjectNameMatchType)
        {
            this.RuleID = ruleId;
            this.RuleName = ruleName;
            this.UpdatedDate = updatedDate;
            this.UpdatedUserID = updatedUserId;
            this.UpdatedUserName = updatedUserName;
            this.Senders = senders;
            this.Subject = subject;
            this.BodyText = bodyText;
            this.FileTypes = fileTypes;
            this.DatabaseID = databaseId;
            this.DatabaseName = databaseName;
            this.AutoImportFolderID = autoImportFolderId;
            this.AutoImportName = autoImportName;
            this.EmailRuleSubjectNameMatchTypeID = emailRuleSubjectNameMatchType;
        }

        /// <summary>
        /// Copies only the ID, name and update date and user. Every other property keeps its
        /// default, which means null strings, zero IDs and null lists.
        /// </summary>
        public EmailRule(tblEmailRule r) // DB Entity here is used to create BOL Object
        {
            this.RuleID = r.lEmailRuleID;
            this.RuleName = r.sRuleName;
            this.UpdatedDate = r.dtUpdate;
            this.UpdatedUserID = r.uUpdateUserID;
        }

        /// <summary>
        /// SendersList must not be null, because Any on a null list throws ArgumentNullException.
        /// For example, ["a@x", "b@y"] becomes "a@x,b@y", and an empty list becomes "" rather than
        /// null.
        /// </summary>
        public void JoinSenders()
        {
            Senders = SendersList.Any()
                ? string.Join(",", SendersList)
                : "";
        }

        public void JoinFileTypes()
        {
            FileTypes = FileTypeList.Any()
                ? string.Join(",", FileTypeList)
                : "";
        }

        /// <summary>
        /// A null or empty Senders gives an empty list, never null. Split does not trim and keeps
        /// empty entries: "a@x, b@y" gives "a@x" and " b@y" with a leading space, and "a,,b" gives
        /// three items, one of them "".
        /// </summary>
        public void SplitSenders()
        {
            SendersList = !string.IsNullOrEmpty(Senders)
                ? Senders.Split(',').ToList()
                : new List<string>();
        }

        /// <summary>
        /// Follows the same rules as SplitSenders: "pdf,csv" gives ["pdf", "csv"], and null or ""
        /// gives an empty list. Splitting and then joining again restores the original string,
        /// because no entries are trimmed or dropped.
        /// </summary>
        public void SplitFileTypes()
        {
            FileTypeList =!string.IsNullOrEmpty(FileTypes)
                    ? FileTypes.Split(',').ToList()
                    : new List<string>();
        }
    }
}
