/*
 * Defines the opportunity record mapped to the Opportunities collection and marked as a workflow
 * entity, together with its collection type and a query type. Every data member carries DbColumn,
 * including the customer, stage and currency display names stored beside their ids.
 */
using System;
using TorroZo.Common.Workflows;

namespace TorroZo.Common.Sales;

[RestmeDbCollection("Opportunities")]
[WorkflowEntity("Opportunity")]
public class Opportunity : BaseEntity
{
    [DbColumn]
    public required string Name { get; set; }
    
    [DbColumn]
    public decimal OpportunityValue { get; set; }
    
    [DbColumn]
    public DateTime EstimatedCloseDate { get; set; }
    
    [DbColumn]
    public DateTime CreatedOnUtc { get; set; }
    
    [DbColumn]
    public long AccountId { get; set; }
    
    [DbColumn]
    public long CustomerId { get; set; }
    
    [DbColumn]
    public long CurrencyId { get; set; }
    
    [DbColumn]
    public long AssignedToUserId { get; set; }
    
    [DbColumn]
    public long OpportunityStageId { get; set; }
    
    [DbColumn]
    public long CampaignId { get; set; }
    
    [DbColumn]
    public required string CustomerName { get; set; }
    
    [DbColumn]
    public required string StageName { get; set; }
    
    [DbColumn]
    public required string CurrencyCode { get; set; }
}

public class OpportunityCollection : BaseEntityCollection<Opportunity>
{
}

/// <summary>
/// The filters are plain longs, so an unset filter reads 0 rather than null, unlike the nullable
/// ids in SalesChannelQuery.
/// </summary>
public class OpportunityQuery : BaseQuery
{
    public long AccountId { get; set; }
    public long OpportunityStageId { get; set; }
}
