using System;
using System.Net;

using SPGroupTools.SiteDataService;

namespace SPGroupTools.Services {
	/// <summary>
	/// SiteData.asmx のラッパクラスを提供します。
	/// </summary>
	internal class ListService : GroupServiceBase {
		/// <summary>
		/// SiteDataサービスプロキシ
		/// </summary>
		private SiteData proxy = null;

		/// <summary>
		/// ListService を初期化します。
		/// </summary>
		/// <param name="serverUrl">サイトの URL</param>
		/// <param name="ic">認証情報</param>
		public ListService(string serverUrl, ICredentials ic) {
			this.proxy = new SiteData();
			this.proxy.Url = BuildServiceUrl(serverUrl);
			this.proxy.Credentials = ic;
			this.proxy.PreAuthenticate = true;
			SetSPSiteUrl(NormalizeUrl(serverUrl));
		}

		/// <summary>
		/// 使用されているリソースを解放します。
		/// </summary>
		public override void Dispose() {
			this.proxy.Dispose();
			base.Dispose();
		}

		/// <summary>
		/// Webサービスのメインページの場所を定める URL を返します。
		/// </summary>
		/// <param name="serverUrl">初期化子に指定されたサーバーパス</param>
		/// <returns>Web サービスの URL</returns>
		protected override string BuildServiceUrl(string serverUrl) {
			return (NormalizeUrl(serverUrl) + "_vti_bin/SiteData.asmx");
		}

		/// <summary>
		/// サイトのリスト一覧を取得します。
		/// </summary>
		/// <returns>取得に失敗した場合は空の配列</returns>
		public ListInfo[] GetLists() {
			try {
				_sList[] lists;
				this.proxy.GetListCollection(out lists);
				ListInfo[] infos = new ListInfo[lists.Length];
				for (int i = 0; i < lists.Length; i++) {
					infos[i] = new ListInfo(lists[i]);
				}
				return infos;
			}
			catch {
				return new ListInfo[0];
			}
		}
	}
}
