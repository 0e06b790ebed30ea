using System.Threading;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.DAL.Repositories;

/// <summary>
/// A <see cref="BaseRepository"/> implementation that bases off of <see cref="DataDBContext"/>
/// </summary>
public abstract class BaseRepository : IDisposable
{
    #region Private Methods & properties

    private bool _disposedValue;

    #endregion

    #region ..Initialization..

    /// <summary>  Gets or sets the lazy context.  </summary>
    /// <value>  The lazy context.  </value>
    private Lazy<DataDBContext> LazyContext { get; set; }

    /// <summary>  Gets the context.  </summary>
    /// <value>  The context.  </value>
    internal DataDBContext Context => LazyContext.Value;

    /// <summary>  Initializes a new instance of the BaseRepository class.  </summary>
    /// <param name="lazyContext">  Context for the lazy.  </param>
    protected BaseRepository(Lazy<DataDBContext> lazyContext)
    {
        // No context is built here. It is created on the first Context read.
        LazyContext = lazyContext;
    }

    #endregion

    #region Cleanup

    /// <summary>  Finaliser.  </summary>
    ~BaseRepository()
    {
        // Passes false so the finalizer thread never touches the context, which may already have
        // been finalized.
        Dispose(false);
    }

    /// <summary>  Gets the name of the culture.  </summary>
    /// <value>  The name of the culture.  </value>
    protected internal static string CurrentCultureName => Thread.CurrentThread.CurrentUICulture.Name;

    /// <summary>  Releases all resources currently used by this instance.  </summary>
    /// <param name="disposing">  True to release both managed and unmanaged resources; false to
    ///                            release only unmanaged resources.  </param>
    protected virtual void Dispose(bool disposing)
    {
        if (_disposedValue == false)
        {
            // The IsValueCreated test keeps disposal from building a context that was never used
            // just to dispose it.
            if (disposing && LazyContext.IsValueCreated && LazyContext.Value != null)
            {
                //Release 'Context'
                if (LazyContext.Value is not null)
                {
                    LazyContext.Value.Dispose();
                }
            }
        }
        // Marked even on the finalizer path, so any later call is a no-op and the context is
        // disposed at most once.
        _disposedValue = true;
    }

    /// <summary>
    /// Perform tasks associated with freeing, releasing, or resetting resources value.
    /// </summary>
    public void Dispose()
    {
        // Once disposed, the finalizer has nothing left to do, so it is suppressed.
        Dispose(true);
        //See:http://msdn.microsoft.com/en-us/library/fs2xkftw%28v=VS.80%29.aspx
        GC.SuppressFinalize(this);
    }
    #endregion
}
