using System;
using System.Xml;

namespace SPGroupTools.Services {
	/// <summary>
	/// SharePoint の Web サービスラッパの基本クラスです。
	/// </summary>
	internal abstract class GroupServiceBase : IDisposable {
		/// <summary>
		/// リソースが解放されたかどうか
		/// </summary>
		protected bool disposed = false;

		/// <summary>
		/// 接続先サイトのアドレス (正規化済み)
		/// </summary>
		private string spSiteUrl = string.Empty;
		public string SPSiteUrl { get { return this.spSiteUrl; } }

		/// <summary>
		/// Webサービスのメインページの場所を定める URL を返します。
		/// </summary>
		/// <param name="serverUrl">初期化子に指定されたサーバーパス</param>
		/// <returns>Web サービスの URL</returns>
		protected abstract string BuildServiceUrl(string serverUrl);

		/// <summary>
		/// サイトのアドレスを前後の空白を除いた "/" で終わる形にします。
		/// </summary>
		/// <param name="serverUrl">入力されたサイトのアドレス</param>
		/// <returns>"_vti_bin/..." を続けられるアドレス</returns>
		protected string NormalizeUrl(string serverUrl) {
			string url = serverUrl.Trim();
			if (!url.EndsWith("/")) {
				url += "/";
			}
			return url;
		}

		/// <summary>
		/// SPSiteUrl の値を設定します。
		/// </summary>
		protected void SetSPSiteUrl(string value) {
			this.spSiteUrl = value;
		}

		/// <summary>
		/// Web サービスの戻り値から、指定したローカル名の要素をすべて読み込みます。
		/// </summary>
		/// <param name="result">Web サービスの戻り値</param>
		/// <param name="localName">要素のローカル名</param>
		/// <param name="create">要素からインスタンスを作成する処理</param>
		protected static T[] ReadElements<T>(XmlNode result, string localName, Func<XmlNode, T> create) {
			XmlNodeList nodes = result.SelectNodes(".//*[local-name()='" + localName + "']");
			T[] items = new T[nodes.Count];
			for (int i = 0; i < nodes.Count; i++) {
				items[i] = create(nodes[i]);
			}
			return items;
		}

		/// <summary>
		/// 使用されているリソースを解放します。
		/// </summary>
		public virtual void Dispose() {
			this.Dispose(true);
		}

		/// <summary>
		/// 使用されているリソースを解放します。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected virtual void Dispose(bool disposing) {
			this.disposed = true;
		}
	}
}
