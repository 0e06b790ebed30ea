/*
 * Maps an object-type name to a PageRedirectBuilder that holds a URL template with a single {0}
 * placeholder. Parsing the name yields an optional ObjectType, and the switch picks the template
 * for that type. A name that fails to parse, or a type with no case, produces null, so callers
 * must handle a null builder.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.Services.ObjectRedirectBuilders;

namespace RENBEBEX.PrinoNex.Services
{
    public class ObjectRedirectFactory
    {
        public IObjectRedirectBuilder GetBuilder(string itemTypeName)
        {
            IObjectRedirectBuilder objectRedirectBuilder = null;
            ObjectType? itemType = null;

            // When parsing fails, itemType stays null and the switch is skipped entirely.
            if (ObjectType.TryParse(itemTypeName, out ObjectType result))
            {
                itemType = result;
            }

            if (itemType.HasValue)
            {
                switch (itemType.Value)
                {
                    case ObjectType.DataSource:
                        objectRedirectBuilder = new PageRedirectBuilder("~/ControlPanel/ObjectManagement/DataSources/DataSource/edit/{0}");
                        break;
                    case ObjectType.DataSourceFamily:
                        objectRedirectBuilder = new PageRedirectBuilder("~/ControlPanel/ObjectManagement/DataSources/DataSourceFamily/edit/{0}");
                        break;
                    case ObjectType.Exports:
                        // The placeholder value goes into the SELID query parameter rather than a
                        // path segment.
                        objectRedirectBuilder = new PageRedirectBuilder("~/DataAnalysis?SELID={0}");
                        break;
                    case ObjectType.SamplePoint:
                        objectRedirectBuilder = new PageRedirectBuilder("~/ControlPanel/ObjectManagement/SamplePoints/SamplePoint/edit/{0}");
                        break;
                    case ObjectType.SamplePointGroup:
                        objectRedirectBuilder = new PageRedirectBuilder("~/ControlPanel/ObjectManagement/SamplePoints/SamplePointGroup/edit/{0}");
                        break;
                    case ObjectType.Site:
                        objectRedirectBuilder = new PageRedirectBuilder("~/ControlPanel/ObjectManagement/SamplePoints/Site/edit/{0}");
                        break;
                    case ObjectType.SiteGroup:
                        objectRedirectBuilder = new PageRedirectBuilder("~/ControlPanel/ObjectManagement/SamplePoints/SiteGroup/edit/{0}");
                        break;
                    case ObjectType.Variable:
                        objectRedirectBuilder = new PageRedirectBuilder("~/ControlPanel/ObjectManagement/Variables/Variable/edit/{0}");
                        break;
                    case ObjectType.VariableSuite:
                        objectRedirectBuilder = new PageRedirectBuilder("~/ControlPanel/ObjectManagement/Variables/VariableSuite/edit/{0}");
                        break;
                    case ObjectType.Importer:
                        objectRedirectBuilder = new PageRedirectBuilder("~/Importers?ImporterId={0}");
                        break;
                    // Both types share the threshold edit page.
                    case ObjectType.ExceedanceWatch:
                    case ObjectType.Threshold:
                        // This template and the ThresholdRules one are root-relative "/" paths,
                        // while the other cases start with "~/".
                        objectRedirectBuilder = new PageRedirectBuilder("/ControlPanel/Thresholds/edit/{0}");
                        break;
                    case ObjectType.ThresholdRules:
                        objectRedirectBuilder = new PageRedirectBuilder("/ControlPanel/Thresholds/ThresholdRules/edit/{0}");
                        break;
                    case ObjectType.Plan:
                        objectRedirectBuilder = new PageRedirectBuilder("~/ActionPlans/Plan/{0}");
                        break;
                    case ObjectType.Obligation:
                        // Here the placeholder sits in the middle of the path rather than at its
                        // end.
                        objectRedirectBuilder = new PageRedirectBuilder("~/obligations/{0}/edit");
                        break;
                    case ObjectType.ScheduledTask:
                        objectRedirectBuilder = new PageRedirectBuilder("~/ControlPanel/ScheduledTasks/ScheduledTasks/scheduledTask/edit/{0}");
                        break;
                    case ObjectType.MonitoringSchedule:
                        objectRedirectBuilder = new PageRedirectBuilder("~/ControlPanel/MonitoringSchedules/MonitoringSchedules/{0}");
                        break;
                }
            }

            // Null when the name did not parse or the type has no case above.
            return objectRedirectBuilder;
        }
    }
}
