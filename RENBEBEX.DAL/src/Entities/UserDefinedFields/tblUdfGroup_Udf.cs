/*
 * Maps tblUdfGroup_Udf, a join row linking one group to one user-defined field by their IDs, with
 * both navigations.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.Mapping;

namespace RENBEBEX.DAL.Entities.UserDefinedFields;

[Table("tblUdfGroup_Udf")]
public class tblUdfGroup_Udf
{
    public int lUdfGroupId { get; set; }
    public int lUdfId { get; set; }

    public tblUdfGroup tblUdfGroup { get; set; }
    public tblUdf tblUdf { get; set; }
}
