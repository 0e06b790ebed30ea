/*
 * Client form of one object linked to a visit record, built from one row of
 * usp_VisitRecord_GiveMeLinkedObjects. It carries the file name and description, coordinates,
 * author, status, embedded file ID, MD5 text and size. The constructor copies each result column
 * across, and lStatusID and FileSize keep a missing value as null through explicit checks.
 */
using System;

namespace RENBEBEX.BOL.ClientData.MonitoringSchedules
{
    public class VisitRecordLinkedObjects
    { 
        public int? lPictureID { get; set; }
        public string sDescription { get; set; }
        public string sFileName { get; set; }
        public double? dX_TL { get; set; }
        public double? dY_TL { get; set; } 
        public double? dZ { get; set; }      
        public double? dX_BR { get; set; }       
        public double? dY_BR { get; set; }
        public string sAuthor { get; set; }
        public DateTime? dtDate { get; set; }
        public int? bDeleted { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lUpdateUserID { get; set; }
        public string sFileDisplay { get; set; }
        public int? CategoryId { get; set; }
        public int? lStatusID { get; set; }
        public int? lEmbeddedFileID { get; set; }
        public int? lObjectID { get; set; }
        public string sUpdateUser { get; set; }
        public string sMD5 { get; set; }
        public double? FileSize { get; set;}
        public string SPShortName { get; set; }

        public VisitRecordLinkedObjects(RENBEBEX.DAL.usp_VisitRecord_GiveMeLinkedObjects_Result pItem)
        {
            this.lPictureID = pItem.lPictureID;
            this.sDescription = pItem.sDescription;
            this.sFileName = pItem.sFileName;
            this.dX_TL = pItem.dX_TL;
            this.dY_TL = pItem.dY_TL; 
            this.dZ = pItem.dZ;      
            this.dX_BR = pItem.dX_BR;       
            this.dY_BR = pItem.dY_BR;
            this.sAuthor = pItem.sAuthor;
            this.dtDate = pItem.dtDate;
            this.bDeleted = pItem.bDeleted;
            this.dtUpdate = pItem.dtUpdate;
            this.lUpdateUserID = pItem.lUpdateUserID;
            this.sFileDisplay = pItem.sFileDisplay;
            this.CategoryId = pItem.CategoryID;
            // Null stays null; any other status value is cast to int.
            this.lStatusID = (pItem.lStatusID == null) ? (int?)null : (int)pItem.lStatusID;
            this.lEmbeddedFileID = pItem.lEmbeddedFileID;
            // Unlike lStatusID and FileSize, lObjectID has no null branch, so the result row must
            // supply a value for the cast to succeed.
            this.lObjectID = (int)pItem.lObjectID;
            this.sUpdateUser = pItem.sUpdateUser;
            this.sMD5 = pItem.sMD5;
            // A present size is converted to double; a missing one stays null.
            this.FileSize = (pItem.FileSize != null) ? (double)pItem.FileSize : (double?)null;
            this.SPShortName = pItem.SPShortName;
        }        
    }
}
