/*
 * Account details of one user: Guid id, activity, login, lockout and creation times, lockout,
 * approval and online flags, comment, user name, email and site.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Users
{
    public class UserResponse
    {
        public Guid Id { get; set; }
        /// <summary>
        /// LastPasswordChangedDate and CreationDate are non-nullable and read as default(DateTime)
        /// when unset, while the other times can be null.
        /// </summary>
        public DateTime LastPasswordChangedDate { get; set; }
        public DateTime? LastActivityDate { get; set; }
        public DateTime? LastLoginDate { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime? LastLockoutDate { get; set; }
        public bool IsLockedOut { get; set; }
        public bool IsApproved { get; set; }
        public string Comment { get; set; }
        public bool IsOnline { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string Site { get; set; }
    }
}
