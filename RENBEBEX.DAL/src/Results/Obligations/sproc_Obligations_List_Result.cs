/*
 * Holds one obligation with its issue and review dates, reference, type and issuing body ids,
 * comment, deletion and status flags, updating user and optional UDF group. The type name and
 * issuing authority name sit next to those ids.
 */
using System;

namespace RENBEBEX.DAL.Results.Obligations;

public partial class sproc_Obligations_List_Result
{
    public int lObligationID { get; set; }

    public string sObligationName { get; set; } = null!;

    public DateTime dtObligationIssue { get; set; }

    /// <summary>
    /// The review date is optional, while the issue date above is required.
    /// </summary>
    public DateTime? dtObligationReview { get; set; }

    public string? sObligationReference { get; set; }

    public int lObligationTypeID { get; set; }

    public int lIssuingBodyID { get; set; }

    public string? sObligationComment { get; set; }

    public bool bDeleted { get; set; }

    public byte lStatusID { get; set; }

    public int lUpdateUserID { get; set; }

    public int? lUdfGroupId { get; set; }

    public string sObligationTypeName { get; set; } = null!;

    public string sIssuingAuthorityName { get; set; } = null!;
}
