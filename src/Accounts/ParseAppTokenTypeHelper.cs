/*
 * Converts a free-form token type string into AppTokenType, ignoring underscores, hyphens and
 * letter case, and falls back to Bearer for null, empty or unrecognised input.
 */
using TorroZo.Restme.Utils;

namespace TorroZo.Common.Accounts;

public static class ParseAppTokenTypeHelper
{
    public static AppTokenType ParseAppTokenType(this string value)
    {
        if (value.IsNotNullOrEmpty())
        {
            // Example: "Refresh_Token" and "refresh-token" both normalise to "refreshtoken" and
            // map to RefreshToken.
            var normalizedToken = value.Replace("_", string.Empty).Replace("-", string.Empty).ToLowerInvariant();

            if (normalizedToken.Equals("bearer"))
                return AppTokenType.Bearer;

            if (normalizedToken.Equals("accesstoken"))
                return AppTokenType.AccessToken;

            if (normalizedToken.Equals("idtoken"))
                return AppTokenType.IdToken;

            if (normalizedToken.Equals("refreshtoken"))
                return AppTokenType.RefreshToken;
        }

        return AppTokenType.Bearer;
    }
}
