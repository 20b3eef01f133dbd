/*
 * DecryptRSA turns Base64 text, encrypted with RSA (PKCS#1 v1.5), back into a UTF-8 string. The
 * key is a key pair in XML; an empty key means the program's own key pair in the user's key store.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin;

public static class Extensions
{
    private const string KeyContainer = "Obsalin";

    public static string DecryptRSA(this string text, string key)
    {
        using RSACryptoServiceProvider rsa = string.IsNullOrEmpty(key)
            ? new(new CspParameters { KeyContainerName = KeyContainer })
            : new();
        if (!string.IsNullOrEmpty(key)) rsa.FromXmlString(key);
        return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
    }
}
