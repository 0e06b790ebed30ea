/*
 * An account record with names, email, activity timestamps and status flags. Every property is
 * virtual, so a derived type can override any of them.
 */
namespace RENBEBEX.BOL.Domain.Users
{
    public class GatewayUser
    {
        public virtual Guid Id { get; set; }
        public virtual string? Username { get; set; }
        public virtual string? FirstName { get; set; }
        public virtual string? Surname { get; set; }
        /// <summary>
        /// These dates are DateTimeOffset, so each keeps its UTC offset. They are nullable because
        /// any of them may be absent.
        /// </summary>
        public virtual DateTimeOffset? LastActivityDate { get; set; }
        public virtual DateTimeOffset? LastLoginDate { get; set; }
        public virtual DateTimeOffset? CreateDate { get; set; }
        public virtual string? Email { get; set; }
        public virtual string? Comment { get; set; }
        public virtual Guid? UniqueLoginGUID { get; set; }
        public virtual bool IsLockedOut { get; set; }
        public virtual bool IsOnline { get; set; }
        public virtual bool Deactivated { get; set; }
        public virtual bool Internal { get; set; }
        /// <summary>
        /// Status is a raw int with no enum attached here.
        /// </summary>
        public virtual int Status { get; set; }
    }
}
