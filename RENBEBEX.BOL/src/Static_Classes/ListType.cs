/*
 * Numbers list kinds from Sites at 1 to SelectionFolder at 13; no member has the value zero, so
 * default(ListType) has no name.
 */
namespace RENBEBEX.BOL.Static_Classes
{
    public enum ListType
    {
        Sites = 1,
        SamplePoints = 2,
        Variables = 3,
        Units = 4,
        SampleTypes = 5,
        Sources = 6,
        ImportColumns = 7,
        CoreObjects = 8,
        Selections = 9,
        Groups = 10,
        Suites = 11,
        UserSelections = 12,
        SelectionFolder = 13
    }
}
