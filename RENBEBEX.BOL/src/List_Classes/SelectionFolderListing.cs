using RENBEBEX.BOL.Interfaces;
using System.Collections.Generic;

namespace RENBEBEX.BOL.List_Classes
{
    /// <summary>
    /// An Implimentation of ISelectionFolderListing
    /// </summary>
    public class SelectionFolderListing : ListEntry, ISelectionFolderListing
    {
        public List<ISelectionListEntry> Selections { get; set; }

        /// <summary>
        /// Initialise:
        ///     List
        /// </summary>
        public SelectionFolderListing()
        {
            // Created here so Selections starts as an empty list and callers can add to it without
            // a null check.
            this.Selections = new List<ISelectionListEntry>();
        }

        /// <summary>
        /// Implimentation of System.IEquatable for ISelectionFolderListing
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ISelectionFolderListing other)
        {
            return ID == other.ID;
        }

        /// <summary>
        /// Generate a hashcode for the object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
    }
}
