using System;
using System.Net;

using SPGroupTools.UserGroupService;

namespace SPGroupTools.Services {
	/// <summary>
	/// UserGroup.asmx のラッパクラスを提供します。
	/// </summary>
	internal class UserGroupClient : GroupServiceBase {
		/// <summary>
		/// UserGroupサービスプロキシ
		/// </summary>
		private UserGroup proxy = null;

		/// <summary>
		/// 初期化に失敗したかどうか
		/// </summary>
		private bool initFailed = false;
		public bool InitFailed { get { return this.initFailed; } }

		/// <summary>
		/// 初期化に失敗した時のエラーメッセージ
		/// </summary>
		private string errorMessage = string.Empty;
		public string ErrorMessage { get { return this.errorMessage; } }

		/// <summary>
		/// 接続しているユーザー
		/// </summary>
		private SiteUser currentUser = null;
		public SiteUser CurrentUser { get { return this.currentUser; } }

		/// <summary>
		/// サイトのグループ
		/// </summary>
		private SiteGroup[] siteGroups = null;
		public SiteGroup[] SiteGroups { get { return this.siteGroups; } }

		/// <summary>
		/// サイトのロール
		/// </summary>
		private RoleDefinition[] roles = null;
		public RoleDefinition[] Roles { get { return this.roles; } }

		/// <summary>
		/// 接続に使用している認証情報
		/// </summary>
		public ICredentials Credentials { get { return this.proxy.Credentials; } }

		/// <summary>
		/// Windows 統合認証で UserGroupClient を初期化します。
		/// </summary>
		/// <param name="url">サイトの URL</param>
		public UserGroupClient(string url)
			: this(url, CredentialCache.DefaultCredentials) {
		}

		/// <summary>
		/// 入力されたユーザー情報で UserGroupClient を初期化します。
		/// </summary>
		/// <param name="url">サイトの URL</param>
		/// <param name="userId">ユーザーID (Domain\User)</param>
		/// <param name="password">パスワード</param>
		public UserGroupClient(string url, string userId, string password)
			: this(url, new NetworkCredential(userId, password)) {
		}

		/// <summary>
		/// 接続しているユーザー、サイトのロールとグループを読み込みます。
		/// </summary>
		private UserGroupClient(string url, ICredentials ic) {
			SetSPSiteUrl(NormalizeUrl(url));
			this.proxy = new UserGroup();
			this.proxy.Credentials = ic;
			// 入力されたユーザー情報は最初の要求から送る
			this.proxy.PreAuthenticate = true;
			try {
				// URL として読めないアドレスはここで例外になる
				this.proxy.Url = BuildServiceUrl(url);
				this.currentUser = ReadElements(this.proxy.GetCurrentUserInfo(), "User", node => new SiteUser(node))[0];
				this.roles = ReadElements(this.proxy.GetRoleCollectionFromWeb(), "Role", node => new RoleDefinition(node));
				this.siteGroups = ReadElements(this.proxy.GetGroupCollectionFromSite(), "Group", node => new SiteGroup(node));
			}
			catch (Exception e) {
				this.initFailed = true;
				this.errorMessage = e.Message;
			}
		}

		/// <summary>
		/// Webサービスのメインページの場所を定める URL を返します。
		/// </summary>
		/// <param name="serverUrl">初期化子に指定されたサーバーパス</param>
		/// <returns>Web サービスの URL</returns>
		protected override string BuildServiceUrl(string serverUrl) {
			return (NormalizeUrl(serverUrl) + "_vti_bin/UserGroup.asmx");
		}

		/// <summary>
		/// グループに所属するユーザーを取得します。
		/// </summary>
		/// <param name="groupName">グループ名</param>
		/// <returns>取得に失敗した場合は null</returns>
		public SiteUser[] GetUsersInGroup(string groupName) {
			try {
				return ReadElements(this.proxy.GetUserCollectionFromGroup(groupName), "User", node => new SiteUser(node));
			}
			catch {
				return null;
			}
		}

		/// <summary>
		/// グループに割り当てられたロールを取得します。
		/// </summary>
		/// <param name="groupName">グループ名</param>
		/// <returns>取得に失敗した場合は null</returns>
		public RoleDefinition[] GetRolesForGroup(string groupName) {
			try {
				return ReadElements(this.proxy.GetRoleCollectionFromGroup(groupName), "Role", node => new RoleDefinition(node));
			}
			catch {
				return null;
			}
		}

		/// <summary>
		/// ユーザーをグループに追加します。
		/// </summary>
		public bool AddUserToGroup(SiteGroup group, SiteUser user) {
			return TryCall(() => this.proxy.AddUserCollectionToGroup(group.Name, user.ToXml()));
		}

		/// <summary>
		/// ユーザーをグループから削除します。
		/// </summary>
		public bool RemoveUserFromGroup(SiteGroup group, SiteUser user) {
			return TryCall(() => this.proxy.RemoveUserFromGroup(group.Name, user.LoginName));
		}

		/// <summary>
		/// ユーザーの名前、電子メール、メモを更新します。
		/// </summary>
		public bool UpdateUserInfo(SiteUser user) {
			return TryCall(() => this.proxy.UpdateUserInfo(user.LoginName, user.Name, user.Email, user.Notes));
		}

		/// <summary>
		/// グループにロールを割り当てます。
		/// </summary>
		public bool AddGroupPermissions(RoleDefinition role, SiteGroup group) {
			return TryCall(() => this.proxy.AddGroupToRole(role.Name, group.Name));
		}

		/// <summary>
		/// グループからロールを外します。
		/// </summary>
		public bool RemoveGroupFromRole(RoleDefinition role, SiteGroup group) {
			return TryCall(() => this.proxy.RemoveGroupFromRole(role.Name, group.Name));
		}

		/// <summary>
		/// Web サービスを呼び出し、サービスが拒否した場合は false を返します。
		/// </summary>
		private bool TryCall(Action call) {
			try {
				call();
			}
			catch {
				return false;
			}
			return true;
		}
	}
}
