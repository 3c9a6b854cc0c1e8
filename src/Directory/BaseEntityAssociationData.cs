/*
 * Bundles the ids of records that one item can be tied to, from users, accounts and sites to sales
 * and billing records. BusinessEventQuery carries one of these as a filter.
 */
using TorroZo.Restme;

namespace TorroZo.Common.Directory;

/// <summary>
/// Every member is a long, so any id that is never set stays 0.
/// </summary>
public class BaseEntityAssociationData
{
    public long CreatedByUserId { get; set; }
    public long OwnerAccountId { get; set; }
    public long SiteId { get; set; }
    public long SiteContentId { get; set; }

    public long CustomerId { get; set; }

    public long OrderId { get; set; }

    public long ContactId { get; set; }

    public long ProductId { get; set; }

    public long ProductVariantId { get; set; }

    public long LeadId { get; set; }

    public long TargetId { get; set; }

    public long CampaignId { get; set; }
    
    public long OpportunityId { get; set; }

    public long InvoiceId { get; set; }

    public long QuotationId { get; set; }

    public long ContractId { get; set; }

    public long SubscriptionId { get; set; }
}
