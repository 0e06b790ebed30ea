using System;
using System.ComponentModel;

namespace RENBEBEX.BOL
{
    /// <summary>
    ///     A business layer class to represent an MP5 application
    /// </summary>
    [Serializable]
    public class MP5Application
    {
        #region Constructors

        public MP5Application()
        {
        }

        #endregion Constructors

        #region Private Fields

        /// <summary>
        /// Only a cache for NextRun. It is left out of serialization because the getter recomputes
        /// it on every read.
        /// </summary>
        [NonSerialized] private DateTime _NextRun = new DateTime();

        private int _MaxProcesses;

        #endregion Private Fields

        public eInbuiltApp InbuiltApp { get; set; }

        public int Interval { get; set; }

        public IntPtr ProcessHandle { get; set; }

        public int TimeOut { get; set; }

        #region Properties

        /// <summary>
        ///     This property represents the count of processes available on a remote processor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int MaxProcesses
        {
            get => _MaxProcesses;
            set => _MaxProcesses = value;
        }

        /// <summary>
        ///     This property represents the full path to the application.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        ///     This property represents the application name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     This property stores the last value of the <see cref="System.DateTime.Now" /> field from when the application
        ///     was last run.
        /// </summary>
        public DateTime LastRun { get; set; }

        /// <summary>
        ///     This property represents the next field to run the application.
        /// </summary>
        public DateTime NextRun
        {
            get
            {
                // Interval is in minutes. For example, LastRun 10:00 with Interval 15 gives 10:15.
                // A zero or negative Interval makes the app due at or before its last run.
                _NextRun = LastRun.AddMinutes(Interval);
                return _NextRun;
            }
        }

        /// <summary>
        ///     This property represents the current status of the application
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public eAppStatus Status { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public int ThreadId { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GatewayOnly { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool GatewayApp { get; set; }

        #endregion Properties

        #region Public Enums

        /// <summary>
        /// Ready is 0, so a new instance starts as Ready.
        /// </summary>
        public enum eAppStatus
        {
            Ready = 0,
            Running = 1
        }

        /// <summary>
        /// NotInbuilt is 0, so an application is external unless set otherwise.
        /// </summary>
        public enum eInbuiltApp
        {
            NotInbuilt = 0,
            EmailProcessor = 1
        }

        #endregion Public Enums
    }
}
