/*
 * Defines one link table for each kind of record an event can be tied to. Each class pairs the
 * event's EventId with the id of a single customer, campaign, contact, lead, opportunity, order,
 * quote, payment transaction or target.
 */
using TorroZo.Restme;
namespace TorroZo.Common.Directory;

/// <summary>
/// Each row links one event to one record, so an event tied to three customers needs three rows.
/// </summary>
[RestmeDbCollection("Business_Events_Customers")]
public class BusinessEventCustomerAssociation : BaseEntity
{
    [DbColumn]
    public long EventId { get; set; }

    [DbColumn]
    public long CustomerId { get; set; }
}

[RestmeDbCollection("Business_Events_Campaigns")]
public class BusinessEventCampaignAssociation : BaseEntity
{
    [DbColumn]
    public long EventId { get; set; }

    [DbColumn]
    public long CampaignId { get; set; }
}

[RestmeDbCollection("Business_Events_Contacts")]
public class BusinessEventContactAssociation : BaseEntity
{
    [DbColumn]
    public long EventId { get; set; }

    [DbColumn]
    public long ContactId { get; set; }
}

[RestmeDbCollection("Business_Events_Leads")]
public class BusinessEventLeadAssociation : BaseEntity
{
    [DbColumn]
    public long EventId { get; set; }

    [DbColumn]
    public long LeadId { get; set; }
}

[RestmeDbCollection("Business_Events_Opportunities")]
public class BusinessEventOpportunitiesAssociation : BaseEntity
{
    [DbColumn]
    public long EventId { get; set; }

    [DbColumn]
    public long OpportunityId { get; set; }
}

[RestmeDbCollection("Business_Events_Orders")]
public class BusinessEventOrdersAssociation : BaseEntity
{
    [DbColumn]
    public long EventId { get; set; }

    [DbColumn]
    public long OrderId { get; set; }
}

/// <summary>
/// The linked id is named QuoteId here, while BusinessEvent names its single quote column
/// AssociatedQuoteId.
/// </summary>
[RestmeDbCollection("Business_Events_Quotes")]
public class BusinessEventQuoteAssociation : BaseEntity
{
    [DbColumn]
    public long EventId { get; set; }

    [DbColumn]
    public long QuoteId { get; set; }
}

/// <summary>
/// The linked id is named TransactionId here, while BusinessEvent calls its matching column
/// AssociatedPaymentTransactionId.
/// </summary>
[RestmeDbCollection("Business_Events_PaymentTransactions")]
public class BusinessEventPaymentTransactionAssociation : BaseEntity
{
    [DbColumn]
    public long EventId { get; set; }

    [DbColumn]
    public long TransactionId { get; set; }
}

[RestmeDbCollection("Business_Events_Targets")]
public class BusinessEventTargetAssociation : BaseEntity
{
    [DbColumn]
    public long EventId { get; set; }

    [DbColumn]
    public long TargetId { get; set; }
}
