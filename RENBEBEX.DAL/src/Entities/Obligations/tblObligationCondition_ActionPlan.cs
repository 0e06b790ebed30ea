namespace RENBEBEX.DAL.Entities.Obligations
{
    /// <summary>
    /// Links an obligation condition to an action plan; the pair of ids is the key.
    /// </summary>
    public class tblObligationCondition_ActionPlan
    {
        public int lConditionID { get; set; }
        public int lActionPlanID { get; set; }
    }
}
