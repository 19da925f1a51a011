/*
 * Keeps random AES keys as files in a keystore folder under the app's files directory, one file
 * per alias or name. SecureKeyStore encrypts and decrypts strings with a 32-byte key per alias.
 * PrepareKey must run for an alias before Encrypt or Decrypt, because those two read the key file
 * without creating it. RealmKeyFactory creates its 64-byte key on first request and returns the
 * stored bytes from then on.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Android.Content;

namespace NorsaRa.Platform.Cryptography
{
    /// <summary>
    /// 別名ごとのAES鍵で文字列を暗号化・復号する鍵ストア。
    /// 鍵はアプリ専用のファイル領域（keystore/別名）に置き、PrepareKeyが無ければ作る。
    /// 暗号文は先頭16バイトのIVに続けてBase64にしたもの。
    /// </summary>
    public class SecureKeyStore
    {
        private Context Context_;

        public SecureKeyStore(Context context)
        {
            Context_ = context;
        }

        private string KeyPath(string alias) => Path.Combine(Context_.FilesDir.AbsolutePath, "keystore", alias);

        /// <summary>
        /// 別名の鍵を用意する（既にあれば何もしない）
        /// </summary>
        public void PrepareKey(string alias)
        {
            var path = KeyPath(alias);
            if (!File.Exists(path))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // The key is written only when the file is absent, so an existing key is never
                // replaced and earlier ciphertext can still be decrypted.
                File.WriteAllBytes(path, RandomNumberGenerator.GetBytes(32));
            }
        }

        public string Encrypt(string alias, string data)
        {
            using var aes = Aes.Create();
            aes.Key = File.ReadAllBytes(KeyPath(alias));
            aes.GenerateIV();
            var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(data ?? ""), aes.IV);
            var result = new byte[aes.IV.Length + cipher.Length];
            aes.IV.CopyTo(result, 0);
            cipher.CopyTo(result, aes.IV.Length);
            return Convert.ToBase64String(result);
        }

        public string Decrypt(string alias, string data)
        {
            var bytes = Convert.FromBase64String(data);
            using var aes = Aes.Create();
            aes.Key = File.ReadAllBytes(KeyPath(alias));
            // Splits the decoded bytes the way Encrypt laid them out: bytes 0 to 15 are the IV and
            // the rest is the ciphertext.
            var plain = aes.DecryptCbc(bytes.AsSpan(16), bytes.AsSpan(0, 16));
            return Encoding.UTF8.GetString(plain);
        }
    }

    /// <summary>
    /// Realmの暗号化鍵（64バイト）を名前ごとに作り、アプリ専用のファイル領域（keystore/名前）に保つ
    /// </summary>
    public class RealmKeyFactory
    {
        private string Path_;

        public RealmKeyFactory(Context context, string name)
        {
            Path_ = Path.Combine(context.FilesDir.AbsolutePath, "keystore", name);
        }

        public byte[] GetKey()
        {
            if (!File.Exists(Path_))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path_));
                // Unlike PrepareKey, GetKey creates the file itself on first use, so repeated
                // calls return the same key.
                File.WriteAllBytes(Path_, RandomNumberGenerator.GetBytes(64));
            }
            return File.ReadAllBytes(Path_);
        }
    }
}
