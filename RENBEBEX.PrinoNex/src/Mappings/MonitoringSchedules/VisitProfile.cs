/*
 * Declares the AutoMapper maps for visits, in two directions: incoming request models become
 * domain objects, and domain objects and data-layer results become response models. Members whose
 * names differ on the two sides are wired explicitly. All other members fall to AutoMapper's
 * same-name matching. Collection members on the visit-record and sample maps also call
 * UseDestinationValue, so AutoMapper fills the collection object the destination already holds
 * instead of assigning a new one. The constructor only registers maps, which take effect once this
 * profile is added to a mapper configuration.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.SampleTypes;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.PrinoNex.Domain.Enums.Variables;
using RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules.Visits;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.MonitoringSchedules
{
    public class VisitProfile : Profile
    {
        
        public VisitProfile()
        {
            // Only the display text is renamed, taken from the linked object's Description; the
            // other response members are matched by name.
            CreateMap<LinkedObject, ObjectDownloadResponse>()
                .ForMember(d => d.FileDisplay, o => o.MapFrom(s => s.Description));

            CreateMap<CheckedOutVisitInfo, CheckedOutVisitInfoResponse>();

            // Recurring is the negation of AdHoc, so an ad hoc visit shows as not recurring.
            // UserHasViewPermission is ignored because no source member holds it; the mapped
            // response keeps the property's default until the caller sets it.
            CreateMap<Visit, CalendarVisitResponse>()
                .ForMember(d => d.Date, o => o.MapFrom(s => s.PlannedDate))
                .ForMember(d => d.PercentComplete, o => o.MapFrom(s => s.PercentageComplete))
                .ForMember(d => d.Description, o => o.MapFrom(s => s.Name))
                .ForMember(d => d.Recurring, o => o.MapFrom(s => !s.AdHoc))
                .ForMember(d => d.IsCompletenessChecker, o => o.MapFrom(s => s.IsCompletenessCheckerVisit))
                .ForMember(d => d.Status, o => o.MapFrom(s => s.StatusName))
                .ForMember(d => d.UserHasViewPermission, o => o.Ignore());
            
            // The audit fields and EndDate are ignored. When this map runs onto an existing
            // VisitRecord, their stored values survive; when it creates a new record, they keep
            // their defaults. Each collection below pairs MapFrom with UseDestinationValue.
            CreateMap<VisitRecordSaveRequest, VisitRecord>()
                .ForMember(d => d.UpdatedOn, o => o.Ignore())
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.EndDate, o => o.Ignore())
                .ForMember(d => d.SamplePointGroups, o => 
                { 
                    // UseDestinationValue makes AutoMapper map the source groups into the record's
                    // existing SamplePointGroups collection object. That matters if the property
                    // has no setter or if other code holds a reference to the collection.
                    o.MapFrom(s => s.SamplePointGroups); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.SamplePoints, o => 
                { 
                    o.MapFrom(s => s.SamplePoints); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.Sites, o => 
                { 
                    // The request carries plain id lists (SiteIds, ContactIds, SampleTypeIds,
                    // VariableIds, VariableSuiteIds), which feed the record's differently named
                    // collections. Each element is converted by whatever element map AutoMapper
                    // holds for those types.
                    o.MapFrom(s => s.SiteIds); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.AlertAttachments, o => 
                { 
                    o.MapFrom(s => s.AlertAttachments); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.AlertRecipients, o => 
                { 
                    o.MapFrom(s => s.AlertRecipients); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.Contacts, o => 
                { 
                    o.MapFrom(s => s.ContactIds); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.Exclusions, o => 
                { 
                    o.MapFrom(s => s.Exclusions); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.SampleTypes, o => 
                { 
                    o.MapFrom(s => s.SampleTypeIds); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.QAQCBlanks, o => 
                { 
                    o.MapFrom(s => s.QAQCBlanks); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.QAQCReplicates, o => 
                { 
                    o.MapFrom(s => s.QAQCReplicates); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.DataSources, o => 
                { 
                    o.MapFrom(s => s.DataSources); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.DataSourceFamilies, o => 
                { 
                    o.MapFrom(s => s.DataSourceFamilies); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.Variables, o => 
                { 
                    o.MapFrom(s => s.VariableIds); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.SampleTemplates, o => 
                { 
                    o.MapFrom(s => s.SampleTemplates); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.VariableSuites, o => 
                { 
                    o.MapFrom(s => s.VariableSuiteIds); 
                    o.UseDestinationValue(); 
                });

            // UpdateInfo is built by hand from the three flat audit fields, giving the response
            // one nested object for date, user id and user name. Documents is ignored and stays at
            // its default for the caller to fill.
            CreateMap<VisitRecord, VisitRecordResponse>()
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse
                {
                    Date = s.UpdatedOn,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }))
                .ForMember(d => d.Documents, o => o.Ignore())
                .ForMember(d => d.AlertAttachments, o => 
                { 
                    o.MapFrom(s => s.AlertAttachments); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.AlertRecipients, o => 
                { 
                    o.MapFrom(s => s.AlertRecipients); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.ContactIds, o => 
                { 
                    // This reverses the save-request renames: the record's Contacts, Sites,
                    // SampleTypes, Variables and VariableSuites go out under the request's id-list
                    // names. Keep both maps in step when a collection is renamed.
                    o.MapFrom(s => s.Contacts); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.SamplePointGroups, o => 
                { 
                    o.MapFrom(s => s.SamplePointGroups); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.SamplePoints, o => 
                { 
                    o.MapFrom(s => s.SamplePoints); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.SiteIds, o => 
                { 
                    o.MapFrom(s => s.Sites); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.SampleTypeIds, o => 
                { 
                    o.MapFrom(s => s.SampleTypes); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.QAQCBlanks, o => 
                { 
                    o.MapFrom(s => s.QAQCBlanks); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.QAQCReplicates, o => 
                { 
                    o.MapFrom(s => s.QAQCReplicates); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.DataSourceFamilies, o => 
                { 
                    o.MapFrom(s => s.DataSourceFamilies); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.DataSources, o => 
                { 
                    o.MapFrom(s => s.DataSources); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.Exclusions, o => 
                { 
                    o.MapFrom(s => s.Exclusions); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.VariableIds, o => 
                { 
                    o.MapFrom(s => s.Variables); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.SampleTemplates, o => 
                { 
                    o.MapFrom(s => s.SampleTemplates); 
                    o.UseDestinationValue(); 
                })
                .ForMember(d => d.VariableSuiteIds, o => 
                { 
                    o.MapFrom(s => s.VariableSuites); 
                    o.UseDestinationValue(); 
                });

            // This map and those below without ForMember rely entirely on matching member names. A
            // rename on either side leaves that member unmapped unless it is configured.
            CreateMap<FilteredVisitRecord, FilteredVisitRecordResponse>();

            // SamplePointStatus is mapped in both directions, from request to domain and from
            // domain to response.
            CreateMap<SamplePointStatus, SamplePointStatusResponse>();
            CreateMap<SamplePointStatusRequest, SamplePointStatus>();
            CreateMap<PartialVisitRecordRequest, PartialVisitRecord>();

            // SamplePointId is ignored, so it must be set by the caller or by the enclosing
            // object's own mapping. The request's RuleId lands in SpecialRuleId.
            CreateMap<FieldSampleTypeRequest, FieldSampleType>()
                .ForMember(d => d.SamplePointId, o => o.Ignore())
                .ForMember(d => d.SpecialRuleId, o => o.MapFrom(s => s.RuleId));

            CreateMap<CurrentVisit, FieldVisitResponse>();

            CreateMap<CoordinateRequest, Coordinate>();
            CreateMap<PreviousReadingRequest, PreviousReading>();
            CreateMap<QaQcSampleTypeRequest, QacSampleType>();
            CreateMap<ThresholdVisitRuleRequest, ThresholdVisitRule>();
            CreateMap<VariableType, VariableType>();
            CreateMap<VariableValidationDetailRequest, VariableValidationDetail>();
            CreateMap<VariableValidationRequest, VariableValidation>();
            // The visit request maps to Visit by name only, unlike the calendar view above, which
            // renames several Visit members.
            CreateMap<VisitRequest, Visit>();
            CreateMap<VisitSamplePointRequest, VisitSamplePoint>();
            
            // The request's SourceId and SourceName fill DataSourceId and DataSourceName. The
            // response map further down renames them back, so a change to one side needs the
            // matching change there.
            CreateMap<VisitSampleTemplateRequest, VisitSampleTemplate>()
                .ForMember(d => d.DataSourceId, o => o.MapFrom(s => s.SourceId))
                .ForMember(d => d.DataSourceName, o => o.MapFrom(s => s.SourceName));
            
            CreateMap<VisitVariableRequest, VisitVariable>();
            
            CreateMap<VisitSampleRequest, VisitSample>()
                .ForMember(d => d.SampleDate, o => o.MapFrom(s => s.SampleDate != null ? s.SampleDate.Value.Date : (System.DateTime?)null))
                .ForMember(d => d.AssignedDate, o => o.Ignore());

            // These maps turn the domain objects back into response models, mirroring the
            // request-to-domain maps above member for member.
            CreateMap<Coordinate, CoordinateResponse>();
            CreateMap<FieldSampleType, FieldSampleTypeResponse>();
            CreateMap<PreviousReading, PreviousReadingResponse>();
            CreateMap<QacSampleType, QAQCSampleTypeResponse>();
            CreateMap<ThresholdVisitRule, ThresholdVisitRuleResponse>();
            CreateMap<VariableValidationDetail, VariableValidationDetailResponse>();
            CreateMap<VariableValidation, VariableValidationResponse>();
            CreateMap<Visit, VisitResponse>();
            CreateMap<VisitSamplePoint, VisitSamplePointResponse>();
            
            // This is the inverse of the sample-template request map: DataSourceId and
            // DataSourceName go back out as SourceId and SourceName.
            CreateMap<VisitSampleTemplate, VisitSampleTemplateResponse>()
                .ForMember(d => d.SourceId, o => o.MapFrom(s => s.DataSourceId))
                .ForMember(d => d.SourceName, o => o.MapFrom(s => s.DataSourceName));
            
            CreateMap<VisitVariable, VisitVariableResponse>();
            
            CreateMap<VisitSample, VisitSampleResponse>()
                .ForMember(d => d.Barcodes, o => 
                { 
                    // Barcodes are mapped into the response's existing collection object rather
                    // than a newly assigned one, as with the visit-record collections.
                    o.MapFrom(s => s.Barcodes); 
                    o.UseDestinationValue(); 
                });
            
            // KeyValuePair has read-only Key and Value, so name matching cannot fill it.
            // ConstructUsing builds each pair from the result's sample-type id and name, turning
            // each result row into an id/name pair.
            CreateMap<VisitRecordSampleTypeResult, System.Collections.Generic.KeyValuePair<int, string>>()
                .ConstructUsing(s => new System.Collections.Generic.KeyValuePair<int, string>(s.lSampleTypeId, s.sSampleType));

            // Monitoring windows, check-in receipts and template containers become their responses
            // purely by member-name matching.
            CreateMap<VisitRecordMonitoringWindow, VisitRecordMonitoringWindowResponse>();

            CreateMap<CheckInReceipt, CheckInReceiptResponse>();

            CreateMap<SampleTemplateContainer, VisitSampleTemplateContainerResponse>();
        }
    }
}
