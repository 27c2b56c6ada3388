/*
 * Decrypts a stored, tab-separated license string and maps it to a license type, treating any
 * failure as an ended trial.
 */
using System;
using System.Globalization;

namespace Common
{
    partial class LicenseValidator
    {
        /// <summary>
        /// 保存されたライセンス情報を復号して、ライセンスタイプを返します。
        /// </summary>
        /// <param name="strLicense">CreateEnpriceLicenseText で作成した文字列</param>
        /// <returns>登録済みは 10、試用期間中は -1、試用期間終了または読めない場合は -2</returns>
        private int CheckLicense(string strLicense)
        {
            try
            {
                // キー、モード、マシン名、ユーザー名、保存日時 (UTC)
                string[] values = DesEncryptor.Decrypt(strLicense, this.CreateDesKey(KEY_DES, KEY_DES_HASH_BYTES)).Split('\t');
                // A missing or non-numeric field throws and ends at -2.
                int iMode = int.Parse(values[1]);
                if (iMode == -2)
                {
                    this.SaveDateTime = DateTime.ParseExact(values[4], "s", CultureInfo.InvariantCulture);
                    // 試用期間は保存日時から 30 日
                    if (DateTime.UtcNow < this.SaveDateTime.AddDays(30))
                    {
                        // Strict comparison: saved 29 days ago gives -1, exactly 30 gives -2.
                        return -1;
                    }
                }
                else if (iMode == 10 && this.MiniumuLicense(values[0]) == 10)
                {
                    return 10;
                }
            }
            catch
            {
            }
            // Reached on an expired trial, any other mode, a failed field 0 check, or an
            // exception.
            return -2;
        }
    }
}
