using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.DAL.Gateway.Entities.Emails;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DataEntityTemplates = RENBEBEX.DAL.Entities;
using BusinessDomain = RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Emails;
using DALEmailResults = RENBEBEX.DAL.Gateway.Results.Emails;
using RENBEBEX.DAL.Gateway.Results.Emails;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    public class EmailProcessorRepository : IEmailProcessorRepository
    {
        private readonly Lazy<GatewayContext> _lazyContext;
        private readonly IConfiguration _configuration;
        private readonly Func<int, DataDBContext> _dataContextFunc;
        private readonly IContactRepository _contactRepository;
        private readonly IMapper _mapper;

        /// <summary>
        /// The gateway context is created on first use and then reused for the life of this
        /// repository.
        /// </summary>
        private GatewayContext Context => _lazyContext.Value;

        public EmailProcessorRepository(
            Lazy<GatewayContext> lazyContext,
            IConfiguration configuration,
            Func<int, DataDBContext> dataContextFunc,
            IContactRepository contactRepository,
            IMapper mapper
            )
        {
            _lazyContext = lazyContext;
            _configuration = configuration;
            _dataContextFunc = dataContextFunc;
            _contactRepository = contactRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// Returns all the Email rules that have not been deleted.
        /// </summary>
        /// <returns>List of Email Rules</returns>
        public IEnumerable<BOL.ClientData.Emails.EmailRule> GetAllEmailRules() => GetAllEmailRules(false);

        /// <summary>
        /// Mark the email process has been retried.
        /// </summary>
        /// <param name="id">Email processor email id</param>
        public async Task EmailRetryAsync(int id)
        {
            // Retrying clears this email's rule matches and resets bProcessed in one SaveChanges,
            // so both changes commit together. If no email has this id, nothing is removed or
            // saved.
            tblIncomingEmail email = await Context.tblIncomingEmails.FindAsync(id).ConfigureAwait(false);
            List<tblEmailRuleMatch> match = await Context.tblEmailRuleMatches.Where(x => x.lIncomingEmailID == id).ToListAsync().ConfigureAwait(false);
            if (email != null)
            {
                foreach (tblEmailRuleMatch m in match)
                {
                    Context.tblEmailRuleMatches.Remove(m);
                }
                email.bProcessed = false;
                // Marking the entry Modified makes SaveChanges update every column of the row, not
                // only bProcessed.
                Context.Entry(email).State = EntityState.Modified;
                await Context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Get specific email log for specific email
        /// </summary>
        /// <param name="incomingEmailId">The email to retrieve</param>       
        /// <returns>IEnumerable Email Log</returns>
        public async Task<IEnumerable<EmailLog>> GetEmailLogsForSingleEmailAsync(int incomingEmailId)
        {
            // Logs are returned newest first, with the action, rule, email, and attachment with
            // its embedded file loaded for mapping.
            List<tblEmailProcessorLog> results = await Context.tblEmailProcessorLogs
            .Include(x => x.tblEmailProcessorAction)
            .Include(x => x.tblIncomingEmailAttachment.tblEmbeddedFile)
            .Include(x => x.tblIncomingEmail)
            .Include(x => x.tblEmailRule)
            .Where(x => x.tblIncomingEmail.lIncomingEmailID == incomingEmailId)
            .OrderByDescending(x => x.dtCreated)
            .ToListAsync()
            .ConfigureAwait(false);

            return _mapper.Map<IEnumerable<EmailLog>>(results);
        }

        /// <summary>
        /// Get either the deleted or the not deleted rules.
        /// </summary>
        /// <param name="deleted">Are thw rules deleted</param>
        /// <returns>IEnumerable Email Rule</returns>
        public IEnumerable<BOL.ClientData.Emails.EmailRule> GetAllEmailRules(bool deleted)
        {
            List<BOL.ClientData.Emails.EmailRule> rules =
                    Context.tblEmailRules
                    .Where(r => deleted ? r.bDeleted : r.bDeleted == false)
                    .OrderBy(r => r.sRuleName)
                    .Select(r => new BOL.ClientData.Emails.EmailRule
                    {
                        RuleID = r.lEmailRuleID,
                        RuleName = r.sRuleName,
                        UpdatedDate = r.dtUpdate,
                        UpdatedUserID = r.uUpdateUserID,
                        UpdatedUserName = r.AspNetUsers.UserName,
                        Senders = r.sSenderFilter,
                        Subject = r.sSubjectFilter,
                        BodyText = r.sMessageFilter,
                        FileTypes = r.sFileTypeFilter,
                        DatabaseID = r.lDatabaseID,
                        DatabaseName = r.tblDatabase.Description,
                        AutoImportFolderID = r.lAutoImportID,
                        EmailRuleSubjectNameMatchTypeID = (EmailRuleSubjectNameMatchType)r.lEmailRuleSubjectNameMatchTypeID
                    }).ToList();

            // These steps run in memory after ToList, because they call methods and the
            // configuration that the query cannot translate.
            foreach (BOL.ClientData.Emails.EmailRule rule in rules)
            {
                rule.SplitFileTypes();
                rule.SplitSenders();
                // DatabaseExists is true only when the configuration has a database for the rule's
                // DatabaseID.
                rule.DatabaseExists = GatewayDatabase.GetMP5Database(rule.DatabaseID, _configuration) != null;
            }
            return rules;
        }

        /// <summary>
        /// Get a single Email rule
        /// </summary>
        /// <param name="ruleId">The Matching Email Rule</param>
        /// <returns>Email Rule</returns>
        public BOL.ClientData.Emails.EmailRule GetSingleEmailRule(int ruleId)
        {
            // First throws InvalidOperationException when no non-deleted rule has this id, so
            // deleted rules cannot be fetched here. This also runs the full rule list, including
            // one database lookup per rule.
            BOL.ClientData.Emails.EmailRule rule = GetAllEmailRules().Where(r => r.RuleID == ruleId).First();
            // The client database is opened only when the configuration knows its id. Otherwise
            // AutoImportName is left unset.
            if (GatewayDatabase.GetMP5Database(rule.DatabaseID, _configuration) is not null)
            {
                using DataDBContext context = _dataContextFunc.Invoke(rule.DatabaseID);
                // First throws if the client database has no folder with this id. Folders flagged
                // bDeleted still match, because there is no filter on bDeleted.
                BOL.ClientData.Importers.AutoImport autoImport = context.tblAutoImports.Where(a => a.lAutoImportID == rule.AutoImportFolderID)
                .Select(a => new BOL.ClientData.Importers.AutoImport
                {
                    AutoImportID = a.lAutoImportID,
                    Name = a.sName,
                    Comment = a.sComment,
                    Location = a.sLocation,
                    Deleted = a.bDeleted
                }).First();

                rule.AutoImportName = autoImport.Name;
            }

            return rule;
        }

        /// <summary>
        /// Delete the selected email rule
        /// </summary>
        /// <param name="ruleId">The email rule to delete</param>
        public void DeleteRule(int ruleId)
        {
            // This is a soft delete: the row stays and is returned by GetAllEmailRules(true).
            // First throws when no rule has this id.
            Context.tblEmailRules.Where(r => r.lEmailRuleID == ruleId).First().bDeleted = true;
            Context.SaveChanges();
        }

        /// <summary>
        /// Gets all of the recipients subscribed to email alerts.
        /// </summary>
        public IEnumerable<tblEmailAlertRecipient> GetAllEmailAlertRecipients() => Context.tblEmailAlertRecipients.Select(e => e).ToList();

        /// <summary>
        /// Get all of the Response Whitelst email addresses.
        /// </summary>
        public IEnumerable<tblEmailProcessorResponseWhitelist> GetResponseWhiteList() => Context.tblEmailProcessorResponseWhitelists.Select(e => e).ToList();

        /// <summary>
        /// Returns all email addresses in the Always Notify list
        /// </summary>
        public IEnumerable<tblEmailProcessorAlwaysNotify> GetAlwaysNotifyList() => Context.tblEmailProcessorAlwaysNotifies.Select(e => e).ToList();

        /// <summary>
        /// Adds a recipient to the email alert recipient list
        /// </summary>
        /// <param name="emailAddress">The email address to add as a recipient</param>
        /// <returns>EmailRecipient Id</returns>
        public int AddRecipientToEmailAlerts(string emailAddress)
        {
            // A duplicate address returns the existing id instead of inserting a second row. The
            // comparison runs in the database, so its collation decides case sensitivity.
            tblEmailAlertRecipient existing = Context.tblEmailAlertRecipients.FirstOrDefault(x => x.sEmailAlertRecipientAddress == emailAddress);
            if (existing != null)
            {
                return existing.lEmailAlertRecipientID;
            }

            var emailRecipient = new tblEmailAlertRecipient
            {
                sEmailAlertRecipientAddress = emailAddress,
                bAllEvents = true
            };

            Context.tblEmailAlertRecipients.Add(emailRecipient);
            Context.SaveChanges();
            // The generated key is filled in on the entity by SaveChanges, so it is read only
            // after saving.
            return emailRecipient.lEmailAlertRecipientID;
        }

        /// <summary>
        /// Deletes a recipient from the email alert reipient list
        /// </summary>
        /// <param name="emailId">The Id to be deleted</param>
        public void DeleteRecipientFromEmailAlerts(int emailId)
        {
            // Find checks tracked entities before querying. An unknown id is a no-op rather than
            // an error.
            var alert = Context.tblEmailAlertRecipients.Find(emailId);
            if (alert != null)
            {
                Context.tblEmailAlertRecipients.Remove(alert);
                Context.SaveChanges();
            }
        }

        /// <summary>
        /// Adds a recipient to the Always Notify list
        /// </summary>
        /// <param name="emailAddress">The email address to add to the Always Notify list</param>
        /// <returns>List Id</returns>
        public int AddRecipientToAlwaysNotify(string emailAddress)
        {
            tblEmailProcessorAlwaysNotify existing = Context.tblEmailProcessorAlwaysNotifies.FirstOrDefault(x => x.sEmailAddress == emailAddress);
            if (existing != null)
            {
                return existing.lEmailProcessorAlwaysNotifyID;
            }

            var emailRecipient = new tblEmailProcessorAlwaysNotify
            {
                sEmailAddress = emailAddress,
            };

            Context.tblEmailProcessorAlwaysNotifies.Add(emailRecipient);
            Context.SaveChanges();
            return emailRecipient.lEmailProcessorAlwaysNotifyID;
        }

        /// <summary>
        /// Deletes an email from the Always Notify list
        /// </summary>
        /// <param name="emailId">The email id to delete</param>
        public void DeleteRecipientFromAlwaysNotify(int emailId)
        {
            var alwaysNotify = Context.tblEmailProcessorAlwaysNotifies.Find(emailId);
            if (alwaysNotify != null)
            {
                Context.tblEmailProcessorAlwaysNotifies.Remove(alwaysNotify);
                Context.SaveChanges();
            }
        }

        /// <summary>
        /// Adds a recipient to the whitelist and returns the Id
        /// </summary>
        /// <param name="emailAddress">The email address to add to the WhiteList</param>
        /// <returns>WhiteList Id</returns>
        public int AddRecipientToResponseWhitelist(string emailAddress)
        {
            tblEmailProcessorResponseWhitelist existing = Context.tblEmailProcessorResponseWhitelists.FirstOrDefault(x => x.sEmailAddress == emailAddress);
            if (existing != null)
            {
                return existing.lEmailProcessorResponseWhitelistID;
            }

            var emailRecipient = new tblEmailProcessorResponseWhitelist
            {
                sEmailAddress = emailAddress,
            };

            Context.tblEmailProcessorResponseWhitelists.Add(emailRecipient);
            Context.SaveChanges();
            return emailRecipient.lEmailProcessorResponseWhitelistID;
        }

        /// <summary>
        /// Deletes an email from the ResponseWhiteList
        /// </summary>
        /// <param name="emailId">The email id to delete</param>
        public void DeleteRecipientFromResponseWhitelist(int emailId)
        {
            var whiteList = Context.tblEmailProcessorResponseWhitelists.Find(emailId);
            if (whiteList != null)
            {
                Context.tblEmailProcessorResponseWhitelists.Remove(whiteList);
                Context.SaveChanges();
            }
        }

        /// <summary>
        /// Gets the last date and time that Email Processor ran.
        /// </summary>
        /// <returns>DateTime</returns>
        public DateTime? GetLastEmailProcessorRan()
        {
            // The result is null when the query returns no row. EmailProcessorLastRan can also be
            // null on its own.
            EmailProcessorLastRanResult results = Context.GetEmailProcessorLastRanDateTime();
            if (results == null)
            {
                return null;
            }
            return results.EmailProcessorLastRan;
        }
    }
}
