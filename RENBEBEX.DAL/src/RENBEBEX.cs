/*
 * Entity Framework 6 code-first mappings for contact, contact-group, feature, selection and
 * sample-point rows, plus plain shapes for rows returned by stored procedures. Entity classes
 * build composite primary keys from several [Key] properties, ordered by Column(Order). The
 * sproc_*_Result classes carry no mapping attributes and are filled by matching result columns to
 * property names. None of the types hold behaviour or share state; each one only describes the
 * shape of a single row.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Infrastructure;


namespace RENBEBEX.DAL
{
    /// <summary>
    /// Maps a contact-to-feature link row. With no Table attribute, EF's naming convention picks
    /// the table name. The key spans five properties, so identity depends on every one of them,
    /// including the flag and the timestamp.
    /// </summary>
    public class activeContactFeature
    {
        /// <summary>
        /// In a composite key every key property needs a Column(Order). EF uses those orders to
        /// line up key values, for example in Find calls, and throws at model build time if any are
        /// missing.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int EntryID { get; set; }

        /// <summary>
        /// DatabaseGenerated(None) means the application must set this value before insert. The
        /// database does not fill it in.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lContactID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lFeatureID { get; set; }

        /// <summary>
        /// An int, not a bool, so queries must compare it with numbers such as 0 or 1. Because it
        /// is part of the key, EF rejects a change to it on a tracked entity; the row must be
        /// removed and added again.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        /// <summary>
        /// Being part of the key, this timestamp cannot be changed on a tracked entity. EF also
        /// needs an exact match on its value to find the row.
        /// </summary>
        [Key]
        [Column(Order = 4)]
        public DateTime dtUpdate { get; set; }

        /// <summary>
        /// Nullable and left out of the key, so it is the only property here that can be updated in
        /// place.
        /// </summary>
        public int? lUpdateUserID { get; set; }
    }

    /// <summary>
    /// The Table attribute fixes the table name, so the convention cannot change it.
    /// </summary>
    [Table("activeContactGroup")]
    public class activeContactGroup
    {
        [Key]
        [Column(Order = 0)]
        public int lContactGroupID { get; set; }

        /// <summary>
        /// A string key column capped at 500 characters. EF's validation rejects a longer value
        /// before SaveChanges sends anything to the database.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(500)]
        public string sName { get; set; }

        [Key]
        [Column(Order = 2)]
        public bool bDatabaseRole { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        public int? lUpdateUserID { get; set; }

        public int? lPrimaryContactID { get; set; }

        public int? lSourceID { get; set; }
    }

    /// <summary>
    /// The same layout as activeContactFeature, but linked to a contact group, with one extra key
    /// flag as the last key column.
    /// </summary>
    public class activeContactGroupFeature
    {
        [Key]
        [Column(Order = 0)]
        public int EntryID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lContactGroupID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lFeatureID { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        [Key]
        [Column(Order = 4)]
        public DateTime dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        /// <summary>
        /// Key order 5 puts this flag after dtUpdate in the key, so Find needs all six values in
        /// that order.
        /// </summary>
        [Key]
        [Column(Order = 5)]
        public bool bAllUsersInContactGroup { get; set; }
    }

    /// <summary>
    /// Grants a contact group access to a selection. The three access flags are key columns, so
    /// changing a grant means replacing the row, not editing it.
    /// </summary>
    public class activeContactGroupSelection
    {
        [Key]
        [Column(Order = 0)]
        public int EntryID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lContactGroupID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        /// <summary>
        /// The key order of ReadAccess, WriteAccess and CanGrantOthers (3, 4, 5) decides where
        /// their values go in any key-ordered lookup.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        public bool ReadAccess { get; set; }

        [Key]
        [Column(Order = 4)]
        public bool WriteAccess { get; set; }

        [Key]
        [Column(Order = 5)]
        public bool CanGrantOthers { get; set; }

        [Key]
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        [Key]
        [Column(Order = 7)]
        public DateTime dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        [Key]
        [Column(Order = 8)]
        public bool bAllUsersInContactGroup { get; set; }
    }

    /// <summary>
    /// The same as activeContactGroupSelection, but for a selection folder, with
    /// bAllSelectionsWithin added as key column 6. That pushes bDeleted, dtUpdate and
    /// bAllUsersInContactGroup to orders 7 to 9.
    /// </summary>
    public class activeContactGroupSelectionFolder
    {
        [Key]
        [Column(Order = 0)]
        public int EntryID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lContactGroupID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionFolderID { get; set; }

        [Key]
        [Column(Order = 3)]
        public bool ReadAccess { get; set; }

        [Key]
        [Column(Order = 4)]
        public bool WriteAccess { get; set; }

        [Key]
        [Column(Order = 5)]
        public bool CanGrantOthers { get; set; }

        /// <summary>
        /// A key flag like the access flags, so its value helps decide which row is found.
        /// </summary>
        [Key]
        [Column(Order = 6)]
        public bool bAllSelectionsWithin { get; set; }

        [Key]
        [Column(Order = 7)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        [Key]
        [Column(Order = 8)]
        public DateTime dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        [Key]
        [Column(Order = 9)]
        public bool bAllUsersInContactGroup { get; set; }
    }

    /// <summary>
    /// The per-contact version of activeContactGroupSelection, without bAllUsersInContactGroup, so
    /// its key has eight columns (orders 0 to 7).
    /// </summary>
    public class activeContactSelection
    {
        [Key]
        [Column(Order = 0)]
        public int EntryID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lContactID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [Key]
        [Column(Order = 3)]
        public bool ReadAccess { get; set; }

        [Key]
        [Column(Order = 4)]
        public bool WriteAccess { get; set; }

        [Key]
        [Column(Order = 5)]
        public bool CanGrantOthers { get; set; }

        [Key]
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        [Key]
        [Column(Order = 7)]
        public DateTime dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }
    }

    /// <summary>
    /// The per-contact version of activeContactGroupSelectionFolder, with nine key columns (orders
    /// 0 to 8).
    /// </summary>
    public class activeContactSelectionFolder
    {
        [Key]
        [Column(Order = 0)]
        public int EntryID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lContactID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionFolderID { get; set; }

        [Key]
        [Column(Order = 3)]
        public bool ReadAccess { get; set; }

        [Key]
        [Column(Order = 4)]
        public bool WriteAccess { get; set; }

        [Key]
        [Column(Order = 5)]
        public bool CanGrantOthers { get; set; }

        [Key]
        [Column(Order = 6)]
        public bool bAllSelectionsWithin { get; set; }

        [Key]
        [Column(Order = 7)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        [Key]
        [Column(Order = 8)]
        public DateTime dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }
    }

    /// <summary>
    /// Links a contact to a contact group under a fixed table name. The key has six parts, ending
    /// with bDatabaseSync.
    /// </summary>
    [Table("activeContactToContactGroup")]
    public class activeContactToContactGroup
    {
        [Key]
        [Column(Order = 0)]
        public int EntryID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lContactID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lContactGroupID { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        [Key]
        [Column(Order = 4)]
        public DateTime dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        /// <summary>
        /// As the last key column, its value is part of the row's identity, just like the other
        /// flags.
        /// </summary>
        [Key]
        [Column(Order = 5)]
        public bool bDatabaseSync { get; set; }
    }

    /// <summary>
    /// Feature row keyed by ID, name, flag and timestamp. Only lParentFeatureID and lUpdateUserID
    /// sit outside the key.
    /// </summary>
    public class activeFeature
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lFeatureID { get; set; }

        /// <summary>
        /// Nullable and not a key, so a row can have no parent value.
        /// </summary>
        public int? lParentFeatureID { get; set; }

        /// <summary>
        /// A string key limited to 100 characters. Because it is in the key, the name cannot be
        /// changed on a tracked entity.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(100)]
        public string sFeature { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        [Key]
        [Column(Order = 3)]
        public DateTime dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }
    }

    /// <summary>
    /// Sample-point row. The coordinates, names, comment and user-defined fields are nullable or
    /// non-key, while the IDs, order, type, flags and timestamp form the composite key.
    /// </summary>
    public class activeSamplePoint
    {
        [Key]
        [Column(Order = 0)]
        public int lSamplePointID { get; set; }

        /// <summary>
        /// The StringLength limits on these name fields (50 and 20) are checked by EF's validation,
        /// not only by the database.
        /// </summary>
        [StringLength(50)]
        public string sLongName { get; set; }

        [StringLength(20)]
        public string sShortName { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSiteID { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lUpdateUserID { get; set; }

        [Key]
        [Column(Order = 3)]
        public DateTime dtUpdate { get; set; }

        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lOrder { get; set; }

        public double? dMainLocX { get; set; }

        public double? dMainLocY { get; set; }

        public double? dMainLocZ { get; set; }

        public double? dSecLocX { get; set; }

        public double? dSecLocY { get; set; }

        public double? dSecLocZ { get; set; }

        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSamplePointTypeID { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        [Key]
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        public int? lResultSPTID { get; set; }

        /// <summary>
        /// Key orders are compared and not counted. The jump from 6 to 8 still makes bPreset the
        /// last key column, after bDeleted.
        /// </summary>
        [Key]
        [Column(Order = 8)]
        public bool bPreset { get; set; }

        public int? lContactID { get; set; }

        /// <summary>
        /// The fifteen user-defined text fields each allow up to 100 characters and sit outside the
        /// key, so they can be edited in place.
        /// </summary>
        [StringLength(100)]
        public string sUDF1 { get; set; }

        [StringLength(100)]
        public string sUDF2 { get; set; }

        [StringLength(100)]
        public string sUDF3 { get; set; }

        [StringLength(100)]
        public string sUDF4 { get; set; }

        [StringLength(100)]
        public string sUDF5 { get; set; }

        [StringLength(50)]
        public string sProjection { get; set; }

        [StringLength(50)]
        public string sDatum { get; set; }

        [StringLength(100)]
        public string sUDF6 { get; set; }

        [StringLength(100)]
        public string sUDF7 { get; set; }

        [StringLength(100)]
        public string sUDF8 { get; set; }

        [StringLength(100)]
        public string sUDF9 { get; set; }

        [StringLength(100)]
        public string sUDF10 { get; set; }

        [StringLength(100)]
        public string sUDF11 { get; set; }

        [StringLength(100)]
        public string sUDF12 { get; set; }

        [StringLength(100)]
        public string sUDF13 { get; set; }

        [StringLength(100)]
        public string sUDF14 { get; set; }

        [StringLength(100)]
        public string sUDF15 { get; set; }

        /// <summary>
        /// Nullable, so this flag has three states: true, false or no value.
        /// </summary>
        public bool? bKey { get; set; }

        public byte? lStatusID { get; set; }
    }

    /// <summary>
    /// Folder row with a fixed table name and a single-column key.
    /// </summary>
    [Table("activeSelectionFolder")]
    public class activeSelectionFolder
    {
        /// <summary>
        /// The only key property and an int, so EF's convention treats it as store-generated.
        /// Inserts then get their ID from the database.
        /// </summary>
        [Key]
        public int lSelectionFolderID { get; set; }

        [StringLength(100)]
        public string sFolder { get; set; }
    }

    /// <summary>
    /// A pure link table between a selection folder and a selection. Both IDs are supplied by the
    /// application, and the pair together forms the key.
    /// </summary>
    public class activeSelectionfolder_Selection
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionFolderID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }
    }

    /// <summary>
    /// Pairs a scheduled task with a contact. The key is the pair, so the same contact can appear
    /// once per task.
    /// </summary>
    public class tblScheduledTask_EmailAddress
    {
        /// <summary>
        /// Declared as a string, so EF maps it to a text column. Key lookups must pass a string
        /// value.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public string lScheduledTaskID { get; set; }

        [Key]
        [Column(Order = 1)]
        public int lContactID { get; set; }
    }

    /// <summary>
    /// No key or mapping attributes: a row shape for materialized query results. Column names must
    /// match the property names, or the property keeps its default value.
    /// </summary>
    public class sproc_ContactGroup_AddUser_Result
    {
        public int lUserID { get; set; }

        public string sName { get; set; }

        public Nullable<int> bDoubleClickEntry { get; set; }

        public int lCurrentSelectionID { get; set; }

        public int lDefaultQuickView { get; set; }

        public string sStartUpItem { get; set; }

        public int bDeleted { get; set; }

        public string sStartUpTitle { get; set; }

        public int bSortAlpha { get; set; }

        public Nullable<int> lUserLevelID { get; set; }

        public Nullable<int> lDefaultSourceID { get; set; }

        public Nullable<int> lExplorerView { get; set; }

        public Nullable<System.DateTime> LastLogin { get; set; }

        public Nullable<int> lContactID { get; set; }

        public Nullable<int> lTempSelectionID { get; set; }
    }

    /// <summary>
    /// The same properties, in the same order and types, as sproc_ContactGroup_AddUser_Result, kept
    /// as a separate type.
    /// </summary>
    public class sproc_Permissions_GetUserForCaller_Result
    {
        public int lUserID { get; set; }

        public string sName { get; set; }

        public Nullable<int> bDoubleClickEntry { get; set; }

        public int lCurrentSelectionID { get; set; }

        public int lDefaultQuickView { get; set; }

        public string sStartUpItem { get; set; }

        public int bDeleted { get; set; }

        public string sStartUpTitle { get; set; }

        public int bSortAlpha { get; set; }

        public Nullable<int> lUserLevelID { get; set; }

        public Nullable<int> lDefaultSourceID { get; set; }

        public Nullable<int> lExplorerView { get; set; }

        public Nullable<System.DateTime> LastLogin { get; set; }

        public Nullable<int> lContactID { get; set; }

        public Nullable<int> lTempSelectionID { get; set; }
    }

    /// <summary>
    /// Row shape whose bDeleted is a bool, unlike the int bDeleted on the entities. The result
    /// column must be a bit-compatible type or materialization fails.
    /// </summary>
    public class sproc_Selection_GetGroups_Result
    {
        public int lGroupID { get; set; }

        public string sLongName { get; set; }

        public string sShortName { get; set; }

        public int lSiteID { get; set; }

        public int lUpdateUserID { get; set; }

        public System.DateTime dtUpdate { get; set; }

        public string sComment { get; set; }

        /// <summary>
        /// Has to match the type of the returned column. An integer column here would cause a
        /// type-mismatch error when rows are read.
        /// </summary>
        public bool bDeleted { get; set; }

        public Nullable<byte> lStatusID { get; set; }
    }

    /// <summary>
    /// The same fields as activeSamplePoint, but without key attributes and with bool flags, plus
    /// lSelectionOrder at the end.
    /// </summary>
    public class sproc_Selection_GetSamplePointsInSite_Result
    {
        public int lSamplePointID { get; set; }

        public string sLongName { get; set; }

        public string sShortName { get; set; }

        public int lSiteID { get; set; }

        public int lUpdateUserID { get; set; }

        public System.DateTime dtUpdate { get; set; }

        public int lOrder { get; set; }

        public Nullable<double> dMainLocX { get; set; }

        public Nullable<double> dMainLocY { get; set; }

        public Nullable<double> dMainLocZ { get; set; }

        public Nullable<double> dSecLocX { get; set; }

        public Nullable<double> dSecLocY { get; set; }

        public Nullable<double> dSecLocZ { get; set; }

        public int lSamplePointTypeID { get; set; }

        public string sComment { get; set; }

        public bool bDeleted { get; set; }

        public Nullable<int> lResultSPTID { get; set; }

        public bool bPreset { get; set; }

        public Nullable<int> lContactID { get; set; }

        public string sUDF1 { get; set; }

        public string sUDF2 { get; set; }

        public string sUDF3 { get; set; }

        public string sUDF4 { get; set; }

        public string sUDF5 { get; set; }

        public string sProjection { get; set; }

        public string sDatum { get; set; }

        public string sUDF6 { get; set; }

        public string sUDF7 { get; set; }

        public string sUDF8 { get; set; }

        public string sUDF9 { get; set; }

        public string sUDF10 { get; set; }

        public string sUDF11 { get; set; }

        public string sUDF12 { get; set; }

        public string sUDF13 { get; set; }

        public string sUDF14 { get; set; }

        public string sUDF15 { get; set; }

        public Nullable<bool> bKey { get; set; }

        public Nullable<byte> lStatusID { get; set; }

        /// <summary>
        /// Nullable, so rows whose result has no selection order still materialize, with this left
        /// null.
        /// </summary>
        public Nullable<int> lSelectionOrder { get; set; }
    }
}
