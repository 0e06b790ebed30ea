/*
 * Manages the email processor's rules, the retry state of incoming emails, and three address lists
 * in the gateway database: alert recipients, always-notify and response whitelist. Each rule names
 * a data database by id. After the rules are loaded, each one is checked against the configured
 * databases. For a single rule, its auto-import folder name is read from that database through a
 * context the factory creates for the id. The gateway context is created lazily and kept while the
 * repository lives, while each per-database context is disposed after one lookup. The three
 * address lists share one pattern: add if absent, delete if present, and save at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Emails;
using RENBEBEX.BOL.ClientData.Importers;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Contacts;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway.Extensions;
using BOL.Enums;
using AutoMapper;
using System.Linq.Expressions;
using RENBEBEX.DAL.Gateway.Extensions.Emails;
using EmailLog = RENBEBEX.BOL.Domain.Emails.EmailLog;
using EmailRule = RENBEBEX.BOL.Domain.Emails.EmailRule;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class EmailProcessorRepository : IEmailProcessorRepository
    {
        /// <summary>
        /// Created on the first use of Context. Every gateway query and save in this class goes
        /// through that one instance.
        /// </summary>
        private readonly Lazy<GatewayContext> _lazyContext;
        private readonly IConfiguration _configuration;
        /// <summary>
        /// Given a database id, returns a new data context that the caller owns and disposes.
        /// </summary>
        private readonly Func<int, DataDBContext> _dataContextFunc;
        private readonly IContactRepository _contactRepository;
        private readonly IMapper _mapper;
        private GatewayContext Context => _lazyContext.Value;


        public EmailProcessorRepository(
            Lazy<GatewayContext> lazyContext,
            IConfiguration configuration,
            Func<int, DataDBContext> dataContextFunc,
            IContactRepository contactRepository,
            IMapper mapper)
        {
            _lazyContext = lazyContext;
            _configuration = configuration;
            _dataContextFunc = dataContextFunc;
            _contactRepository = contactRepository;
            _mapper = mapper;
        }

        public IEnumerable<EmailRule> GetAllEmailRules()
        {
            // Returns only rules that are not soft-deleted.
            return GetAllEmailRules(false);
        }

        public async Task EmailRetryAsync(int id)
        {
            // Both the email and its rule matches are loaded before the null check. A missing id
            // still runs the match query but changes nothing.
            var email = await Context.tblIncomingEmails.FindAsync(id).ConfigureAwait(false);
            var matches = await Context.tblEmailRuleMatches
                .Where(x => x.lIncomingEmailID == id)
                .ToListAsync()
                .ConfigureAwait(false);

            // Removing the matches and clearing bProcessed are saved in one SaveChanges. The email
            // goes back to the unprocessed state with none of its earlier rule matches left.
            if (email != null) {
                foreach (var emailRuleMatch in matches)
                {
                    Context.tblEmailRuleMatches.Remove(emailRuleMatch);
                }
            
                email.bProcessed = false;
                // Setting the state to Modified marks every property as modified, so all columns
                // are written and not only bProcessed.
                Context.Entry(email).State = EntityState.Modified;
                await Context.SaveChangesAsync().ConfigureAwait(false);
            }            
        }

        public async Task<IEnumerable<EmailLog>> GetEmailLogsForSingleEmailAsync(int incomingEmailId)
        {
            // The includes load each log's action, its attachment with the embedded file, its
            // email and its rule, so they are present when the logs are mapped. The newest logs
            // come first.
            var logs = await Context.tblEmailProcessorLogs
                .Include(x => x.tblEmailProcessorAction)
                .Include(x => x.tblIncomingEmailAttachment.tblEmbeddedFile)
                .Include(x => x.tblIncomingEmail)
                .Include(x => x.tblEmailRule)
                .Where(x => x.tblIncomingEmail.lIncomingEmailID == incomingEmailId)
                .OrderByDescending(x => x.dtCreated)
                .ToListAsync()
                .ConfigureAwait(false);
            return _mapper.Map<IEnumerable<EmailLog>>(logs);
        }

        public IEnumerable<EmailRule> GetAllEmailRules(bool deleted)
        {
            // When deleted is true, only soft-deleted rules are returned, and when it is false,
            // only active ones. The user and database names come from related rows in the same
            // query.
            var ruleCollection = Context.tblEmailRules
                .Where(r => deleted ? r.bDeleted : r.bDeleted == false)
                .OrderBy(r => r.sRuleName)
                .Select(r => new EmailRule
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
                })
                .ToList();

            // These steps run in memory for each rule after the query. DatabaseExists is true only
            // when GetMP5Database finds a configured database for the rule's id, and rules are
            // listed whether or not it does.
            foreach (var r in ruleCollection)
            {
                r.SplitFileTypes();
                r.SplitSenders();
                r.DatabaseExists = GatewayDatabase.GetMP5Database(r.DatabaseID, _configuration) != null;
            }

            return ruleCollection;
        }

        public EmailRule GetSingleEmailRule(int ruleId)
        {
            // Loads every active rule and filters in memory. First throws
            // InvalidOperationException when the id is unknown or the rule is soft-deleted.
            EmailRule rule = GetAllEmailRules().Where(r => r.RuleID == ruleId).First();
            // When the rule's database is not configured, AutoImportName is left unset and no
            // error is raised.
            if (GatewayDatabase.GetMP5Database(rule.DatabaseID, _configuration) != null)
            {
                using (var dataContext = _dataContextFunc.Invoke(rule.DatabaseID))
                {
                    // First throws if the folder id has no row in that database. Deleted folders
                    // still match, because bDeleted is not filtered.
                    AutoImport autoImport = dataContext.tblAutoImports.Where(a => a.lAutoImportID == rule.AutoImportFolderID)
                        .Select(a => new AutoImport
                        {
                            AutoImportID = a.lAutoImportID,
                            Name = a.sName,
                            Comment = a.sComment,
                            Location = a.sLocation,
                            Deleted = a.bDeleted
                        }).First();

                    rule.AutoImportName = autoImport.Name;
                }
            }

            return rule;
        }

        /// <summary>
        /// Marks an email rule as deleted
        /// </summary>
        /// <param name="ruleId"></param>
        public void DeleteRule(int ruleId)
        {
            // First throws InvalidOperationException for an unknown id. The row stays in the
            // table, and after this only GetAllEmailRules(true) returns it.
            tblEmailRule emailRule = Context.tblEmailRules.Where(r => r.lEmailRuleID == ruleId).First();
            emailRule.bDeleted = true;
            Context.SaveChanges();
        }
        
        public IEnumerable<tblEmailAlertRecipient> GetAllEmailAlertRecipients()
        {
            return Context.tblEmailAlertRecipients.Select(e => e).ToList();
        }

        public IEnumerable<tblEmailProcessorResponseWhitelist> GetResponseWhiteList()
        {
            return Context.tblEmailProcessorResponseWhitelists.Select(e => e).ToList();
        }

        public IEnumerable<tblEmailProcessorAlwaysNotify> GetAlwaysNotifyList()
        {
            return Context.tblEmailProcessorAlwaysNotifies.Select(e => e).ToList();
        }

        public int AddRecipientToEmailAlerts(string emailAddress)
        {
            // An address that is already present is not added again. Its existing id is returned,
            // so repeated calls with the same address give the same id.
            var existingEmail = Context.tblEmailAlertRecipients.FirstOrDefault(x => x.sEmailAlertRecipientAddress == emailAddress);

            if (existingEmail != null)
            {
                return existingEmail.lEmailAlertRecipientID;
            }

            // A new alert recipient starts with bAllEvents set.
            var emailAlertRecipient = new tblEmailAlertRecipient
            {
                sEmailAlertRecipientAddress = emailAddress,                
                bAllEvents = true
            };

            Context.tblEmailAlertRecipients.Add(emailAlertRecipient);
            Context.SaveChanges();
            // The id is read after SaveChanges, which fills in the store-generated key.
            return emailAlertRecipient.lEmailAlertRecipientID;
        }

        public void DeleteRecipientFromEmailAlerts(int emailId)
        {
            // Find returns null for an unknown id, so nothing is removed and nothing is saved.
            var email = Context.tblEmailAlertRecipients.Find(emailId);
            
            if (email != null)
            {
                Context.tblEmailAlertRecipients.Remove(email);
                Context.SaveChanges();
            }
        }

        public int AddRecipientToAlwaysNotify(string emailAddress)
        {
            // Follows the same add-if-absent rule as the alert list: a known address returns its
            // existing id.
            var existingEmail = Context.tblEmailProcessorAlwaysNotifies.FirstOrDefault(x => x.sEmailAddress == emailAddress);

            if (existingEmail != null)
            {
                return existingEmail.lEmailProcessorAlwaysNotifyID;
            }

            var emailAlwaysNotify = new tblEmailProcessorAlwaysNotify
            {
                sEmailAddress = emailAddress                
            };

            Context.tblEmailProcessorAlwaysNotifies.Add(emailAlwaysNotify);
            Context.SaveChanges();
            return emailAlwaysNotify.lEmailProcessorAlwaysNotifyID;
        }

        public void DeleteRecipientFromAlwaysNotify(int emailId)
        {
            var email = Context.tblEmailProcessorAlwaysNotifies.Find(emailId);
            
            if (email != null)
            {
                Context.tblEmailProcessorAlwaysNotifies.Remove(email);
                Context.SaveChanges();
            }
        }

        public int AddRecipientToResponseWhitelist(string emailAddress)
        {
            // A known address returns its existing whitelist id, and no second row is added.
            var existingEmail = Context.tblEmailProcessorResponseWhitelists.FirstOrDefault(x => x.sEmailAddress == emailAddress);

            if (existingEmail != null)
            {
                return existingEmail.lEmailProcessorResponseWhitelistID;
            }

            var emailAlwaysNotify = new tblEmailProcessorResponseWhitelist
            {
                sEmailAddress = emailAddress
            };

            Context.tblEmailProcessorResponseWhitelists.Add(emailAlwaysNotify);
            Context.SaveChanges();
            return emailAlwaysNotify.lEmailProcessorResponseWhitelistID;
        }

        public void DeleteRecipientFromResponseWhitelist(int emailId)
        {
            var email = Context.tblEmailProcessorResponseWhitelists.Find(emailId);

            if (email != null)
            {
                Context.tblEmailProcessorResponseWhitelists.Remove(email);
                Context.SaveChanges();
            }
        }

        public DateTime? GetLastEmailProcessorRan()
        {
            // Returns null when the context method gives no result.
            var result = Context.GetEmailProcessorLastRanDateTime();
            return result?.EmailProcessorLastRan;
        }
    }    
}
