using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENBEBEX.DAL.Entities.Mapping;
using RENBEBEX.DAL.Entities.UserDefinedFields;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Objects;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL;

public partial class DataDBContext
{
    /// <summary>
    /// Returns a list of udfs for a specific group
    /// </summary>
    public IEnumerable<tblUdf> GetUdfsForGroup(int groupId)
    {
        // The stored procedure's result is read in full here, so the caller gets a materialised
        // list and the query runs once.
        return tblUdfs.FromSqlRaw(
                "dbo.usp_UserDefinedField_ListForGroup @p0",
                groupId)
            .ToList();
    }

    /// <summary>
    /// Returns single udf for given udfId
    /// </summary>
    public tblUdf GetUdf(int id)
    {
        // ToList runs the procedure before FirstOrDefault is applied, because EF Core cannot
        // compose LINQ over a stored procedure call. The result is null when no row matches.
        return tblUdfs.FromSqlRaw(
                "dbo.usp_UserDefinedField_Load @p0",
                id)
            .ToList()
            .FirstOrDefault();
    }

    /// <summary>
    /// Lists udfs of given type
    /// </summary>
    public IEnumerable<tblUdf> GetUdfsForObjectType(int objectTypeId)
    {
        return tblUdfs.FromSqlRaw(
                "dbo.usp_UserDefinedField_ListForObjectType @p0",
                objectTypeId)
            .ToList();
    }

    /// <summary>
    /// Returns single udf by type and name
    /// </summary>
    public tblUdf GetUdfByName(int objectType, string name)
    {
        // Null is returned when no udf of this object type has the given name.
        return tblUdfs.FromSqlRaw(
                "dbo.usp_UserDefinedField_LoadByName @p0, @p1",
                objectType,
                name)
            .ToList()
            .FirstOrDefault();
    }

    /// <summary>
    /// Saves a udf.  If the udfId is 0 a new record is created.
    /// </summary>
    public int SaveUdf(int id, string name, int typeId, int objectTypeId)
    {
        // The id goes in and comes back: 0 asks for a new record, and the procedure writes the new
        // or existing id back into this parameter.
        var udfIdParam = CreateSqlParameter("plUdfId", id, SqlDbType.Int);
        udfIdParam.Direction = ParameterDirection.InputOutput;
        var nameParam = CreateSqlParameter("psName", name, SqlDbType.NVarChar);
        var typeIdParam = CreateSqlParameter("plUdfTypeId", typeId, SqlDbType.Int);
        var objectTypeIdParam = CreateSqlParameter("plObjectTypeId", objectTypeId, SqlDbType.Int);
        // The SQL text names @plUdfID while the parameter is plUdfId. This works because SQL
        // Server parameter names are case-insensitive under the usual collations.
        Database.ExecuteSqlRaw(
            "dbo.usp_UserDefinedField_Save @plUdfID OUT, @psName, @plUdfTypeId, @plObjectTypeId",
            udfIdParam,
            nameParam,
            typeIdParam,
            objectTypeIdParam);

        // The cast assumes the procedure always sets the output. A DBNull here would throw
        // InvalidCastException.
        return (int)udfIdParam.Value;
    }

    /// <summary>
    /// Sets order id in database for udfs(sent in ordered list)
    /// </summary>
    public void SaveUdfOrdering(IEnumerable<int> udfIds)
    {
        // The order of the ids is the ordering that gets saved, sent as one comma-separated
        // string. For example, ids 7, 3, 9 are sent as "7,3,9". An empty sequence sends an empty
        // string.
        Database.ExecuteSqlRaw(
            "dbo.usp_UserDefinedField_SaveOrder @p0",
            string.Join(",", udfIds));
    }

    /// <summary>
    /// Add udf to a group (creates a record in tblUdfGroup_Udf)
    /// </summary>
    public void AddUdfToGroup(int groupId, int udfId)
    {
        Database.ExecuteSqlRaw(
            "dbo.usp_UserDefinedFieldGroup_AddUserDefinedField @p0, @p1",
            groupId,
            udfId);
    }

    /// <summary>
    /// Removes udf from group (removes the record from tblUdfGroup_Udf)
    /// </summary>
    public void RemoveUdfFromGroup(int groupId, int udfId)
    {
        Database.ExecuteSqlRaw(
            "dbo.usp_UserDefinedFieldGroup_RemoveUserDefinedField @p0, @p1",
            groupId,
            udfId);
    }

    /// <summary>
    /// Returns udf groups for given objectTypeId
    /// </summary>
    public IEnumerable<tblUdfGroup> GetUdfGroupsForObjectType(int objectTypeId)
    {
        return tblUdfGroups.FromSqlRaw(
                "dbo.usp_UserDefinedFieldGroup_ListForObjectType @p0",
                objectTypeId)
            .ToList();
    }

    /// <summary>
    /// Returns single udfGroup with given id
    /// </summary>
    public tblUdfGroup GetUdfGroup(int id)
    {
        return tblUdfGroups.FromSqlRaw(
                "dbo.usp_UserDefinedFieldGroup_Load @p0",
                id)
            .ToList()
            .FirstOrDefault();
    }

    /// <summary>
    /// Returns udf groups that a given Udf is in
    /// </summary>
    public IEnumerable<tblUdfGroup> GetUdfGroupsForUdf(int udfId)
    {
        return tblUdfGroups.FromSqlRaw(
                "dbo.usp_UserDefinedFieldGroup_ListForUserDefinedField @p0",
                udfId)
            .ToList();
    }

    /// <summary>
    /// Returns choices that are available for a Udf
    /// </summary>
    public IEnumerable<tblUdfChoice> GetChoicesForUdf(int udfId)
    {
        return tblUdfChoices.FromSqlRaw(
                "dbo.usp_UserDefinedFieldChoice_ListForUserDefinedField @p0",
                udfId)
            .ToList();
    }

    /// <summary>
    /// Adds choice for a Udf
    /// </summary>
    public void AddUdfChoice(int udfId, string name)
    {
        Database.ExecuteSqlRaw(
            "dbo.usp_UserDefinedField_AddChoice @p0, @p1",
            udfId,
            name);
    }

    /// <summary>
    /// Removes choice(deletes record from tblUdfChoice)
    /// </summary>
    public void RemoveUdfChoice(int choiceId)
    {
        Database.ExecuteSqlRaw(
            "dbo.usp_UserDefinedField_RemoveChoice @p0",
            choiceId);
    }

    /// <summary>
    /// Returns udf group by type and name
    /// </summary>
    public tblUdfGroup GetUdfGroupByName(int objectType, string name)
    {
        return tblUdfGroups.FromSqlRaw(
                "dbo.usp_UserDefinedFieldGroup_LoadByName @p0, @p1",
                objectType,
                name)
            .ToList()
            .FirstOrDefault();
    }

    /// <summary>
    /// Deletes udf group
    /// </summary>
    public void DeleteUdfGroup(int groupId)
    {
        Database.ExecuteSqlRaw(
            "dbo.usp_UserDefinedFieldGroup_Delete @p0",
            groupId);
    }

    /// <summary>
    /// Saves a udf group.  If the groupId is 0 a new record is created.
    /// </summary>
    public int SaveUdfGroup(int groupId, string name, int objectTypeId)
    {
        // Same in/out pattern as SaveUdf: 0 creates a group and the procedure returns the
        // resulting id.
        var udfGroupIdParam = CreateSqlParameter("plUdfGroupId", groupId, SqlDbType.Int);
        udfGroupIdParam.Direction = ParameterDirection.InputOutput;
        var nameParam = CreateSqlParameter("psName", name, SqlDbType.NVarChar);
        var objectTypeIdParam = CreateSqlParameter("plObjectTypeId", objectTypeId, SqlDbType.Int);
        Database.ExecuteSqlRaw(
            "dbo.usp_UserDefinedFieldGroup_Save @plUdfGroupID OUT, @psName, @plObjectTypeId",
            udfGroupIdParam,
            nameParam,
            objectTypeIdParam);

        return (int)udfGroupIdParam.Value;
    }

    /// <summary>
    /// Returns a list of uds values for an Object and Group Combination
    /// </summary>
    public IEnumerable<tblUdfValue> GetUdfValuesForObjectAndGroup(int objectId, int objectType, int groupId)
    {
        // The arguments are passed as groupId, objectType, objectId, which is not the order of the
        // method's parameters. @p0 to @p2 bind by position, so this order must match the
        // procedure. The query is not materialised, so it runs each time the result is enumerated.
        return tblUdfValues.FromSqlRaw(
            "dbo.usp_UserDefinedValue_ListForObjectAndGroup @p0, @p1, @p2",
            groupId,
            objectType,
            objectId);
    }

    /// <summary>
    /// Returns a list of uds for an Object that are not included in a group
    /// </summary>
    public IEnumerable<tblUdf> GetUngroupedUdfs(int objectType)
    {
        return tblUdfs.FromSqlRaw(
            "dbo.usp_UserDefinedField_ListUngrouped @p0",
            objectType)
            .ToList();
    }

    /// <summary>
    /// Deletes a user defined field
    /// </summary>
    public void DeleteUserDefinedField(int userDefinedFieldId)
    {
        Database.ExecuteSqlRaw(
            "dbo.usp_UserDefinedField_Delete @p0",
            userDefinedFieldId);
    }

    /// <summary>
    /// Stored-procedure results map onto these entities, so keys and relationships are declared
    /// here for EF.
    /// </summary>
    private void BuildUserDefinedFieldsModel(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<tblUdfGroup_Udf>(entity =>
        {
            // The link table has no single id column; the group and udf pair is its key.
            entity.HasKey(e => new { e.lUdfGroupId, e.lUdfId });
        });
        // NoAction means EF does not cascade. Choices and values must be removed before their udf
        // can be deleted.
        modelBuilder.Entity<tblUdf>()
            .HasMany(e => e.tblUdfChoices)
            .WithOne(e => e.tblUdf)
            .HasForeignKey(e => e.lUdfId)
            .IsRequired()
            .OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<tblUdf>()
            .HasMany(e => e.tblUdfValues)
            .WithOne(e => e.tblUdf)
            .HasForeignKey(e => e.lUdfId)
            .IsRequired()
            .OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<tblUdf>()
            .HasMany(e => e.tblUdfGroup_Udf)
            .WithOne(e => e.tblUdf)
            .HasForeignKey(e => e.lUdfId)
            .OnDelete(DeleteBehavior.NoAction);
        modelBuilder.Entity<tblUdfGroup>()
            .HasMany(e => e.tblMapAreas)
            .WithOne(e => e.tblUdfGroup)
            .HasForeignKey(e => e.lUserDefinedFieldGroupId);
    }
}
