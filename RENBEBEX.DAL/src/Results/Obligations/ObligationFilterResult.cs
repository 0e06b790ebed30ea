/*
 * Flattened record that pairs an obligation with the values of one condition. The obligation
 * members are mostly non-nullable, while every condition member (selection, condition type,
 * contact, UDF group, compliant and significant flags, comment, update user, name, id, dashboard
 * and status) is nullable. An instance can therefore hold an obligation whose condition values are
 * all null. Update user, UDF group and status appear twice, once with an obligation prefix and
 * once with a condition prefix, to keep the two levels apart.
 */
using System;

namespace RENBEBEX.DAL.Results.Obligations;

public partial class ObligationFilterResult
{
    public string? GroupName { get; set; }

    /// <summary>
    /// The null! initialiser marks the name as required even though it starts null, so code that
    /// builds an instance must assign it before it is read.
    /// </summary>
    public string sObligationName { get; set; } = null!;

    public bool bDeleted { get; set; }

    public int lObligationID { get; set; }

    public DateTime dtObligationIssue { get; set; }

    public int lIssuingBodyID { get; set; }

    public int obligationUpdateUser { get; set; }

    public string? sObligationReference { get; set; }

    public DateTime? dtObligationReview { get; set; }

    /// <summary>
    /// Non-nullable byte, unlike conditionStatus further down, which is a nullable byte.
    /// </summary>
    public byte obligationStatus { get; set; }

    public int lObligationTypeID { get; set; }

    public int? obligationUDFGroup { get; set; }

    public string? sObligationComment { get; set; }

    public string sIssuingAuthorityName { get; set; } = null!;

    public string sObligationTypeName { get; set; } = null!;

    public int? lSelectionID { get; set; }

    public int? lObligationConditionTypeID { get; set; }

    public int? lResponsibleContactId { get; set; }

    public int? conditionUDFGroup { get; set; }

    public bool? bCompliant { get; set; }

    public bool? bSignificant { get; set; }

    public string? sConditionComment { get; set; }

    public int? conditionUpdateUser { get; set; }

    public string? sConditionName { get; set; }

    public int? lConditionID { get; set; }

    public int? lDashboardID { get; set; }

    public byte? conditionStatus { get; set; }
}
