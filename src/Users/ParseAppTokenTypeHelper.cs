/*
 * An extension method maps token-type text to AppTokenType and ignores case, underscores and
 * hyphens.
 */
using System;

namespace TorroZo.Common.Users
{
    public static class ParseAppTokenTypeHelper
    {
        public static AppTokenType ParseAppTokenType(this string value)
        {
            if (value.IsNotNullOrEmpty())
            {
                // Underscores and hyphens are removed before lowercasing, so "Refresh_Token" and
                // "refresh-token" both become "refreshtoken" and match RefreshToken.
                value=value.Replace("_", string.Empty).Replace("-", string.Empty).ToLowerInvariant();
                if (value.Equals("bearer"))
                    return AppTokenType.Bearer;
                if (value.Equals("accesstoken"))
                    return AppTokenType.AccessToken;
                if (value.Equals("idtoken"))
                    return AppTokenType.IdToken;
                if (value.Equals("refreshtoken"))
                    return AppTokenType.RefreshToken;
                
            }

            // Null, empty and unrecognised text all fall through to Bearer, so the method never
            // throws for a bad value.
            return AppTokenType.Bearer;
        }
    }
}
