/*
 * Holds the scheduling and run state of one application: path, name, interval in minutes, timeout,
 * process limit, status, thread, process handle and gateway flags, with the next run time derived
 * from the last run.
 */
namespace MPServiceCommon
{
    using System;
    using Microsoft.VisualBasic;

    [Serializable()]
    public class MP5Application
    {
        private DateTime _LastRun;
        private string _Name;

        private DateTime _NextRun;
        private eAppStatus _Status;
        private int _TimeOut;
        private int _MaxProcesses;
        private eInbuiltApp _InbuiltApp;
        private string _Path;
        private int _Interval;
        private int _ThreadId;
        private bool _GatewayOnly;
        private bool _GatewayApp;
        /// <summary>
        /// A public auto-property despite its field-style name; ProcessHandle below reads and
        /// writes this same value.
        /// </summary>
        public IntPtr _ProcessHandle { get; set; }

        public eInbuiltApp InbuiltApp
        {
            get { return _InbuiltApp; }
            set { _InbuiltApp = value; }
        }

        public int Interval
        {
            get { return _Interval; }
            set { _Interval = value; }
        }

        public IntPtr ProcessHandle
        {
            get { return _ProcessHandle; }
            set { _ProcessHandle = value; }
        }

        public int TimeOut
        {
            get { return _TimeOut; }
            set { _TimeOut = value; }
        }

        /// <summary>
        /// Exposed as text but stored as an int: int.Parse in the setter throws on null or
        /// non-numeric input such as "four", and the getter returns "0" until a value is set.
        /// </summary>
        public string MaxProcesses
        {
            get { return _MaxProcesses.ToString(); }
            set { _MaxProcesses = int.Parse(value); }
        }

        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public DateTime LastRun
        {
            get { return _LastRun; }
            set { _LastRun = value; }
        }

        public DateTime NextRun
        {
            get
            {
                // Recomputed on every read as LastRun plus Interval minutes; for example, LastRun
                // 10:00 with Interval 15 gives 10:15, and a negative interval gives an earlier
                // time.
                _NextRun = DateAndTime.DateAdd(DateInterval.Minute, _Interval, _LastRun);
                return _NextRun;
            }
        }

        public eAppStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public int ThreadId
        {
            get { return _ThreadId; }
            set { _ThreadId = value; }
        }

        public bool GatewayOnly
        {
            get { return _GatewayOnly; }
            set { _GatewayOnly = value; }
        }

        public bool GatewayApp
        {
            get { return _GatewayApp; }
            set { _GatewayApp = value; }
        }

        /// <summary>
        /// Ready is 0, so a new instance starts in the Ready state.
        /// </summary>
        public enum eAppStatus
        {
            Ready = 0,
            Running = 1
        }

        /// <summary>
        /// NotInbuilt is 0, so a new instance counts as not inbuilt until this is set.
        /// </summary>
        public enum eInbuiltApp
        {
            NotInbuilt = 0,
            EmailProcessor = 1
        }


    }

}
