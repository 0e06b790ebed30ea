/*
 * Holds one condition together with its obligation's id and name, its status and update fields,
 * optional condition type, contact, selection and dashboard ids, and three banks of five UDF
 * strings. The UDF banks are unprefixed, S1 and S2. Every UDF string is declared non-nullable but
 * starts as null through null!, so each one must be assigned before use.
 */
namespace RENBEBEX.DAL.Results.Obligations;

public partial class sproc_Obligation_ConditionsByType_List_Result
{
    public int lConditionID { get; set; }

    public string sConditionName { get; set; } = null!;

    public string? sConditionComment { get; set; }

    public int lObligationID { get; set; }

    public bool bDeleted { get; set; }

    public byte lStatusID { get; set; }

    public int lUpdateUserID { get; set; }

    public int? lObligationConditionTypeID { get; set; }

    /// <summary>
    /// This status is kept apart from lStatusID. It is nullable, while lStatusID always holds a
    /// byte.
    /// </summary>
    public byte? iConditionStatus { get; set; }

    public int? lResponsibleContactId { get; set; }

    public int? lSelectionID { get; set; }

    public int? lDashboardID { get; set; }

    public string UDF1 { get; set; } = null!;

    public string UDF2 { get; set; } = null!;

    public string UDF3 { get; set; } = null!;

    public string UDF4 { get; set; } = null!;

    public string UDF5 { get; set; } = null!;

    /// <summary>
    /// The S1 and S2 banks repeat the five-slot layout of the unprefixed UDF bank.
    /// </summary>
    public string S1UDF1 { get; set; } = null!;

    public string S1UDF2 { get; set; } = null!;

    public string S1UDF3 { get; set; } = null!;

    public string S1UDF4 { get; set; } = null!;

    public string S1UDF5 { get; set; } = null!;

    public string S2UDF1 { get; set; } = null!;

    public string S2UDF2 { get; set; } = null!;

    public string S2UDF3 { get; set; } = null!;

    public string S2UDF4 { get; set; } = null!;

    public string S2UDF5 { get; set; } = null!;

    public string sObligationName { get; set; } = null!;
}
