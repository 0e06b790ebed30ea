/*
 * Registers AutoMapper maps that turn stored-procedure results and visit sample-point entities
 * into the domain's visit, sample-point status and excluded-object types. All maps are declared in
 * the constructor, which AutoMapper runs when the profile is added to a mapper configuration. Each
 * map is independent, and any member not configured is filled by AutoMapper's usual same-name
 * matching.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
    public class VisitProfile : BaseAlriViobaseProfile
    {
        public VisitProfile()
        {
            // Calendar rows fill only part of a Visit. blnInterlab is always set to false rather
            // than read from the row. Every other listed member is ignored, so it keeps the value
            // the Visit instance starts with, and AutoMapper's configuration validation does not
            // report it as unmapped. A new Visit member with no same-named column must be added
            // here, or validation will flag it.
            CreateMap<usp_VisitRecord_ListForCalendar_Result, Visit>()
                .ForMember(dest => dest.blnInterlab, o => o.MapFrom(s => false))
                .ForMember(dest => dest.BaseLocationName, o => o.Ignore())
                .ForMember(dest => dest.dtPosted, o => o.Ignore())
                .ForMember(dest => dest.lBaseLocationID, o => o.Ignore())
                .ForMember(dest => dest.lCOCFileID, o => o.Ignore())
                .ForMember(dest => dest.lDataEntryLabInfoID, o => o.Ignore())
                .ForMember(dest => dest.nDataEntryLabInfoName, o => o.Ignore())
                .ForMember(dest => dest.dVisitStartTime, o => o.Ignore())
                .ForMember(dest => dest.dVisitEndTime, o => o.Ignore())
                .ForMember(dest => dest.selectedReportStartDate, o => o.Ignore())
                .ForMember(dest => dest.selectedReportEndDate, o => o.Ignore())
                .ForMember(dest => dest.dtCreatedDate, o => o.Ignore())
                .ForMember(dest => dest.bNCROnFile, o => o.Ignore())
                .ForMember(dest => dest.bRequiresAttention, o => o.Ignore())
                .ForMember(dest => dest.blnCallToSchedule, o => o.Ignore())
                .ForMember(dest => dest.blnReadyForInvoicing, o => o.Ignore())
                .ForMember(dest => dest.isForecastVisit, o => o.Ignore())
                .ForMember(dest => dest.sLanlaDex_LEAD_ID, o => o.Ignore())
                .ForMember(dest => dest.sLanlaDex_PROJ_ID, o => o.Ignore())
                .ForMember(dest => dest.sCustomerNotes, o => o.Ignore())
                .ForMember(dest => dest.sCustomerPONumber, o => o.Ignore())
                .ForMember(dest => dest.sDiscoveredContaminants, o => o.Ignore())
                .ForMember(dest => dest.sOperatorInChargeNotes, o => o.Ignore())
                .ForMember(dest => dest.sPreWorkNotes, o => o.Ignore())
                .ForMember(dest => dest.sResultsNotes, o => o.Ignore())
                .ForMember(dest => dest.sTeamOnSite, o => o.Ignore())
                .ForMember(dest => dest.blnOutOfHours, o => o.Ignore())
                .ForMember(dest => dest.lc, o => o.Ignore())
                .ForMember(dest => dest.eolc, o => o.Ignore())
                .ForMember(dest => dest.bSpokeAgain, o => o.Ignore())
                .ForMember(dest => dest.bIssuesOnFile, o => o.Ignore())
                .ForMember(dest => dest.VisitRecordSamplePoints, o => o.Ignore())
                .ForMember(dest => dest.FieldSampleTypes, o => o.Ignore())
                .ForMember(dest => dest.QacSampleTypes, o => o.Ignore())
                .ForMember(dest => dest.tempReportRangeIDInfo, o => o.Ignore())
                .ForMember(dest => dest.VisitSamplePoints, o => o.Ignore())
                .ForMember(dest => dest.FieldSampleTypeNames, o => o.Ignore())
                .ForMember(dest => dest.VisitSampleTemplates, o => o.Ignore())
                .ForMember(dest => dest.NextVisitID, o => o.Ignore())
                .ForMember(dest => dest.dTurnaroundTime, o => o.Ignore());

            // These three members are mapped explicitly to their same-named entity columns. Any
            // remaining VisitRecordSamplePoint members are still filled by name matching.
            CreateMap<tblVisitRecord_SamplePoint, VisitRecordSamplePoint>()
                .ForMember(dest => dest.dtAssigned, o => o.MapFrom(s => s.dtAssigned))
                .ForMember(dest => dest.lVisitRecordID, o => o.MapFrom(s => s.lVisitRecordID))
                .ForMember(dest => dest.bSampleTaken, o => o.MapFrom(s => s.bSampleTaken));

            // lSampleStatus is cast straight to the SampleStatus enum with no range check. A
            // stored number with no named member still casts and yields an unnamed enum value, for
            // example 2 becomes a SampleStatus whose underlying value is 2 whether or not it is
            // defined. The other members copy their same-named columns.
            CreateMap<VisitRecordSamplePointStatusResult, SamplePointStatus>()
                .ForMember(dest => dest.SampleStatus, o => o.MapFrom(s => (BOL.Domain.Enums.MonitoringSchedules.SampleStatus)s.lSampleStatus))
                .ForMember(dest => dest.lSamplePointId, o => o.MapFrom(s => s.lSamplePointId))
                .ForMember(dest => dest.lOrder, o => o.MapFrom(s => s.lOrder))
                .ForMember(dest => dest.dtAssigned, o => o.MapFrom(s => s.dtAssigned))
                .ForMember(dest => dest.lContactId, o => o.MapFrom(s => s.lContactId))
                .ForMember(dest => dest.sSampleRef, o => o.MapFrom(s => s.sSampleRef));

            // Every exclusion row becomes an ExcludedObject whose ObjectType is fixed to Variable
            // by this map, since the row carries no type. Its lVariableId is copied into the
            // generic lObjectId.
            CreateMap<VisitRecordVariableExclusionResult, BOL.Domain.MonitoringSchedules.ExcludedObject>()
                .ForMember(dest => dest.ObjectType, o => o.MapFrom(s => BOL.Domain.Enums.Objects.ObjectType.Variable))
                .ForMember(dest => dest.lObjectId, o => o.MapFrom(s => s.lVariableId));
        }
    }
}
