using System;

namespace RENBEBEX.DAL.Results.CustomForms
{
    /// <summary>
    /// Shapes returned by custom form procedures. The Summary lines record each field's source
    /// alias.
    /// </summary>
    public class usp_CustomForms_DataTable_DataEntry_Result
    {

        //
        // Summary:
        //     [FieldAlias("lCustomFormID" Column="{field}" Table="{customForm.sDataTable}")]
        public int? lCustomFormID { get; set; }
        //
        // Summary:
        //     [FieldAlias("EntryID" Column="EntryID" Table="{customForm.sDataTable}")]
        public int? lSubmissionID { get; set; }
    }
    public class usp_CustomForms_DataTable_GetLatestData_Result
    {
        /// <summary>
        /// sJSON has no alias note and is filled straight from its column.
        /// </summary>
        public string sJSON { get; set; }
        //
        // Summary:
        //     [FieldAlias('title' Column='title' Table='{customForm.sDataTable}')]
        public string title { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtCreated" Column="dtCreated" Table="{customForm.sDataTable}")]
        public DateTime dtCreated { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtUpdated" Column="dtUpdated" Table="{customForm.sDataTable}")]
        public DateTime dtUpdated { get; set; }
        //
        // Summary:
        //     [FieldAlias("lCheckoutUserID" Column="lCheckoutUserID" Table="{customForm.sDataTable}")]
        public int? lCheckoutUserID { get; set; }
        //
        // Summary:
        //     [FieldAlias("EntryID" Column="EntryID" Table="{customForm.sDataTable}")]
        public int? EntryID { get; set; }

        public Guid? GUID { get; set; }
    }

    public class usp_CustomForms_DataTable_List_Result
    {
        //
        // Summary:
        //     [FieldAlias('GUID' Column='GUID' Table='{customForm.sDataTable}')]
        public Guid? GUID { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtCreated" Column="dtCreated" Table="{customForm.sDataTable}")]
        public DateTime? dtCreated { get; set; }
        //
        // Summary:
        //     [FieldAlias('title' Column='title' Table='{customForm.sDataTable}')]
        public string sTitle { get; set; }
        //
        // Summary:
        //     [FieldAlias("dtUpdated" Column="dtUpdated" Table="{customForm.sDataTable}")]
        public DateTime? dtUpdate { get; set; }
        //
        // Summary:
        //     {common.usersid("LastUpdateBy.FullName" "lUpdateUserID" "{customForm.sDataTable}")}
        public string LastUpdateBy { get; set; }
        //
        // Summary:
        //     {common.usersid("CheckedOutBy.FullName" "lCheckoutUserID" "{customForm.sDataTable}")}
        public string CheckedOutBy { get; set; }
    }

    /// <summary>
    /// Same columns as usp_CustomForms_List_Result. The difference lies only in the recorded source
    /// for sDataTable.
    /// </summary>
    public class usp_CustomForms_ListForSelection_Result
    {
        //
        // Summary:
        //     [FieldAlias('lCustomFormID' Column='lCustomFormID')]
        public int lCustomFormID { get; set; }
        //
        // Summary:
        //     [FieldAlias('sName' Column='sName')]
        public string sName { get; set; }
        //
        // Summary:
        //     [FieldAlias('sFormPage' Column='sFormPage')]
        public string sFormPage { get; set; }
        //
        // Summary:
        //     [FieldAlias('bDeleted' Column='bDeleted')]
        public bool? bDeleted { get; set; }
        //
        // Summary:
        //     [FieldAlias('lStatusID' Column='lStatusID')]
        public byte? lStatusID { get; set; }
        //
        // Summary:
        //     {
        //         sDataTable = 1
        //     }
        public string sDataTable { get; set; }
    }
    public class usp_CustomForms_List_Result
    {
        //
        // Summary:
        //     [FieldAlias('lCustomFormID' Column='lCustomFormID')]
        public int lCustomFormID { get; set; }
        //
        // Summary:
        //     [FieldAlias('sName' Column='sName')]
        public string sName { get; set; }
        //
        // Summary:
        //     [FieldAlias('sFormPage' Column='sFormPage')]
        public string sFormPage { get; set; }
        //
        // Summary:
        //     [FieldAlias('bDeleted' Column='bDeleted')]
        public bool? bDeleted { get; set; }
        //
        // Summary:
        //     [FieldAlias('lStatusID' Column='lStatusID')]
        public byte? lStatusID { get; set; }
        //
        // Summary:
        //     [FieldAlias('sDataTable' Column='sDataTable')]
        public string sDataTable { get; set; }
    }
   
    public class usp_CustomForm_SelectionsAssignedToForm_Result
    {
        //
        // Summary:
        //     [FieldAlias('lSelectionID' Column='lSelectionID')]
        public int lSelectionID { get; set; }
        //
        // Summary:
        //     [FieldAlias('sSelectionStoreName' Column='sSelectionStoreName')]
        public string sSelectionStoreName { get; set; }
    }

    public class usp_CustomForm_SelectionsNotAssigned_Result
    {
        //
        // Summary:
        //     [FieldAlias('lSelectionID' Column='lSelectionID')]
        public int lSelectionID { get; set; }
        //
        // Summary:
        //     [FieldAlias('sSelectionStoreName' Column='sSelectionStoreName')]
        public string sSelectionStoreName { get; set; }
    }
}
