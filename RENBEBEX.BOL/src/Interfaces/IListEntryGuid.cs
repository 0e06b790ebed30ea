/*
 * A list entry keyed by a nullable Guid with a display name, comparable for equality with other
 * entries.
 */
using System;

namespace RENBEBEX.BOL.Interfaces
{
	public interface IListEntryGuid : IEquatable<IListEntryGuid>
	{
		Nullable<Guid> ID { get; set; }
		string Name { get; set; }
	}
}
