/*
 * Turns an object type name into a builder that redirects to that object's page. Most types map to
 * a PageRedirectBuilder with a fixed URL template that has an {0} placeholder. Obligation
 * conditions use a builder taken from the request's service container instead. Names that do not
 * parse, and types with no mapping, give null, so callers must handle a missing builder.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Services.Objects;
using RENBEBEX.PrinoNex.Services.Infrastructure;

using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

using System;

#nullable enable

namespace RENBEBEX.PrinoNex.Services.Objects;

public class ObjectRedirectFactory
{
    /// <summary>
    /// Enum.TryParse is case-sensitive here and returns false for null, so an unknown, empty or
    /// wrongly cased name yields null. A numeric string such as 5 parses as the enum value with
    /// that number.
    /// </summary>
    public IObjectRedirectBuilder? GetBuilder(string? itemTypeName, HttpContext context)
    {
        IObjectRedirectBuilder? builder = null;
        if (Enum.TryParse<ObjectType>(itemTypeName, out ObjectType objectType))
        {
            builder = this.GetBuilderByObjectType(objectType, context);
        }

        return builder;
    }

    private IObjectRedirectBuilder? GetBuilderByObjectType(ObjectType objectType, HttpContext context)
    {
        // Threshold and ThresholdSet share one edit page. ObligationCondition resolves
        // IObligationConditionRedirectBuilder from the request services, and GetService returns
        // null if none is registered. Any other type falls to the discard arm and gives null.
        return objectType switch
        {
            ObjectType.DataSource => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/DataSources/DataSource/edit/{0}"),
            ObjectType.DataSourceFamily => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/DataSources/DataSourceFamily/edit/{0}"),
            ObjectType.Analysis => new PageRedirectBuilder("~/Pages/Data/analysis/{0}"),
            ObjectType.Site => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/SamplePoints/Site/edit/{0}"),
            ObjectType.SamplePoint => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/SamplePoints/SamplePoint/edit/{0}"),
            ObjectType.SamplePointGroup  => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/SamplePoints/SamplePointGroup/edit/{0}"),
            ObjectType.SiteGroup => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/SamplePoints/SiteGroup/edit/{0}"),
            ObjectType.Variable => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/Variables/Variable/edit/{0}"),
            ObjectType.VariableSuite => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/Variables/VariableSuite/edit/{0}"),
            ObjectType.AutoImport => new PageRedirectBuilder("~/DataEntry/importers/edit/{0}"),
            ObjectType.Threshold or ObjectType.ThresholdSet => new PageRedirectBuilder("/ControlPanel/Thresholds/edit/{0}"),
            ObjectType.ThresholdRule => new PageRedirectBuilder("/ControlPanel/Thresholds/ThresholdRules/edit/{0}"),
            ObjectType.ActionPlan => new PageRedirectBuilder("~/ControlPanel/ActionCentre/ActionPlans/{0}"),
            ObjectType.Obligation => new PageRedirectBuilder("~/ControlPanel/Obligations/edit/{0}"),
            ObjectType.ObligationCondition => context.RequestServices.GetService<IObligationConditionRedirectBuilder>(),
            ObjectType.ScheduledTask => new PageRedirectBuilder("~/ControlPanel/ScheduledTasks/ScheduledTasks/scheduledTask/edit/{0}"),
            ObjectType.MonitoringSchedule => new PageRedirectBuilder("~/ControlPanel/MonitoringSchedules/MonitoringSchedules/{0}"),
            ObjectType.Document => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/DocumentManager/Documents/{0}"),
            ObjectType.Unit => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/Variables/Units/edit/{0}"),
            ObjectType.Sample => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/Samples/edit/{0}"),
            ObjectType.LabReference => new PageRedirectBuilder("~/ControlPanel/ObjectManagement/LabReferences/edit/{0}"),
            _ => null
        };
    }
}
