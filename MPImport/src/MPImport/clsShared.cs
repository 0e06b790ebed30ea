namespace MPImport
{
    /// <summary>
    /// Holds the file name and abort flag, which match the variables injected into pre-process
    /// scripts.
    /// </summary>
    public class clsShared
    {
        /// <summary>
        /// Name of file to import
        /// </summary>
        public string sFilename;
        /// <summary>
        /// Abort import?
        /// </summary>
        public bool bAbort;

        public bool ComVisible { get; set; }

        public clsShared() { }

    }
}
