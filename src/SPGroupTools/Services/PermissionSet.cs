using System;
using System.Net;

using SPGroupTools.PermissionsService;

namespace SPGroupTools.Services {
	/// <summary>
	/// Permissions.asmx のラッパクラスを提供します。
	/// </summary>
	internal class PermissionSet : GroupServiceBase {
		/// <summary>
		/// Permissionsサービスプロキシ
		/// </summary>
		private Permissions proxy = null;

		/// <summary>
		/// PermissionSet を初期化します。サーバーへの要求は行いません。
		/// </summary>
		/// <param name="serverUrl">サイトの URL</param>
		/// <param name="ic">認証情報</param>
		public PermissionSet(string serverUrl, ICredentials ic) {
			this.proxy = new Permissions();
			this.proxy.Credentials = ic;
			this.proxy.PreAuthenticate = true;
			SetSPSiteUrl(NormalizeUrl(serverUrl));
		}

		/// <summary>
		/// Webサービスのメインページの場所を定める URL を返します。
		/// </summary>
		/// <param name="serverUrl">初期化子に指定されたサーバーパス</param>
		/// <returns>Web サービスの URL</returns>
		protected override string BuildServiceUrl(string serverUrl) {
			return (NormalizeUrl(serverUrl) + "_vti_bin/Permissions.asmx");
		}

		/// <summary>
		/// オブジェクトに割り当てられた権限を取得します。
		/// </summary>
		/// <param name="objectName">リスト名またはサイト名</param>
		/// <param name="objectType">"List" または "Web"</param>
		/// <returns>取得に失敗した場合は null</returns>
		public GroupMember[] SelectRoleAssignments(string objectName, string objectType) {
			try {
				// URL として読めないアドレスでも初期化できるよう、URL は呼び出し時に設定する
				this.proxy.Url = BuildServiceUrl(this.SPSiteUrl);
				return ReadElements(this.proxy.GetPermissionCollection(objectName, objectType), "Permission", node => new GroupMember(node));
			}
			catch {
				return null;
			}
		}
	}
}
