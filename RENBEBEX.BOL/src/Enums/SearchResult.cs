/*
 * Results of a name check: whether the name is unused, refers to itself directly or by alias, or
 * clashes, and whether it matched the long name, short name, both or an alias.
 */
namespace RENBEBEX.BOL.Enums
{
    public enum eCheckNameResult
    {
        cnUnknown = 0,
        cnUnused = 1,
        cnSelfReferential_Direct = 2,
        cnSelfReferential_Aliased = 3,
        cnConflict_Inactive = 4,
        cnConflict_Active = 5
    }
    
    public enum eCheckNameWhereResult
    {
        cnNone = 0,
        cnLongName = 1,
        cnShortName = 2,
        cnBoth = 3,
        LongNameAliased = 4,
        ShortNameAliased = 5
    }
}
