namespace TorroZo.Common.Marketing
{
    /// <summary>
    /// Account-scoped source a lead can come from, referenced by Lead.LeadSourceId.
    /// </summary>
    [TorroZo.Restme.Data.RestmeDbCollection("Leads_Sources")]
    public class LeadSource : TorroZo.Restme.Data.BaseEntity
    {
        [TorroZo.Restme.Data.DbColumn] public long AccountId { get; set; }
        [TorroZo.Restme.Data.DbColumn] 
        public required string Name { get; set; }
     
    }
}
