namespace RENBEBEX.BOL.Domain.Enums.Filters
{
    public enum FilterObjectType
    {
        /// <summary>
        /// None is zero; each other value names a field to filter obligations or conditions on.
        /// </summary>
        None=0,
        TypeId = 1,
        IssuingBodyId = 2,
        ConditionTypeId = 3,
        ConditionSelectionId = 4,
        ConditionResponsibleContact = 5,
        /// <summary>
        /// Review and issue dates are date fields, so they pair with the date filter type.
        /// </summary>
        ReviewDate = 6,
        IssueDate = 7,
        Reference = 8,
        ConditionCompliant = 9,
        ConditionSignificant = 10,
        ObligationName = 11,
        ObligationConditionName = 12,
        ObligationConditionComment = 13,
        // The yes/no filters the web app's ObligationFilterManager offers; numbered after the stored ones.
        RevieweeRequired = 14,
        NotifyWhenAllConditionsReviewed = 15,
    }
}
