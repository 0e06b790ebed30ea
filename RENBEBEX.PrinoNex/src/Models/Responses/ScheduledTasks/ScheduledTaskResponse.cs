using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;
using RENBEBEX.PrinoNex.Models.Responses.Contacts;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.ScheduledTasks
{
    public class ScheduledTaskResponse : StandardEntityResponse
    {
        public int Id
        {
            get;
            set;
        }

        public int? AssignedContactId
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Details
        {
            get;
            set;
        }

        //The Id of the linked scheduled task
        public int? LinkedScheduledTaskId
        {
            get;
            set;
        }

        public StatusState Status
        {
            get;
            set;
        }


        /// <summary>
        /// Gets and sets a value indicating whether this scheduled task is a non-recurring task.
        /// </summary>
        public bool IsNonRecurring
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a predefined start date.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has a predefined start date; otherwise, <c>false</c>.
        /// </value>
        public bool HasPredefinedStartDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a predefined end date.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has a predefined end date; otherwise, <c>false</c>.
        /// </value>
        public bool HasPredefinedEndDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the start date of this task.
        /// </summary>
        public System.DateTime? StartDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the stop date of this task.
        /// </summary>
        public System.DateTime? StopDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the frequency at which this task will run.
        /// </summary>
        public int? Frequency
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the frequency unit at which this task will run.
        /// </summary>
        public FrequencyUnit FrequencyUnit
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the content type for this scheduled task.
        /// </summary>
        public DestinationContentType ContentType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the report format for this scheduled task.
        /// </summary>
        public ReportFormat ReportFormat
        {
            get;
            set;
        }

        /// <summary>
        /// Get-only and already empty, so folder pairs of id and name are added, never replaced.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Folders { get; } = new List<KeyValuePair<int, string>>();

        public string Report { get; set; }

        /// <summary>
        /// Gets and sets a value for the base path for where the files are to be stored.
        /// Usually on a network drive, but could be local to data store.
        /// </summary>
        public string BaseFileLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the output type for the scheduled task.
        /// Corresponds to the members of the enumeration ExportType
        /// <example>
        /// A value of 1 = Email, 2 = File System etc..
        /// </example>
        /// </summary>
        public int? DestinationType
        {
            // An int rather than an enum, so values outside the enumeration's defined members can
            // still arrive from the client.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the body of the email that is sent as part of the scheduled task.
        /// </summary>
        public string EmailBody
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the subject of the email that is sent as part of the scheduled task.
        /// </summary>
        public string EmailSubject
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the File Escalation Contact
        /// </summary>
        public int? EscalationContactId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the File Escalation Message
        /// </summary>
        public string EscalationMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the File Escalation Subject
        /// </summary>
        public string EscalationSubject
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the file for a scheduled exported file.
        /// </summary>
        public string ExportFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the id of the file type we wish to export, generally used to decide if we want to send CSV or XML.
        /// </summary>
        public string ExportId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the file overwrite mode for this scheduled task.
        /// </summary>
        /// <value>
        /// The file overwrite mode controls whether detention file is overwritten or appended to when this task appends.
        /// </value>
        public int? FileOverwriteMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [this email is the default email for a report, if not then it can be renamed and set up for any user].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [this email is the default email for a report, if not then it can be renamed and set up for any user]; otherwise, <c>false</c>.
        /// </value>
        public bool IsDefaultEmailTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is task tracking i.e. requires the user to mark it as complete.
        /// </summary>
        public bool? IsTaskTracking
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value of the linked task offset value
        /// </summary>
        public double LinkedTaskOffset
        {
            // LinkedTaskOffset is read together with LinkedTaskOffsetType and
            // LinkedTaskOffsetUnitId to place this task relative to LinkedScheduledTaskId.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the linked task offset is number of units before or after the linked task.
        /// </summary>
        public byte LinkedTaskOffsetType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the task's linked task offset unit id.
        /// </summary>
        public int LinkedTaskOffsetUnitId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a list of confugred contacts
        /// </summary>
        public IEnumerable<ContactResponse> Recipients
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the selection to be used with this task
        /// </summary>
        public int? SelectionId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets a value for the selection name associated to this task.
        /// </summary>
        public string SelectionName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the skip no breaches value.
        /// </summary>
        /// <value>
        /// The skip no breaches value.
        /// </value>
        public bool SkipNoBreaches
        {
            get;
            set;
        }


        /// <summary>
        /// Gets and sets the skip no data value.
        /// </summary>
        /// <value>
        /// The skip no data value.
        /// </value>
        public bool SkipNoData
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the skip no new data value.
        /// </summary>
        /// <value>
        /// The skip no new data value.
        /// </value>
        public bool SkipNoNewData
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the amount of time to wait before running the scheduled task
        /// </summary>
        public double? TaskDelay
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the units of time to wait before running the scheduled task
        /// </summary>
        public int? TaskDelayUnits
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a list of documents attached to a task
        /// </summary>
        public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
    }
}
