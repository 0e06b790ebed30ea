/*
 * Configures AutoMapper conversions from stored-procedure result rows into the scheduled-task
 * domain objects. One map fills ScheduledTask from usp_ScheduledTask_List_Result, and three fill
 * TaskRecord from the list, load and by-date results. All maps are declared in the constructor, so
 * they take effect once AutoMapper builds its configuration from this profile; callers then use
 * Map with these source types. Members not named in a map are matched by name, and the explicit
 * entries either rename differing columns, such as bTaskCompleted to bCompleted and
 * yTaskRecordStatusID to yTaskStatus, or mark destination members Ignore where the result row has
 * nothing for them.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.DAL.Results.ScheduledTasks;
using System.Collections.Generic;

namespace RENBEBEX.DAL.Repositories.Mappings.ScheduledTasks
{
    /// <summary>
    /// Derives from BaseAlriViobaseProfile, whose constructor runs first through base(), so any
    /// setup it does precedes the settings and maps below.
    /// </summary>
    public class ScheduledTaskProfile : BaseAlriViobaseProfile
    {
        
        /// <summary>
        /// Ignored members are skipped both when mapping and by AutoMapper's configuration
        /// validation, so on a new destination object they keep the value it was constructed with;
        /// for example the ScheduledTask list map leaves lScheduledTaskID and UserOwner unset. In
        /// the load map, bTaskCompleted goes through GetValueOrDefault, so a row whose column is
        /// null yields bCompleted = false. The by-date map overrides only bCompleted and leaves
        /// every other member to name matching.
        /// </summary>
        public ScheduledTaskProfile()
            : base()
        {
            // With this set, a null collection in a source row maps to a null destination
            // collection instead of an empty one; the setting applies to every map declared in
            // this profile.
            AllowNullCollections = true;
            // Lets a null source value produce a null destination member instead of AutoMapper
            // creating a default value for it, again for every map declared here.
            AllowNullDestinationValues = true;
            
            /// <summary>
            /// Results.ScheduledTask
            /// </summary>
            this.CreateMap<usp_ScheduledTask_List_Result, ScheduledTask>()
            .ForMember(target => target.bActive, mapped => mapped.Ignore())
            .ForMember(target => target.wkTempOverrideHour, mapped => mapped.Ignore())
            .ForMember(target => target.bShowCompletionNote, mapped => mapped.Ignore())
            .ForMember(target => target.bShiftConfirmedOverride, mapped => mapped.Ignore())
            .ForMember(target => target.wkOverrideManHours, mapped => mapped.Ignore())
            .ForMember(target => target.wkOverrideRENBEBEXProHours, mapped => mapped.Ignore())
            .ForMember(target => target.UserOwner, mapped => mapped.Ignore())
            .ForMember(target => target.Contacts, mapped => mapped.Ignore())
            .ForMember(target => target.yFractionalShift, mapped => mapped.Ignore())
            .ForMember(target => target.lScheduledTaskID, mapped => mapped.Ignore())
            .ForMember(target => target.yobType, mapped => mapped.Ignore());
        
            

            /// <summary>
            /// Results.TaskRecordsBySelection
            /// </summary>
            this.CreateMap<usp_TaskRecord_ListPredictedBySelection_Result, TaskRecord>()
            .ForMember(target => target.bCompleted, mapped => mapped.MapFrom(s => s.bTaskCompleted))
            .ForMember(target => target.sTaskName, mapped => mapped.MapFrom(s => s.sTaskName))
            .ForMember(target => target.lTaskRecordID, mapped => mapped.MapFrom(s => s.lTaskRecordID))
            .ForMember(target => target.yTaskStatus, mapped => mapped.MapFrom(s => s.yTaskRecordStatusID))
            .ForMember(target => target.sStatus, mapped => mapped.MapFrom(s => s.sStatus))
            .ForMember(target => target.dtCompleted, mapped => mapped.Ignore())
            .ForMember(target => target.lTaskRecordCompletedByUserAccountId, mapped => mapped.Ignore())
            .ForMember(target => target.sCompletionNotes, mapped => mapped.Ignore())
            .ForMember(target => target.sTaskDescription, mapped => mapped.Ignore())
            .ForMember(target => target.Documents, mapped => mapped.Ignore())
            .ForMember(target => target.sTaskReferenceKey, mapped => mapped.Ignore())
            .ForMember(target => target.sLocationName, mapped => mapped.Ignore())
            .ForMember(target => target.bTaskEscalated, mapped => mapped.Ignore())
            .ForMember(target => target.dtIntendedRunDate, mapped => mapped.Ignore())
            .ForMember(target => target.lTaskReferenceID, mapped => mapped.Ignore())
            .ForMember(target => target.yPriority, mapped => mapped.Ignore())
            .ForMember(target => target.hasRecordCompletenessIssuesOrMissingPDFDocument, mapped => mapped.Ignore())
            .ForMember(target => target.bShowCompletionNote, mapped => mapped.Ignore())
            .ForMember(target => target.yobType, mapped => mapped.Ignore());
        
            

            /// <summary>
            /// Results.usp_TaskRecord_Load_Result
            /// </summary>
            this.CreateMap<usp_TaskRecord_Load_Result, TaskRecord>()
            .ForMember(target => target.lTaskRecordID, mapped => mapped.MapFrom(s => s.lTaskRecordID))
            .ForMember(target => target.sTaskName, mapped => mapped.MapFrom(s => s.sTaskName))
            .ForMember(target => target.bCompleted, mapped => mapped.MapFrom(s => s.bTaskCompleted.GetValueOrDefault())) 
            .ForMember(target => target.sStatus, mapped => mapped.MapFrom(s => s.sStatus))
            .ForMember(target => target.yTaskStatus, mapped => mapped.MapFrom(s => s.yTaskRecordStatusID))
            .ForMember(target => target.dtCompleted, mapped => mapped.MapFrom(s => s.dtCompleted))
            .ForMember(target => target.sSubject, mapped => mapped.MapFrom(s => s.sSubject))
            .ForMember(target => target.bTaskEscalated, mapped => mapped.MapFrom(s => s.bTaskEscalated))
            .ForMember(target => target.dtIntendedRunDate, mapped => mapped.MapFrom(s => s.dtIntendedRunDate))
            .ForMember(target => target.sSubjectOverride, mapped => mapped.Ignore())
            .ForMember(target => target.bShiftConfirmedOverride, mapped => mapped.Ignore())
            .ForMember(target => target.Documents, mapped => mapped.Ignore())
            .ForMember(target => target.lTaskReferenceID, mapped => mapped.Ignore())
            .ForMember(target => target.sStatusDetail, mapped => mapped.MapFrom(s => s.sStatusDetail))
            ;
        
            

            /// <summary>
            /// Results.TaskRecordByDateResult
            /// </summary>
            this.CreateMap<TaskRecordByDateResult, TaskRecord>()
            .ForMember(target => target.bCompleted, mapped => mapped.MapFrom(s => s.bTaskCompleted))
            ;
        }


    }
}
