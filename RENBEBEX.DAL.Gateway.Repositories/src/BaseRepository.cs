/*
 * Holds a lazily created GatewayContext that derived repositories share, and disposes it with the
 * repository. The context comes either from the constructor or from Ninject property injection.
 * Context, m_gateway and Gateway all read the same Lazy value, so the context is only built on
 * first use.
 */
using Ninject;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class BaseRepository : IDisposable
    {
        public BaseRepository()
        {
        }

        public BaseRepository(Lazy<GatewayContext> lazyContext)
        {
            LazyContext = lazyContext;
        }

        [Inject]
        public Lazy<GatewayContext> LazyContext { get; set; }
        protected GatewayContext Context => LazyContext.Value;
        protected GatewayContext m_gateway
        {
            get
            {
                return LazyContext.Value;
            }
        }

        public GatewayContext Gateway
        {
            get
            {
                return LazyContext.Value;
            }
        }

        private bool _disposedValue;

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    // Reading m_gateway calls LazyContext.Value, so a context that was never used
                    // is created here just to be disposed.
                    m_gateway?.Dispose(); 
                }
            }
            _disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
