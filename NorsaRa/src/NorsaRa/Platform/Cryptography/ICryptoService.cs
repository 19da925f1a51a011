namespace NorsaRa.Platform.Cryptography
{
    /// <summary>
    /// 暗号サービス
    /// </summary>
    public interface ICryptoService
    {
        /// <summary>
        /// バイナリ暗号化メソッド
        /// </summary>
        /// <param name="data">バイト列</param>
        /// <returns>バイト列</returns>
        byte[] Encrypt(byte[] data);

        /// <summary>
        /// 文字列暗号化メソッド
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>暗号化結果文字列</returns>
        string EncryptToBase64String(string value);
    }
}
