/*
 * Base for repositories that reach the database through MP5DB, a DataDBContext created on first
 * read from the Lazy that Ninject sets through the injected property, and released by the standard
 * dispose pattern.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.DAL.Repositories;

public class baseMP5DBRepository : IMP5DatabaseRepository, IDisposable
{
    #region StatusFilter Enum declaration

    /// <summary>
    /// Values are sums of ACTIVE_ONLY 1, DELETED_ONLY 2, ARCHIVED 4 and UNAPPROVED_ONLY 8, so
    /// UNAPPROVED_ACTIVE_AND_ARCHIVED is 8+4+1=13 and EVERYTHING is 15.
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

    #endregion

    #region LazyEntities Constructor

    [Ninject.Inject]
    public Lazy<DataDBContext> _lazyEntities { get; set; }

    public DataDBContext MP5DB => _lazyEntities.Value;

    #endregion

    #region Standard Disposal Code

    private bool _disposedValue;

    ~baseMP5DBRepository()
    {
        Dispose(false);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!_disposedValue)
        {
            if (disposing && _lazyEntities is { })
            {
                //Release 'Context'
                if (_lazyEntities.Value is { })
                {
                    // Reading Value above creates the context if it was never used; the Lazy is
                    // then cleared, so MP5DB cannot be read after disposal.
                    _lazyEntities.Value.Dispose();
                    _lazyEntities = null!;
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
}
