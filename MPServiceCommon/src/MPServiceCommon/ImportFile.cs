namespace MPServiceCommon
{
    using System;
    using System.IO;

    /// <summary>
    /// A file waiting in the service's import queue: the database and auto-importer whose folder
    /// it was found in, and the importer process working on it.
    /// </summary>
    [Serializable()]
    public class ImportFile
    {
        public ImportFile(MP5Database database, MP5Database.ImporterDetails importer, string filePath)
        {
            Database = database;
            Importer = importer;
            FilePath = filePath;
            FileName = Path.GetFileName(filePath);
            // The creation time tells a replaced file from the one already queued under the same path.
            CreationDateTime = File.Exists(filePath) ? File.GetCreationTime(filePath) : DateTime.Now;
            ImportStatus = EImportStatus.Pending;
        }

        public MP5Database Database { get; set; }

        public MP5Database.ImporterDetails Importer { get; set; }

        public string FilePath { get; set; }

        public string FileName { get; set; }

        public DateTime CreationDateTime { get; set; }

        public EImportStatus ImportStatus { get; set; }

        public IntPtr ImporterHandle { get; set; }

        public enum EImportStatus
        {
            Pending = 0,
            Importing = 1,
            Imported = 2
        }
    }
}
