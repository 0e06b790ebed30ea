/*
 * Base for repositories on the MP5DB data context, which Ninject injects as a Lazy, so the context
 * is only created when MP5DB is first read. Disposing releases the context once, while the
 * finalizer only marks the instance as disposed.
 */
using System;
using RENBEBEX.DAL;
using Ninject;

namespace RENBEBEX.BOL.EF_Repositories
{

    public class baseMP5DBRepository : Interfaces.Repositories.Data.IMP5DatabaseRepository, IDisposable
    {
        [Inject] public Lazy<DataDBContext> _lazyEntities { get; set; }
        public DataDBContext MP5DB { get { return _lazyEntities.Value; } }

        #region IDisposable
        private bool _disposedValue;
        ~baseMP5DBRepository() => Dispose(false);
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    if (_lazyEntities != null && _lazyEntities.Value != null )
                    {
                            _lazyEntities.Value.Dispose();
                            // Clearing the field stops the disposed context from being reached
                            // through it again.
                            _lazyEntities = null;
                    }
                }
            }
            _disposedValue = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// 1, 2, 4 and 8 are single flags for active, deleted, archived and unapproved, and every
        /// other member is a sum of them: ACTIVE_AND_DELETED is 1 + 2 = 3, and EVERYTHING is 1 + 2
        /// + 4 + 8 = 15.
        /// </summary>
        public enum StatusFilter
        {
            ACTIVE_ONLY = 1,
            DELETED_ONLY = 2,
            ACTIVE_AND_DELETED = 3,
            ARCHIVED = 4,
            ARCHIVED_AND_ACTIVE = 5,
            ARCHIVED_AND_DELETED = 6,
            ARCHIVED_DELETED_AND_ACTIVE = 7,
            UNAPPROVED_ONLY = 8,
            UNAPPROVED_AND_ACTIVE = 9,
            UNAPPROVED_AND_DELETED = 10,
            UNAPPROVED_DELETED_AND_ACTIVE = 11,
            UNAPPROVED_AND_ARCHIVED = 12,
            UNAPPROVED_ACTIVE_AND_ARCHIVED = 13,
            UNAPPROVED_ARCHIVED_AND_DELETED = 14,
            EVERYTHING = 15
        }
    }
}
