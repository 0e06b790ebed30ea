/*
 * Role list entry with a required Name, a localised name and a description, whose equality against
 * IRoleListEntry and whose hash code depend only on ID.
 */
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using RENBEBEX.BOL.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.BOL.List_Classes
{
    /// <summary>
    /// An implimentation of IRoleListEntry
    /// </summary>
    public class Role : ListEntryGuid, IRoleListEntry, IEquatable<IRoleListEntry>
    {
        [Required]
        public override string Name { get; set; }
        public string LocalisedName { get; set; }
        public virtual string Description { get; set; }

        public bool Equals(IRoleListEntry other)
        {
            return ID == other.ID;
        }

        /// <summary>
        /// A null ID hashes to 0, so every role without an ID lands in the same bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
    }
}
