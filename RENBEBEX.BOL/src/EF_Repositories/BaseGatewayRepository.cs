/*
 * Base for repositories on the gateway context, which Ninject injects lazily, so it is only
 * created when m_gateway or Gateway is first read.
 */
using RENBEBEX.DAL.Gateway;
using Ninject;
using System;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class BaseGatewayRepository : IDisposable
    {
        [Inject] public Lazy<GatewayContext> LazyContext { get; set; }
        protected GatewayContext m_gateway { get { return LazyContext.Value; } }
        public GatewayContext Gateway { get { return LazyContext.Value; } }

        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            // After the first call sets disposedValue, later calls do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    m_gateway?.Dispose();
                }
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
