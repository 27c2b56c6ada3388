using System;

namespace Common {
	/// <summary>
	/// Url設定保持クラス
	/// </summary>
	class SavedConnection {
		/// <summary>
		/// URL
		/// </summary>
		private string url = string.Empty;

		public string Url {
			get {
				return this.url;
			}
		}

		/// <summary>
		/// ログイン名
		/// </summary>
		private string login = string.Empty;

		public string Login {
			get {
				return this.login;
			}
		}

		/// <summary>
		/// 値を渡して初期化
		/// </summary>
		/// <param name="url">Url</param>
		/// <param name="login">ログイン名</param>
		public SavedConnection(string url, string login) {
			this.url = url;
			this.login = login;
		}

		/// <summary>
		/// カンマで区切られた文字列から初期化する
		/// </summary>
		/// <param name="str">カンマで区切られた文字列</param>
		public SavedConnection(string str) {
			// The text is split at every comma, so a URL or login that contains a comma is cut,
			// and fields after the second are ignored. An empty string gives an empty URL.
			string[] values = str.Split(',');
			if (!object.ReferenceEquals(values, null)) {
				if (values.Length >= 1) {
					this.url = values[0];
				}
				if (values.Length >= 2) {
					this.login = values[1];
				}
			}
		}

		/// <summary>
		/// URL、ログイン名、保存日時をカンマで区切った文字列
		/// </summary>
		/// <returns>保存する 1 行</returns>
		public string UrlAndTime() {
			return this.url + "," + this.login + "," + DateTime.Now.ToString("s");
		}

		/// <summary>
		/// URL
		/// </summary>
		/// <returns></returns>
		public override string ToString() {
			// The combo box shows items through this, so only the address appears and the login
			// stays hidden.
			return this.url;
		}
	}
}
