// STAND-IN: replaces the PhilHealth eClaims encryptor, an outside component that no package
// registry serves. Written from the library's callers alone; it does real AES encryption with
// System.Security.Cryptography, but its envelope is its own, not PhilHealth's.
//
// Envelope (JSON, every value a string):
//   docMimeType  the MIME type of the encrypted content ("text/plain" for payloads)
//   hash         hex SHA-256 of the plain content, checked after decryption
//   key1         payload: base64 PBKDF2 salt; file: base64 AES key wrapped with RSA-OAEP
//   key2         how key1 is used: "PBKDF2" or "RSA-OAEP"
//   iv           base64 AES-CBC initialisation vector
//   doc          base64 AES-256-CBC cipher text
// Public key files (EncryptImageFile) hold an RSA key in the .NET XML form <RSAKeyValue>.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ZenlaZo.Helper
{
    public class PhilHealthEClaimsEncryptor
    {
        private readonly string _keyFilePath;

        public PhilHealthEClaimsEncryptor() { }

        public PhilHealthEClaimsEncryptor(string keyFilePath)
        {
            _keyFilePath = keyFilePath;
        }

        public bool LoggingEnabled { get; set; }

        public string EncryptXmlPayload(string text, string passphrase)
        {
            var salt = RandomBytes(16);
            return Seal(Encoding.UTF8.GetBytes(text ?? ""), "text/plain", DeriveKey(passphrase, salt), salt, "PBKDF2");
        }

        public string DecryptPayloadDataToXml(string envelopeJson, string passphrase)
        {
            var envelope = JObject.Parse(envelopeJson);
            if ((string)envelope["key2"] != "PBKDF2")
                throw new CryptographicException("The envelope is not passphrase encrypted.");
            var key = DeriveKey(passphrase, Convert.FromBase64String((string)envelope["key1"]));
            return Encoding.UTF8.GetString(Open(envelope, key));
        }

        /// <summary>
        /// Decrypts a file envelope written by EncryptImageFile with the RSA private key (XML form).
        /// </summary>
        public static byte[] DecryptFileEnvelope(string envelopeJson, string privateKeyXml)
        {
            var envelope = JObject.Parse(envelopeJson);
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(privateKeyXml);
                return Open(envelope, rsa.Decrypt(Convert.FromBase64String((string)envelope["key1"]), true));
            }
        }

        public string EncryptImageFile(string sourcePath, string mimeType, string outputPath)
        {
            try
            {
                var key = RandomBytes(32);
                byte[] wrappedKey;
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(File.ReadAllText(_keyFilePath));
                    wrappedKey = rsa.Encrypt(key, true);
                }
                File.WriteAllText(outputPath, Seal(File.ReadAllBytes(sourcePath), mimeType, key, wrappedKey, "RSA-OAEP"));
                return "SUCCESS";
            }
            catch (Exception e)
            {
                return "FAILED: " + e.Message;
            }
        }

        private static string Seal(byte[] plain, string mimeType, byte[] key, byte[] key1, string key2)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                byte[] cipher;
                using (var encryptor = aes.CreateEncryptor())
                    cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                return new JObject
                {
                    ["docMimeType"] = mimeType,
                    ["hash"] = Hash(plain),
                    ["key1"] = Convert.ToBase64String(key1),
                    ["key2"] = key2,
                    ["iv"] = Convert.ToBase64String(aes.IV),
                    ["doc"] = Convert.ToBase64String(cipher),
                }.ToString(Newtonsoft.Json.Formatting.None);
            }
        }

        private static byte[] Open(JObject envelope, byte[] key)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = Convert.FromBase64String((string)envelope["iv"]);
                var cipher = Convert.FromBase64String((string)envelope["doc"]);
                byte[] plain;
                using (var decryptor = aes.CreateDecryptor())
                    plain = decryptor.TransformFinalBlock(cipher, 0, cipher.Length);
                if (Hash(plain) != (string)envelope["hash"])
                    throw new CryptographicException("The decrypted content does not match its hash.");
                return plain;
            }
        }

        private static byte[] DeriveKey(string passphrase, byte[] salt)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(passphrase ?? "", salt, 10000))
                return pbkdf2.GetBytes(32);
        }

        private static string Hash(byte[] data)
        {
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "").ToLowerInvariant();
        }

        private static byte[] RandomBytes(int count)
        {
            var bytes = new byte[count];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            return bytes;
        }
    }
}
