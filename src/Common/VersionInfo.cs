/*
 * Supplies the program's version as a fixed string through a static method; the constructor holds
 * no state.
 */
namespace Common
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    class VersionInfo
    {
        #region コンストラクタ
        public VersionInfo()
        {
        }
        #endregion

        /// <summary>
        /// バージョン
        /// </summary>
        public static string GetVersion()
        {
            return "v1.2";
        }
    }
}
