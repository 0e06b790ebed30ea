/*
 * An id and name pair that can be compared for equality with other entries.
 */
using System;

namespace RENBEBEX.BOL.Interfaces
{
	public interface IListEntry : IEquatable<IListEntry>
	{
		int ID { get; set; }
		string Name { get; set; }
	}
}
