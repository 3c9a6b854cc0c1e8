/*
 * Declares a lead source with a name and an owning account id. No collection type is declared for
 * it here.
 */
namespace TorroZo.Common.Marketing
{
    [RestmeDbCollection("Leads_Sources")]
    public class LeadSource : TorroZo.BaseEntity
    {
        [TorroZo.DbColumn] public long AccountId { get; set; }
        [TorroZo.DbColumn] 
        public required string Name { get; set; }
     
    }
}
