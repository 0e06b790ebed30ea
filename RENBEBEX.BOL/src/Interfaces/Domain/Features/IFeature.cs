/*
 * Contract for a feature: read-only Name, settable ID, an int lGrantedFeatures and a Guid
 * collection gUsedFeatures.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Domain.Features
{
	public interface IFeature
	{
		string Name { get; }

		/// <summary>
		/// ID is the only member with a setter, so callers may assign it after the object exists.
		/// </summary>
		int ID { get; set; }

		int lGrantedFeatures { get; }

		ICollection<Guid> gUsedFeatures { get; }
	}
}
