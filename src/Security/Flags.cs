/*
 * Declares auth request kinds and API scope levels, with Anonymous at 0.
 */
using System;

namespace TorroZo.Common.Security;

public enum AuthRequestType
{
    ConsumerAccessRequest =0,
    MerchantAccessRequest = 10
}

[Flags]
public enum ApiScope
{
    Anonymous = 0,
    SiteAll = 1000,
    BmcAll = 2000,
    OccAll = 9000
}
