/*
 * Holds one queued import file together with the external process and task that handle it, and
 * ends that process when the item is disposed or finalized. Dispose and the finalizer share one
 * cleanup path guarded by a flag, so the process is killed at most once.
 */
using RENBEBEX.MPService.Domain.Databases;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.MPService.Domain.Importers
{
    public class FileQueueItem : IDisposable
    {
        public required string FilePath { get; set; }
        public Guid DatabaseId { get; set; }
        public int ImporterId { get; set; }
        public DateTime? StartOfRun { get; set; }
        public Task ProcessTask { get; set; }
        public Process Process { get; set; }

        [ExcludeFromCodeCoverage(Justification = "Disposable pattern not tested")]
        ~FileQueueItem()
        {
            Dispose(false);
        }

        [ExcludeFromCodeCoverage(Justification = "Disposable pattern not tested")]
        protected virtual void Dispose(bool disposing)
        {
            // The flag turns repeat calls into no-ops. A process that is still running is killed
            // along with its child processes before its handle is released.
            // InvalidOperationException, which HasExited throws when no process is associated, is
            // ignored, and Process is cleared in either case.
            if (!_disposedValue)
            {
                if (Process != null)
                {
                    try
                    {
                        if (Process.HasExited == false && Process.SafeHandle.IsInvalid == false)
                        {
                            Process.Kill(true);
                            Process.Dispose();
                        }
                    }
                    catch (InvalidOperationException)
                    {

                    }
                    Process = null;
                }

                _disposedValue = true;
            }
        }

        bool _disposedValue;

        [ExcludeFromCodeCoverage(Justification = "Disposable pattern not tested")]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
