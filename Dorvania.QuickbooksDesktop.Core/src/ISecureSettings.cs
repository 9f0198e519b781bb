/*
 * Contract for encrypting plain strings and decrypting them back.
 */
namespace Dorvania.QuickbooksDesktop.Core
{
    public interface ISecureSettings
    {
        string DecryptString(string encryptedData);

        string EncryptString(string input);
    }
}
