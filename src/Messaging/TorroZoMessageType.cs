/*
 * Declares enums for message channel, purpose, sender choice, backend storage bucket and webhook
 * event scopes. Webhook scopes are numbered in bands per entity, with actions following by
 * position, so User_Created is 1010 and User_Deleted is 1012.
 */
#region

using System;
using TorroZo.Common.Systems;

#endregion

namespace TorroZo.Common.Messaging;

[Flags]
public enum TorroZoMessageType
{
    /// <summary>
    /// Email is 0, so it is the default message type.
    /// </summary>
    Email = 0,
    MarketingEmail = 1,
    Sms = 10,
    Webhook = 20,
    Html = 30,
    Pdf = 40,
    
}

[Flags]
public enum TorroZoMessagePurpose
{
    Transactional,
    GeneralMarketing = 10
}

[Flags]
public enum TorroZoMessageSenderType
{
    AccountPrimaryAdminUser = 0,
    CurrentUserContact = 10,

    CustomAddress = 90
}

[Flags]
public enum TorroZoMessageBackendStorageType
{
    General = 0,
    Quarantine = 10,
    Dropped = 20
}

[Flags]
public enum WebhookScopeDefinition
{
    /// <summary>
    /// The thousands digit groups the domain: 1xxx for users and customers, 2xxx for products, 3xxx
    /// for orders and payments.
    /// </summary>
    User_Created = 1010,
    User_Updated,
    User_Deleted,
    User_Password_Updated,

    Customer_Created = 1020,
    Customer_Updated,
    Customer_Deleted,

    Product_Created = 2010,
    Product_Updated,
    Product_Deleted,

    ProductVariant_Created = 2021,
    ProductVariant_Updated,
    ProductVariant_Deleted,

    ProductStock_Updated = 2030,
    ProductPrice_Created = 2040,

    Order_Created = 3010,
    Order_Updated,
    Order_Deleted,

    Payment_Created = 3020,
    Payment_Updated,
    Payment_Deleted
}
