/*
 * Lightweight record for an obligation condition type. Every field is nullable, so unset values
 * stay null rather than zero.
 */
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Obligations;

public class ObligationConditionTypeShort
{
	public int? lObligationConditionTypeID { get; set; }

	public string sObligationConditionTypeName { get; set; }

	public bool? bDeleted { get; set; }

	public int? lStatusID { get; set; }

	public int? lUpdateUserID { get; set; }
}
