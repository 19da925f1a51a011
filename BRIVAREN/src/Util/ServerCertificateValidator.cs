/*
 * Checks a server's TLS certificate by comparing its hash string with a list of fingerprints read
 * from a text resource embedded in the assembly. Create wraps Validate in a
 * RemoteCertificateValidationCallback for the networking layer to call during the handshake.
 * Validate reads the Thumbprint property, whose getter loads the list on first use through
 * ReadThumbprintList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.IO;

namespace BRIVAREN.Util
{
    public class ServerCertificateValidator
    {
        private const string TAG = "ServerCertificateValidator";

        #region Properties
        /// <summary>サーバ証明書のfp</summary>
        public List<string> Thumbprint {
            get {
                // A null backing field triggers reading the resource, including after the setter
                // has been given null.
                if (Thumbprint_ == null)
                {
                    ReadThumbprintList();
                }
                return Thumbprint_;
            }
            set {
                Thumbprint_ = value;
            }
        }
        /// <summary>サーバ証明書のチェーン上に存在するべきrootCA</summary>
        public List<string> ValidRootCertificates { get; set; }
        #endregion // Properties

        #region Private Fields
        private List<string> Thumbprint_ = null;
        #endregion // Private Fields

        /// <summary>
        /// サーバ証明書が有効かどうかを判定する。
        /// </summary>
        /// <returns>証明書のfpが一覧に含まれる場合はtrue</returns>
        public bool Validate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (Thumbprint != null) {
                var certificateThumbprint = certificate.GetCertHashString();
                // string.Compare is case-sensitive here, so list entries must match the letter
                // case of GetCertHashString's hex output.
                if (Thumbprint.Any(thumbprint => string.Compare(thumbprint, certificateThumbprint) == 0)) {
                    return true;
                }
                else {
                    return false;
                }
            }
            return true;
        }

        /// <summary>サーバ証明書の検証用Callbackメソッドをインスタンス化して返却する。</summary>
        /// <returns></returns>
        public RemoteCertificateValidationCallback Create()
        {
            return new RemoteCertificateValidationCallback(Validate);
        }

        #region Private Methods
        private void ReadThumbprintList()
        {
            // Assigned before the loop so that the getter used by Add sees a non-null list and
            // does not call this method again.
            Thumbprint = new List<string>();
            var assembly = Assembly.GetExecutingAssembly();
            // If no resource has this exact name, the stream is null and the StreamReader
            // constructor throws.
            using (var stream = assembly.GetManifestResourceStream("BRIVAREN.Resources.FpList.txt"))
            using (var sr = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (string.IsNullOrEmpty(line))
                    {
                        continue;
                    }
                    if (line.StartsWith("#", StringComparison.Ordinal))
                    {
                        continue;
                    }
                    // TrimEnd drops trailing whitespace such as a carriage return. A line of only
                    // spaces passes the empty check and adds an empty entry.
                    Thumbprint.Add(line.TrimEnd());
                }
            }
        }
        #endregion // Private Methods

    } // class ServerCertificateValidator
} // namespace BRIVAREN.Util
