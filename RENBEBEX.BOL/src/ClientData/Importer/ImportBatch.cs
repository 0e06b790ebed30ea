using System;

namespace RENBEBEX.BOL.ClientData.Importer
{
    /// <summary>
    /// Data carried between the database layer and the browser batch grid; sdate and stime are
    /// display copies of the batch date.
    /// </summary>
    public class ImportBatch
    {
        private int m_id;
        private string m_filename;
        public string sdate;
        public string stime;
        public string status;

        public System.Nullable<long> m_statusid;

        // New properties to implement the source and visibility of the various methods of getting data - manual, automatic
        public string importorigin;

        // Not used in the front end, but the Smart Portal is looking at it
        public Boolean bBLOB;
        public Boolean bDT;
        public int EmbeddedFileId;
        public int FileLinked;
        // View source data feature order
        public Boolean available;

        // New property to show detailed status message in Status column of batch grid
        public int detailedStatusId;

        // This needs to be here out of convenience, cannot be in the database because the database conversion to linux datetime changes it.
        private DateTime m_dtDate;

        public int AutoImportId;

        public DateTime dtDate
        {
            get { return m_dtDate; }
            set
            {
                m_dtDate = value;
                // Setting dtDate refreshes sdate and stime, so the display strings always match
                // it, e.g. 14:05 on 3 Mar 2021 gives "03 Mar 2021" and "14:05".
                sdate = value.ToString("dd MMM yyyy");
                stime = value.ToString("HH:mm");
            }
        }

        public System.Nullable<long> statusid
        {
            get { return m_statusid; }
            set { m_statusid = value; }
        }

        public string filename
        {
            get { return m_filename; }
            set { m_filename = value; }
        }

        public int id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Mapping from database data to MVC browser data
        /// </summary>
        /// 
        public ImportBatch()
        {
            // empty - for deserialisation by a JSON Post
        }

        /// <summary>
        /// This constructor fills sdate and stime from pdtDate but leaves dtDate at its default, so
        /// only the strings carry the date afterwards.
        /// </summary>
        public ImportBatch(int pid, string pFileName, DateTime pdtDate, string pstatus, long pstatusid, int detailedStatusId, string psImportOrigin, int pEmbeddedFileId, int pFileLinked, bool bAvailable = true)
        {
            id = pid;
            filename = pFileName;
            sdate = pdtDate.ToString("dd MMM yyyy");
            stime = pdtDate.ToString("HH:mm");
            status = pstatus;
            // The long pstatusid widens into the nullable statusid, so batches built here never
            // have a null status id.
            statusid = pstatusid;
            importorigin = psImportOrigin;
            EmbeddedFileId = pEmbeddedFileId;
            FileLinked = pFileLinked;
            available = bAvailable;
            // Prefixed with this because the parameter shares the field's name.
            this.detailedStatusId = detailedStatusId;
        }

    } // public class ImportBatch
} // namespace RENBEBEX.BOL.ClientData.Importer
