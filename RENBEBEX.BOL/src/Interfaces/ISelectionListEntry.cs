/*
 * A list entry that also records the id of the selection's owner.
 */
using System;

namespace RENBEBEX.BOL.Interfaces
{
	public interface ISelectionListEntry : IListEntry, IEquatable<ISelectionListEntry>
	{
		int OwnerID { get; set; }
	}
}
