/*
 * Encrypts and decrypts setting strings with Windows DPAPI at machine scope, so any account on the
 * same machine can decrypt them but another machine cannot. Values are stored as Base64 of UTF-16
 * bytes, and both directions must use the same fixed entropy.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Dorvania.QuickbooksDesktop.Core
{
    public class SecureSettings : ISecureSettings
    {
        private readonly byte[] _entropy = Encoding.Unicode.GetBytes("ENTROPY_PLACEHOLDER");

        public string EncryptString(string input)
        {
            return Convert.ToBase64String(
                ProtectedData.Protect(
                    Encoding.Unicode.GetBytes(input),
                    _entropy,
                    DataProtectionScope.LocalMachine));
        }

        public string DecryptString(string encryptedData)
        {
            return Encoding.Unicode.GetString(
                ProtectedData.Unprotect(
                    Convert.FromBase64String(encryptedData),
                    _entropy,
                    DataProtectionScope.LocalMachine));
        }
    }
}
