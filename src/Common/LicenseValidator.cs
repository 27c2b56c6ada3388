/*
 * Sets the program's license type from the stored license file and registers newly entered keys.
 * The constructor reads the file through the given DataFileStore. With no stored text it saves a
 * trial record; otherwise it stores the result of CheckLicense on the first line. TryRegister
 * compares a trimmed key with one derived by CreateDesKey. On a match it records type 10 and saves
 * a new encrypted record.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Common
{
    /// <summary>
    /// ライセンスの操作クラス
    /// </summary>
    partial class LicenseValidator
    {
        #region フィールド
        // 暗号キー
        private string KEY_DES = "DES_KEY_PLACEHOLDER";

        // 暗号キーの文字数
        int KEY_DES_HASH_BYTES = 40;

        private string KEY_AES = "LICENSE_SECRET_PLACEHOLDER";
        int KEY_AES_HASH_BYTES = 32;
        private string licenseForTrial = "Trial";
        /// <summary>
        /// Stays -1 when the constructor takes the trial path. The settings form treats only 10 as
        /// registered.
        /// </summary>
        private int currentLicenseType = -1;
        private DateTime SaveDateTime = DateTime.MinValue;
        private DataFileStore licenseFileController = null;
        private int licenseExportMenuMax = 10;
        #endregion



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LicenseValidator(DataFileStore licenseFileController)
        {
            this.licenseFileController = licenseFileController;
            string[] strBuffer = licenseFileController.LoadLocalLicense();

            // ライセンスがない場合はトライアル期間に行う
            if (strBuffer == null || strBuffer.Length == 0)
            {
                // The trial record is saved, but currentLicenseType is left unchanged, so
                // LicenseStatus still reports -1.
                this.StartLicense();
                return;
            }

            this.currentLicenseType = this.CheckLicense(strBuffer[0]);
        }

        /// <summary>
        /// 試用版を開始する
        /// </summary>
        private void StartLicense()
        {
            // Mode -2 marks the trial record, distinct from the 10 that TryRegister records.
            string strTrialLicense = CreateEnpriceLicenseText(licenseForTrial, -2);
            licenseFileController.SaveLocalLicense(strTrialLicense);
        }


        /// <summary>
        /// ライセンス登録
        /// </summary>
        public bool TryRegister(string strLicense)
        {
            string wrk = string.Empty;
            string sWork = "\n\r\0\t\b";
            // Newline, carriage return, NUL, tab and backspace are removed only from the two ends,
            // so a key pasted with a trailing line break is still compared without it.
            string strKey = strLicense.Trim(sWork.ToCharArray());
            int iLicenseMode = MiniumuLicense(strKey);

            if (iLicenseMode == -1)
            {
                return false;
            }

            // The type is set before saving, so if the save fails the method returns false while
            // LicenseStatus already reports 10.
            this.currentLicenseType = iLicenseMode;
            wrk = CreateEnpriceLicenseText(strKey, iLicenseMode);

            if (!licenseFileController.SaveLocalLicense(wrk))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// 現在のライセンスタイプを取得
        /// </summary>
        public int LicenseStatus
        {
            get { return this.currentLicenseType; }
        }

        public int RegisteredStatus
        {
            get { return this.licenseExportMenuMax; }
        }


        /// <summary>
        /// ライセンスのチェック
        /// </summary>
        private int MiniumuLicense(string original)
        {
            // The entered key must equal the derived string exactly, with case and length
            // included.
            string key = new string(this.CreateDesKey(KEY_AES, KEY_AES_HASH_BYTES));
            if (key == original)
            {
                return 10;
            }


            return -1;
        }

        /// <summary>
        /// ライセンス書式の作成
        /// </summary>
        /// <param name="strKey">登録文字列</param>
        /// <param name="iMode">ライセンスモード</param>
        private string CreateEnpriceLicenseText(string strKey, int iMode)
        {
            StringBuilder sb = new StringBuilder();
            string strReturn = string.Empty;
            try
            {
                // Joins five tab-separated fields: key, mode, machine name, user name, and the UTC
                // time in sortable yyyy-MM-ddTHH:mm:ss form. Any exception in building or
                // encrypting makes the result null.
                sb.Append(strKey);
                sb.Append("\t");
                sb.Append(iMode.ToString());
                sb.Append("\t");
                sb.Append(System.Environment.MachineName);
                sb.Append("\t");
                sb.Append(System.Environment.UserName);
                sb.Append("\t");
                sb.Append(System.DateTime.UtcNow.ToString("s"));

                strReturn = DesEncryptor.Encrypt(sb.ToString(), this.CreateDesKey(KEY_DES, KEY_DES_HASH_BYTES));
            }
            catch
            {
                return null;
            }
            return strReturn;
        }
        /// <summary>
        /// ライセンス用キーを生成
        /// </summary>
        /// <param name="original">オリジナル文字</param>
        /// <param name="maxBytes">生成最大バイト数</param>
        /// <returns>生成したキー</returns>
        private char[] CreateDesKey(string original, int maxBytes)
        {
            string buf = original + System.DateTime.Now.ToString();
            char[] lpBytes = new char[maxBytes];
            int n = 0;
            int j = 0;
            n = 0;
            // Takes the characters at even positions until maxBytes are taken or the original
            // ends; slots not reached stay '\0'. For example, "abcde" with maxBytes 2 gives
            // 'a','c', and with maxBytes 4 gives 'a','c','e','\0'.
            while (n < original.Length)
            {
                if (n % 2 == 0)
                {
                    if (lpBytes.Length <= j)
                        break;
                    lpBytes[j] = buf[n];
                    j++;
                }
                n++;
            }

            return lpBytes;
        }


    }
}
