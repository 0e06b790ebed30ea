/*
 * Import batch details for display: ID, file name, a date with preformatted date and time strings,
 * status, origin, and linked file and upload IDs.
 */
using System;
using System.Globalization;

namespace RENBEBEX.BOL.ClientData.Importers
{
    public class ImportBatch
    {
        private int m_id;
        private string m_filename;
        private DateTime m_dtDate;

        public string sdate;
        public string stime;
        public string status;

        public long? m_statusid;
        public string importorigin;
        public bool bDT;
        public int EmbeddedFileId;
        public int FileLinked;
        public int? detailedStatusId;
        public int WebFileUploadId;
        public int AutoImportId;

        /// <summary>
        /// Setting dtDate also refreshes sdate and stime; writing those strings directly does not
        /// change dtDate.
        /// </summary>
        public DateTime dtDate
        {
            get
            {
                return m_dtDate;
            }
            set
            {
                m_dtDate = value;
                // "d" and "t" give the current culture's short date and short time, so the strings
                // depend on the thread culture at the moment the date is set.
                this.sdate = value.ToString("d", CultureInfo.CurrentCulture);
                this.stime = value.ToString("t", CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// statusid reads and writes the public m_statusid field, so both names change the same
        /// value.
        /// </summary>
        public long? statusid
        {
            get
            {
                return m_statusid;
            }
            set
            {
                this.m_statusid = value;
            }
        }

        /// <summary>
        /// The file name of the import
        /// </summary>
        public string filename
        {
            get
            {
                return this.m_filename;
            }
            set
            {
                this.m_filename = value;
            }
        }

        /// <summary>
        /// The ID of the import
        /// </summary>
        public int id
        {
            get
            {
                return this.m_id;
            }
            set
            {
                this.m_id = value;
            }
        }
    }
}
