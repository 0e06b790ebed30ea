/*
 * Holds one translation list row: its names, source and target variable identifiers, update
 * details, comment, status and deleted flag.
 */
using System;
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData;
public class TranslationShort
{
    public TranslationShort(usp_Translation_ListTranslation_Result pItem)
    {
        lTranslationID = pItem.lTranslationID;
        sLongName = pItem.sLongName;
        sShortName = pItem.sShortName;
        lSourceVarID = pItem.lSourceVarID;
        lTargetVarID = pItem.lTargetVarID;
        lUpdateUserID = pItem.lUpdateUserID;
        dtUpdate = pItem.dtUpdate;
        sComment = pItem.sComment;
        // The boolean flag is stored as 1 for deleted and 0 otherwise, so bDeleted is never null
        // after construction.
        bDeleted = pItem.bDeleted ? 1 : 0;
        lStatusID = pItem.lStatusID;
    }
    public int? lTranslationID { get; set; }
    public string sLongName { get; set; }
    public string sShortName { get; set; }
    public int? lSourceVarID { get; set; }
    public int? lTargetVarID { get; set; }
    public int? lUpdateUserID { get; set; }
    public DateTime? dtUpdate { get; set; }
    public string sComment { get; set; }
    public int? bDeleted { get; set; }
    public int? lStatusID { get; set; }
}
