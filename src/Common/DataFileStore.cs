/*
 * Keeps two line-based text files in one folder under the user's local application data: a history
 * of saved connection URLs and the stored license text. The constructor fixes all three paths, so
 * the other methods depend only on those fields and can be called in any order. SaveUrlEntry
 * appends one line per entry, and LoadUrlHistory reads each line back. SaveLocalLicense writes the
 * license text, and LoadLocalLicense returns it as an array of lines. Both loaders return null
 * instead of throwing on I/O errors, and both deleters ignore failures.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// ライセンスファイルの操作クラス
    /// </summary>
    class DataFileStore
    {
        #region フィールド
        /// <summary>
        /// Folder that holds both data files. LoadUrlHistory and SaveLocalLicense create it when it
        /// is missing; the delete methods never do.
        /// </summary>
        private string DirectoryPath = string.Empty;
        private string UrlFilePath = string.Empty;
        private string LicenseFilePath = string.Empty;
        #endregion

        #region コンストラクタ
        public DataFileStore()
        {
            // テンポラリディレクトリのパス作成
            string localAppPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            this.DirectoryPath = localAppPath + @"\Temp\WssTools";

            // ファイルのパスを作成
            this.UrlFilePath = this.DirectoryPath + @"\urls.dat";
            this.LicenseFilePath = this.DirectoryPath + @"\local.dat";
        }
        #endregion


        /// <summary>
        /// URLファイルを削除
        /// </summary>
        public void DeleteUrlFile()
        {
            // If the folder is missing, neither file can exist, so the method returns without
            // touching the disk.
            if (!System.IO.Directory.Exists(DirectoryPath))
                return; // ディレクトリが存在しない

            if (System.IO.File.Exists(this.UrlFilePath))
            {
                // Errors such as a locked file or denied access are swallowed, so the caller gets
                // no signal about whether the file is gone.
                try
                {
                    System.IO.File.Delete(this.UrlFilePath);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// URLファイルを読み込み
        /// </summary>
        /// <returns>読み込みに失敗した場合、またはURLがない場合はnullが返されます。</returns>
        public SavedConnection[] LoadUrlHistory()
        {
            // Lines are collected in an ArrayList first because the number of entries is not known
            // until the reader reaches the end of the file.
            ArrayList list = new ArrayList();
            SavedConnection[] urls = null;

            try
            {
                // Creating the folder lets the OpenOrCreate below succeed on first run; on that
                // run an empty file is created and the method returns null.
                if (!System.IO.Directory.Exists(DirectoryPath))
                    System.IO.Directory.CreateDirectory(DirectoryPath);

                using (FileStream fs = new FileStream(this.UrlFilePath, FileMode.OpenOrCreate))
                {
                    using (StreamReader reader = new StreamReader(fs))
                    {
                        string strBuffer = reader.ReadLine();
                        while (strBuffer != null)
                        {
                            // Each line becomes one SavedConnection, matching the one line per
                            // entry that SaveUrlEntry writes. Empty lines are not null, so they
                            // become entries too.
                            list.Add(new SavedConnection(strBuffer));
                            strBuffer = reader.ReadLine();
                        }
                        reader.Close();
                    }
                    fs.Close();
                }
            }
            catch
            {
                // Any failure, including one thrown while building a SavedConnection, discards the
                // partly read list and returns null, the same value an empty file gives.
                return null;
            }

            // An empty list leaves urls as null rather than an empty array, so callers must test
            // for null.
            if (list.Count > 0)
            {
                urls = (SavedConnection[])list.ToArray(typeof(SavedConnection));
            }

            return urls;

        }


        /// <summary>
        /// URLをファイルに保存
        /// </summary>
        public bool SaveUrlEntry(SavedConnection url)
        {
            try
            {
                using (FileStream fs = new FileStream(this.UrlFilePath, FileMode.OpenOrCreate))
                {
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        // OpenOrCreate positions the stream at the start of an existing file.
                        // Seeking to the end makes this call append; without the seek, the new
                        // line would overwrite the first entry.
                        writer.BaseStream.Seek(0, SeekOrigin.End);
                        writer.WriteLine(url.UrlAndTime());
                        writer.Flush();
                        writer.Close();
                    }
                    fs.Close();
                }
            }
            catch
            {
                // The folder must already exist, because this method does not create it. Otherwise
                // opening the file throws and the method returns false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// ライセンス情報を削除
        /// </summary>
        public void DeleteLicenseFile()
        {
            if (!System.IO.Directory.Exists(DirectoryPath))
                return; // ディレクトリが存在しない

            if (System.IO.File.Exists(this.LicenseFilePath))
            {
                try
                {
                    System.IO.File.Delete(this.LicenseFilePath);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// ライセンス情報を読み込み
        /// </summary>
        public string[] LoadLocalLicense()
        {
            ArrayList list = new ArrayList();
            string[] license = null; // ライセンス情報

            try
            {
                // Unlike LoadUrlHistory, this method never creates the folder or file. Their
                // absence is reported as null, which LicenseValidator treats as having no license.
                if (!System.IO.Directory.Exists(DirectoryPath))
                    return null;

                if (!System.IO.File.Exists(this.LicenseFilePath))
                    return null;

                using (FileStream fs = new FileStream(this.LicenseFilePath, FileMode.OpenOrCreate))
                {
                    using (StreamReader reader = new StreamReader(fs))
                    {
                        string strBuffer = reader.ReadLine();
                        while (strBuffer != null)
                        {
                            list.Add(strBuffer);
                            strBuffer = reader.ReadLine();
                        }
                        reader.Close();
                    }
                    fs.Close();
                }
            }
            catch
            {
                return null;
            }

            if (list.Count > 0)
            {
                license = (string[])list.ToArray(typeof(string));
            }

            return license;
        }


        /// <summary>
        /// ライセンス情報を保存
        /// </summary>
        public bool SaveLocalLicense(string license)
        {
            try
            {
                // 初回起動時はディレクトリがまだないため作成する
                if (!System.IO.Directory.Exists(DirectoryPath))
                    System.IO.Directory.CreateDirectory(DirectoryPath);

                using (FileStream fs = new FileStream(this.LicenseFilePath, FileMode.OpenOrCreate))
                {
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        // WriteLine adds a line terminator, so LoadLocalLicense reads the license
                        // back as its first element.
                        writer.WriteLine(license);
                        writer.Flush();
                        writer.Close();
                    }
                    fs.Close();
                }
            }
            catch
            {
                // Any I/O failure, such as denied access, is reported as false instead of an
                // exception.
                return false;
            }

            return true;
        }
    }
}
