/*
 * Encrypts bytes or strings with AES in CBC mode. The Base64 key is read from the app properties
 * on every call, so a changed key applies to the next call. Each call puts a freshly generated
 * random IV in front of the ciphertext, so equal inputs give different outputs.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using BRIVAREN.Interfaces;

namespace NorsaRa.Platform.Cryptography
{
    /// <summary>
    /// 暗号サービス。サーバへ送るUUID・IDmを、設定（cryptoKey）の鍵でAES-256-CBC暗号化する。
    /// 出力は先頭16バイトのIVに暗号文を続けたもの。
    /// </summary>
    public class CryptoService : ICryptoService
    {
        private IAppPropertiesProvider AppPropertiesProvider_;

        public CryptoService(IAppPropertiesProvider appPropertiesProvider)
        {
            AppPropertiesProvider_ = appPropertiesProvider;
        }

        public byte[] Encrypt(byte[] data)
        {
            using var aes = Aes.Create();
            aes.Key = Convert.FromBase64String(AppPropertiesProvider_.AppProps.CryptoKey);
            aes.GenerateIV();
            var cipher = aes.EncryptCbc(data, aes.IV);
            var result = new byte[aes.IV.Length + cipher.Length];
            aes.IV.CopyTo(result, 0);
            cipher.CopyTo(result, aes.IV.Length);
            return result;
        }

        public string EncryptToBase64String(string value)
        {
            // A null value is encrypted as the empty string, which gives the 16 IV bytes plus one
            // 16-byte padded block.
            return Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(value ?? "")));
        }
    }
}
