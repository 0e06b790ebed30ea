/*
 * Holds one email rule as a settable record, with senders and file types kept both as comma-joined
 * strings and as lists. The Join methods rebuild the strings from the lists, and the Split methods
 * rebuild the lists from the strings. Nothing keeps the two forms in step, so callers must convert
 * in the direction they are about to use. The constructor taking a tblEmailRule row copies only
 * the ID, name and update fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BOL.Enums;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.ClientData.Emails
{
    public class EmailRule
    {
        public int RuleID { get; set; }
        public string RuleName { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public Guid? UpdatedUserID { get; set; }
        public string UpdatedUserName { get; set; }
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
        public bool DatabaseExists { get; set; }

        public EmailRule()
        {
            
        }

        /// <summary>
        /// Sets every field except the two lists and DatabaseExists; call SplitSenders and
        /// SplitFileTypes afterwards if the list forms are needed.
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
            RuleID = ruleId;
            RuleName = ruleName;
            UpdatedDate = updatedDate;
            UpdatedUserID = updatedUserId;
            UpdatedUserName = updatedUserName;
            Senders = senders;
            Subject = subject;
            BodyText = bodyText;
            FileTypes = fileTypes;
            DatabaseID = databaseId;
            DatabaseName = databaseName;
            AutoImportFolderID = autoImportFolderId;
            AutoImportName = autoImportName;
            EmailRuleSubjectNameMatchTypeID = emailRuleSubjectNameMatchType;
        }

        /// <summary>
        /// Leaves senders, subject, body, file types, database, folder and match type at their
        /// defaults, and both lists stay null until a Split method runs.
        /// </summary>
        public EmailRule(tblEmailRule r)
        {
            RuleID = r.lEmailRuleID;
            RuleName = r.sRuleName;
            UpdatedDate = r.dtUpdate;
            UpdatedUserID = r.uUpdateUserID;
        }

        public void JoinSenders()
        {
            // Any() throws if SendersList is null, so a Split or an assignment must come first.
            // For example, ["a@x", "b@y"] becomes "a@x,b@y", and an empty list gives "".
            if (SendersList.Any())
                Senders = string.Join(",", SendersList);
            else Senders = "";
        }

        public void JoinFileTypes()
        {
            // Same rule for file types: ["pdf", "csv"] becomes "pdf,csv", and an empty list gives
            // "".
            if (FileTypeList.Any())
                FileTypes = string.Join(",", FileTypeList);
            else FileTypes = "";
        }

        public void SplitSenders()
        {
            // Split does not trim or drop blanks, so "a, b" yields "a" and " b", and "a,,b" yields
            // an empty middle entry. Null or empty input gives an empty list rather than null.
            if (!string.IsNullOrEmpty(Senders))
                SendersList = Senders.Split(',').ToList();
            else
                SendersList = new List<string>();
        }

        public void SplitFileTypes()
        {
            // Mirrors SplitSenders: "pdf,csv" becomes ["pdf", "csv"].
            if (!string.IsNullOrEmpty(FileTypes))
                FileTypeList = FileTypes.Split(',').ToList();
            else
                FileTypeList = new List<string>();
        }
    }
}
