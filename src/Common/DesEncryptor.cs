using System;
using System.Text;
using System.Security.Cryptography;

namespace Common
{
    /// <summary>
    /// DES による文字列の暗号化クラス
    /// </summary>
    static class DesEncryptor
    {
        /// <summary>
        /// 文字列を暗号化して Base64 文字列にします。
        /// </summary>
        /// <param name="text">暗号化する文字列</param>
        /// <param name="key">キー (先頭 8 文字が鍵、次の 8 文字が IV)</param>
        public static string Encrypt(string text, char[] key)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (DESCryptoServiceProvider des = CreateProvider(key))
            using (ICryptoTransform transform = des.CreateEncryptor())
            {
                return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Encrypt で作成した Base64 文字列を復号します。
        /// </summary>
        /// <param name="text">暗号化された Base64 文字列</param>
        /// <param name="key">暗号化に使用したキー</param>
        public static string Decrypt(string text, char[] key)
        {
            byte[] data = Convert.FromBase64String(text);
            using (DESCryptoServiceProvider des = CreateProvider(key))
            using (ICryptoTransform transform = des.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// キーの文字から鍵と IV を設定した DES を作成します。
        /// </summary>
        private static DESCryptoServiceProvider CreateProvider(char[] key)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = Encoding.ASCII.GetBytes(key, 0, 8);
            des.IV = Encoding.ASCII.GetBytes(key, 8, 8);
            return des;
        }
    }
}
