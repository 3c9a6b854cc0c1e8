// Stand-in for the maker's data framework (TorroZo.Restme), which can't be had: the AES helper that
// the SagePay form crypt uses.
using System.Security.Cryptography;
using System.Text;

namespace TorroZo.Restme.Utils.Encryption;

public static class EncryptionExtensions
{
    /// <summary>
    /// AES-128-CBC with the UTF-8 key as both key and IV, PKCS#5 (PKCS#7) padding, as upper-case hex.
    /// </summary>
    public static string AesEncrypt(this string value, string key)
    {
        using var aes = Aes.Create();
        aes.Key = Encoding.UTF8.GetBytes(key);
        aes.IV = aes.Key;
        var plain = Encoding.UTF8.GetBytes(value);
        return Convert.ToHexString(aes.EncryptCbc(plain, aes.IV, PaddingMode.PKCS7));
    }
}
