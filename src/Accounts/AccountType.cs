/*
 * Declares enums for the kinds of merchant account and for the roles a user can hold inside an
 * account, with AccountUser (0) as the default role.
 */
using System;

namespace TorroZo.Common.Accounts;

[Flags]
public enum MerchantType
{
    /// <summary>
    /// Unknown is 0 and EndUser takes 1 by position.
    /// </summary>
    Unknown,
    EndUser,
    Partner = 10,
    Genesis = 9999
}


[Flags]
public enum AccountUserRoleType
{
    AccountUser = 0,
    AccountPrimaryAdmin = 10,
    AccountAdmin = 11,
    ProductManager = 20,
    InventoryManager = 30,
    SalesManager = 40,
    MarketingManager = 50,
    WebsiteAdmin = 60,
    WebsiteContentManager = 70,
    WebsiteProductManager = 80
}
