/*
 * Record states numbered implicitly: Active is 0, Deleted is 1 and Archived is 2.
 */
namespace RENBEBEX.BOL.Enums
{
	public enum Status
	{
		Active,
		Deleted,
		Archived
	}
}
