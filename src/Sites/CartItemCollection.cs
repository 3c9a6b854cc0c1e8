/*
 * Builds the string key that identifies one owner's cart within an account and cart type.
 */
namespace TorroZo.Common.Sites;

public class CartItemCollection :BaseEntityCollection<CartItem>
{
    /// <summary>
    /// The user id is used when it is positive, then a non-empty fingerprint, then a non-empty
    /// cookie id. For example, cart type 1, account 5, user 0 and fingerprint "abc" give
    /// "1_5_fp-abc". With no key at all, it throws.
    /// </summary>
    public static string GetCartItemsIndexId(CartType cartType,
        long accountId,
        long userId,
        string? fingerprint = null,
        Guid cookieId = new())
    {
        if (userId > 0)
        {
            return $"{(int)cartType}_{accountId}_{userId}";
        }

        if (fingerprint.IsNotNullOrEmpty())
        {
            return $"{(int)cartType}_{accountId}_fp-{fingerprint}";
        }

        if (cookieId != Guid.Empty)
        {
            return $"{(int)cartType}_{accountId}_ck-{cookieId}";
        }

        throw new TorroZoException("Invalid index id: missing key parameters");
    }
}
