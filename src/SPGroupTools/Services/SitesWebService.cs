using System;
using System.Net;

using SPGroupTools.SitesService;

namespace SPGroupTools.Services {
	/// <summary>
	/// Siteページにある Web サービスのラッパクラスを提供します。
	/// </summary>
	internal class SitesWebService : GroupServiceBase {
		/// <summary>
		/// Siteサービスプロキシ
		/// </summary>
		private Sites proxy = null;

		/// <summary>
		/// SitesWebService を初期化します。
		/// </summary>
		/// <param name="serverUrl">Web サービスの URL</param>
		/// <param name="ic">認証情報</param>
		public SitesWebService(string serverUrl, ICredentials ic) {
			this.proxy = new Sites();
			this.proxy.Url = BuildServiceUrl(serverUrl);
			this.proxy.Credentials = ic;
			// The normalized site address is stored through SetSPSiteUrl, not the raw input text.
			SetSPSiteUrl(NormalizeUrl(serverUrl));
		}

		/// <summary>
		/// 使用されているリソースを解放します。
		/// </summary>
		public override void Dispose() {
			// The constructor always creates the proxy, so it is not null here; it is disposed
			// before the base cleanup.
			this.proxy.Dispose();
			base.Dispose(this.disposed);
		}

		/// <summary>
		/// Webサービスのメインページの場所を定める URL を返します。
		/// </summary>
		/// <param name="serverUrl">初期化子に指定されたサーバーパス</param>
		/// <returns>Web サービスの URL</returns>
		protected override string BuildServiceUrl(string serverUrl) {
			// The service path is appended as is, so NormalizeUrl must return an address that ends
			// where a path can follow; every call goes to Sites.asmx under the site.
			return (NormalizeUrl(serverUrl) + "_vti_bin/Sites.asmx");
		}

		/// <summary>
		/// ウェブをエクスポートします。
		/// </summary>
		/// <param name="webUrl">サイトの URL</param>
		/// <param name="packageFileName">
		/// 移行パッケージのファイル名
		/// 使用しない場合は空の文字列を指定します
		/// </param>
		/// <param name="dataPath"></param>
		/// <param name="includeSubwebs"></param>
		/// <param name="includeUserSecurity"></param>
		/// <param name="overWrite"></param>
		/// <param name="cabSize"></param>
		/// <returns>
		/// エラー時は -1
		/// </returns>
		public int TryExportWeb(
			string webUrl,
			string packageFileName,
			string dataPath,
			bool includeSubwebs,
			bool includeUserSecurity,
			bool overWrite,
			int cabSize
			) {
			// The -1 stays when the proxy call throws, so a thrown call and a service reply of -1
			// look the same to callers; the exception text only goes to the console.
			int result = -1;
			try {
				result = proxy.ExportWeb(
					packageFileName, webUrl, dataPath,
					includeSubwebs, includeUserSecurity, overWrite, cabSize
				);
			}
			catch (Exception e) {
				Console.WriteLine(e.Message);
			}
			return result;
		}

		/// <summary>
		/// ウェブのエクスポート結果から、エラー内容を返します。
		/// </summary>
		/// <param name="result">エクスポート結果</param>
		/// <returns>エラー内容</returns>
		public string GetExportErrorMessage(int result) {
			// Codes not listed here, including the -1 from a thrown call, come back as the bare
			// number text.
			switch (result) {
				case 1:
					return "Pending: The operation is in progress.";
				case 4:
					return "InvalidExportUrl: The site specified in the webUrl is not accessible.";
				case 5:
					return "ExportFileNoAccess: The location specified in the dataPath is not accessible.";
				case 6:
					return "ExportWebNoAccess: The user does not have the open web permission and manage web permission in order to execute this operation successfully.";
				case 7:
					return "ExportError: An error other than the errors  listed in this table occurred during exporting the site.";
				case 8:
					return "UploadDataError: The content migration package file is not uploaded to the server successfully.";
				default:
					return result.ToString();
			}
		}

		/// <summary>
		/// ウェブのインポートを行います。
		/// </summary>
		/// <param name="webUrl"></param>
		/// <param name="packageFileName"></param>
		/// <param name="dataFiles"></param>
		/// <param name="logPath"></param>
		/// <param name="includeUserSecurity"></param>
		/// <param name="overWrite"></param>
		public void ImportWeb(
			string webUrl,
			string packageFileName,
			string[] dataFiles,
			string logPath,
			bool includeUserSecurity,
			bool overWrite
			) {		
			// Unlike TryExportWeb, exceptions from the proxy are not caught and reach the caller.
			proxy.ImportWeb(
				packageFileName, webUrl, dataFiles,
				logPath, includeUserSecurity, overWrite
			);
		}

		/// <summary>
		/// Siteのテンプレートを取得する。
		/// </summary>
		public void LoadSiteTemplates() {
			Template[] templateNameList;
			proxy.GetSiteTemplates(1041, out templateNameList);
		}
	}
}
