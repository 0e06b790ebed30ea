using AutoMapper;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;

namespace RENBEBEX.DAL.Repositories.Mappings.MonitoringSchedules
{
    /// <summary>
    /// Registers result-to-domain maps for monitoring schedule visits.
    /// </summary>
    public class VisitProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Maps are registered once, when the profile is constructed during mapper configuration.
        /// </summary>
        public VisitProfile()
        {
     
            // Each column maps to the member of the same name. A renamed result column needs its
            // line updated here.
            CreateMap<usp_VisitRecord_ListCheckouts_Result, CheckedOutVisitInfo>()
                .ForMember(m => m.dtCheckin, mo => mo.MapFrom(s => s.dtCheckin))
                .ForMember(m => m.dtCheckout, mo => mo.MapFrom(s => s.dtCheckout))
                .ForMember(m => m.lVisitRecordCheckOutID, mo => mo.MapFrom(s => s.lVisitRecordCheckOutID))
                .ForMember(m => m.lVisitRecordID, mo => mo.MapFrom(s => s.lVisitRecordID))
                .ForMember(m => m.sName, mo => mo.MapFrom(s => s.sName));

            
            // Only the planned date and visit ID are named here. Other same-named members can
            // still be filled by AutoMapper's name matching, since they are not ignored.
            CreateMap<VisitRecordFieldPercentageResult, CurrentVisit>()
                .ForMember(m => m.dtPlanned, mo => mo.MapFrom(s => s.dtPlanned))
                .ForMember(m => m.lVisitRecordID, mo => mo.MapFrom(s => s.lVisitRecordID));

            
            // The four coordinates are copied unchanged as top-left and bottom-right pairs, with
            // no check that TL lies above or left of BR.
            CreateMap<usp_VisitRecord_ListDocuments_Result, LinkedObject>()
                .ForMember(m => m.dX_BR, mo => mo.MapFrom(s => s.dX_BR))
                .ForMember(m => m.dX_TL, mo => mo.MapFrom(s => s.dX_TL))
                .ForMember(m => m.dY_BR, mo => mo.MapFrom(s => s.dY_BR))
                .ForMember(m => m.dY_TL, mo => mo.MapFrom(s => s.dY_TL))
                .ForMember(m => m.lDocumentId, mo => mo.MapFrom(s => s.lDocumentId))
                .ForMember(m => m.dtDate, mo => mo.MapFrom(s => s.dtDate))
                .ForMember(m => m.dtUpdate, mo => mo.MapFrom(s => s.dtUpdate));

            // Only fields returned by the details procedure are copied; isDeviceLocked is always
            // set to false here, whatever the source holds. The ignored members are never assigned
            // by this map, so they keep their defaults on a new Visit or their existing values
            // when mapping onto an existing one. They are listed so that AutoMapper configuration
            // validation does not report them as unmapped.
            CreateMap<usp_VisitRecord_Details_Result, Visit>()
                .ForMember(m => m.sInputCulture, mo => mo.MapFrom(s => s.sInputCulture))
                .ForMember(m => m.sInputLang, mo => mo.MapFrom(s => s.sInputLang))
                .ForMember(m => m.sInputDecimal, mo => mo.MapFrom(s => s.sInputDecimal))
                .ForMember(m => m.VisitName, mo => mo.MapFrom(s => s.VisitName))
                .ForMember(m => m.dtPlanned, mo => mo.MapFrom(s => s.dtPlanned))
                .ForMember(m => m.bAutoCreateSampleRefs, mo => mo.MapFrom(s => s.bAutoCreateSampleRefs))
                .ForMember(m => m.bExpectAllSampleTypes, m => m.MapFrom(s => s.bExpectAllSampleTypes))
                .ForMember(m => m.lStatus, m => m.MapFrom(s => s.lStatus))
                .ForMember(m => m.sStatus, m => m.MapFrom(s => s.sStatus))
                .ForMember(m => m.isCheckerVisit, m => m.MapFrom(s => s.isCheckerVisit))
                .ForMember(m => m.bManageSuites, m => m.MapFrom(s => s.bManageSuites))
                .ForMember(m => m.bManualVariables, m => m.MapFrom(s => s.bManualVariables))
                .ForMember(m => m.bManageTestCosts, m => m.MapFrom(s => s.bManageTestCosts))
                .ForMember(m => m.bMicroVisit, m => m.MapFrom(s => s.bMicroVisit))
                .ForMember(m => m.isDeviceLocked, m => m.MapFrom(s => false))
                .ForMember(m => m.DisplayName, mo => mo.Ignore())
                .ForMember(m => m.dtActualDate, mo => mo.Ignore())
                .ForMember(m => m.dtDeviceLockout, mo => mo.Ignore())
                .ForMember(m => m.iAssessmentTypeID, mo => mo.Ignore())
                .ForMember(m => m.iAuditID, mo => mo.Ignore())
                .ForMember(m => m.iClientContactID, mo => mo.Ignore())
                .ForMember(m => m.iClientSampleID, mo => mo.Ignore())
                .ForMember(m => m.iCreateDateTimeSource, mo => mo.Ignore())
                .ForMember(m => m.iDailyMonitoringScheduleID, mo => mo.Ignore())
                .ForMember(m => m.iInspectionTypeID, mo => mo.Ignore())
                .ForMember(m => m.isExotic, mo => mo.Ignore())
                .ForMember(m => m.isSuiteVisit, mo => mo.Ignore())
                .ForMember(m => m.liSampleSourceID, mo => mo.Ignore())
                .ForMember(m => m.SamplePoints, mo => mo.Ignore())
                .ForMember(m => m.SpecifiedFieldSampleTypes, mo => mo.Ignore())
                .ForMember(m => m.SpecifiedQacSampleTypes, mo => mo.Ignore())
                .ForMember(m => m.TerminationCodeTypes, mo => mo.Ignore())
                ;
    
        }
    }
}
