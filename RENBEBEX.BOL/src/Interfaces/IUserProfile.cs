/*
 * Editable per-user profile covering name, email, comment, display flags, MDE grid column options
 * and a few string-typed state fields, with Save to write it back.
 */
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Interfaces
{
	public interface IUserProfile
	{
		/// <summary>
		/// IsNotComplete is a read-only string rather than a bool, so callers read its text instead
		/// of testing a flag.
		/// </summary>
		string IsNotComplete { get; }
		string FirstName { get; set; }
		string Surname { get; set; }
		bool UpdateMP5ContactDetails { get; set; }
		string AnonGUID { get; set; }
		string isOffline { get; set; }
		bool OverrideIMSHome { get; set; }
		bool MDE_ShowAllVariables { get; set; }
		bool MDE_ShowSampleReferences { get; set; }
		bool MDE_ShowTimeColumn { get; set; }
		bool MDE_ShowSampleTypeColumn { get; set; }
		string Email { get; set; }
		string Comment { get; set; }

		void Save();
	}
}
