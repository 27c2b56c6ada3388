/*
 * Runs the connection dialog for a SharePoint site. On load it creates the data file store and
 * license validator, sets the title and the connect button from the license status, and fills the
 * URL combo with saved entries. The connect handler builds a UserGroupClient from the URL and the
 * chosen authentication, then a PermissionSet with that client's credentials. It stops on an init
 * failure or a declined admin warning, may save the URL, and closes. The caller reads the results
 * through UserGroup(), Permissions() and License().
 */
using System;
using System.Windows.Forms;
using System.Net;

using SPGroupTools.Services;
using Common;

namespace SPGroupTools {
	/// <summary>
	/// 接続を行う画面
	/// </summary>
	public partial class LogOn : Form {
		/// <summary>
		/// グループ取得サービスラッパ
		/// </summary>
		private UserGroupClient userGroup = null;

		/// <summary>
		/// Rebuilt on every connect attempt from the typed URL and the credentials taken from
		/// userGroup.
		/// </summary>
		private PermissionSet permissions = null;

		/// <summary>
		/// ライセンス管理
		/// </summary>
		private DataFileStore dataFileStore = null;

		/// <summary>
		/// Created in LogOn_Load and replaced after the license dialog; its LicenseStatus drives
		/// TitleSetting.
		/// </summary>
		private LicenseValidator licenseState = null;

		/// <summary>
		/// アクセスしたサーバー(私的)が持つ認証情報
		/// </summary>
		private ICredentials loginCredential = null;

		public LogOn() {
			InitializeComponent();
		}

		/// <summary>
		/// UserGroupClient を取得します。
		/// </summary>
		/// <returns></returns>
		public object UserGroup() {
			return this.userGroup;
		}

		/// <summary>
		/// PermissionSet を取得します。
		/// </summary>
		/// <returns></returns>
		public object Permissions() {
			return this.permissions;
		}

		/// <summary>
		/// Returns null until LogOn_Load has created the validator.
		/// </summary>
		public object License() {
			if (object.ReferenceEquals(this.licenseState, null)) {
				return null;
			}
			return this.licenseState;
		}

		/// <summary>
		/// 「キャンセル」ボタン下による Form の終了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// 接続するボタンの動き
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnConnect_Click(object sender, EventArgs e) {
			// Only an empty string is rejected; a URL made of spaces passes through to
			// UserGroupClient.
			if (this.cmbUrl.Text.Length <= 0) {
				MessageBox.Show("URLが未入力です。");
				return;
			}

			// Disabling the form blocks a second click while connecting; every early return below
			// enables it again.
			this.Enabled = false;

			if (this.radioWindowsAuth.Checked) {
				this.userGroup = new UserGroupClient(this.cmbUrl.Text);
			}
			else {
				this.userGroup = new UserGroupClient(this.cmbUrl.Text, this.textUserId.Text, this.textPassword.Text);
			}
			// PermissionSet gets the client's own credentials, so both use the same identity under
			// either authentication mode.
			this.loginCredential = this.userGroup.Credentials;
			// ユーザーグループからログイン接続
			this.permissions = new PermissionSet(cmbUrl.Text, this.loginCredential);

			// Checked only after PermissionSet is built; an empty ErrorMessage falls back to the
			// generic text.
			if (this.userGroup.InitFailed) {
				if (this.userGroup.ErrorMessage == string.Empty) {
					MessageBox.Show("UserGroup:サーバーへアクセスできませんでした。");
				}
				else {
					MessageBox.Show(this.userGroup.ErrorMessage);
				}
				this.Enabled = true;
				return;
			}

			// 対象のサイトの管理者権限を持っているかどうか
			if (!this.userGroup.CurrentUser.IsSiteAdmin) {
				// Button2 makes Cancel the default. Cancel clears userGroup and keeps the dialog
				// open; OK goes on to the URL history step.
				DialogResult dr = MessageBox.Show(
					"サイトの管理者ではありません\n権限が足りない可能性があります。",
					"", MessageBoxButtons.OKCancel,
					MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2
				);
				// 無視をしないなら
				if (dr == DialogResult.Cancel) {
					this.userGroup = null;
					this.Enabled = true;
					return;
				}
			}


			#region URL保存部分
			// 現在、リストに登録されているURLかどうか
			bool isRegistUrl = true;
			// Matching uses SPSiteUrl, the same value that is saved below, as an exact
			// case-sensitive string comparison.
			SavedConnection[] list = this.dataFileStore.LoadUrlHistory();
			// URL : Login, Value のリスト
			if (list != null) {
				foreach (SavedConnection l in list) {
					// リストにあるURLと同じ場合
					if (this.userGroup.SPSiteUrl == l.Url) {
						isRegistUrl = false;
						break;
					}
				}
			}

			if (isRegistUrl) {
				DialogResult dr = MessageBox.Show(
					"URLを保存しますか？",
					"SharePoint Group ユーザー管理", MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2
				);
				if (dr == DialogResult.Yes) {
					SavedConnection url = null;

					// Basic 認証を使用する場合はログイン名も登録する
					if (this.radioBasicAuth.Checked) {
						// Only the login name is stored, never the password; under Windows
						// authentication the login is left empty.
						url = new SavedConnection(this.userGroup.SPSiteUrl, this.textUserId.Text);
					}
					else {
						url = new SavedConnection(this.userGroup.SPSiteUrl, string.Empty);
					}
					this.dataFileStore.SaveUrlEntry(url);
				}
			}
			#endregion URL保存部分

			// Mono では無効なフォームの Close が無視されるため、有効に戻してから閉じる
			this.Enabled = true;
			this.Close();
		}

		/// <summary>
		/// ラジオボタンによって、Basic認証情報の表示制御
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioBasicAuth_CheckedChanged(object sender, EventArgs e) {
			// Enter maps to Connect only while basic authentication is selected; after switching
			// back to Windows authentication AcceptButton is null.
			if (this.radioBasicAuth.Checked) {
				this.panelBasicAuth.Enabled = true;
				this.AcceptButton = this.btnConnect;
			}
			else {
				this.panelBasicAuth.Enabled = false;
				this.AcceptButton = null;
			}
		}

		/// <summary>
		/// The store must exist before LicenseValidator, which takes it, and the validator before
		/// TitleSetting reads it.
		/// </summary>
		private void LogOn_Load(object sender, EventArgs e) {
			// URL取得のためのイニシャライズ
			this.dataFileStore = new DataFileStore();
			this.licenseState = new LicenseValidator(this.dataFileStore);
			this.TitleSetting();
			SavedConnection[] list = this.dataFileStore.LoadUrlHistory();
			if (list != null) {
				foreach (SavedConnection l in list) {
					// Items stay SavedConnection objects, shown through ToString as the URL, so
					// cmbUrl_SelectedIndexChanged can cast them back.
					this.cmbUrl.Items.Add(l);
				}
			}
		}

		/// <summary>
		/// ライセンス状態にして、タイトルやら入力済ボタンの使用可表示をします。
		/// </summary>
		private void TitleSetting() {
			// A positive status means licensed. -2 means trial with Connect disabled. Any other
			// value, such as 0 or -1, is trial with Connect enabled.
			if (this.licenseState.LicenseStatus > 0) {
				this.Text = "SharePointユーザー管理ツール" + VersionInfo.GetVersion();
				this.btnConnect.Enabled = true;
			}
			else if (this.licenseState.LicenseStatus == -2) {
				this.Text = "【Trial】SharePointユーザー管理ツール" + VersionInfo.GetVersion();
				this.btnConnect.Enabled = false;
			}
			else {
				this.Text = "【Trial】SharePointユーザー管理ツール" + VersionInfo.GetVersion();
				this.btnConnect.Enabled = true;
			}
		}

		/// <summary>
		/// ライセンス画面で入力をして、開放したかどうか
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblLinkLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// The validator is rebuilt whatever the dialog returns, so a newly entered license
			// takes effect at once.
			using (SettingLicense sl = new SettingLicense()) {
				sl.ShowDialog();
				// ライセンス状態を更新
				this.licenseState = new LicenseValidator(this.dataFileStore);
				this.TitleSetting();
			}
		}

		/// <summary>
		/// urlコンボで入力されている時の読み込み先を考える。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbUrl_SelectedIndexChanged(object sender, EventArgs e) {
			// Only exact SavedConnection items count. A stored login selects basic authentication,
			// whose CheckedChanged enables the panel, fills the user ID and focuses the password.
			// An empty login selects Windows authentication.
			if (this.cmbUrl.SelectedIndex > -1) {
				Object o = this.cmbUrl.Items[this.cmbUrl.SelectedIndex];
				// SavedConnectionと同じ場合
				if (typeof(SavedConnection) == o.GetType()) {
					SavedConnection url = (SavedConnection)o;
					// ログイン名を保持していたら、入力しましょう！という設定に
					if (url.Login != string.Empty) {
						this.radioBasicAuth.Checked = true;
						this.textUserId.Text = url.Login;
						if (this.textPassword.CanFocus) {
							this.textPassword.Focus();
						}
					}
					else {
						this.radioWindowsAuth.Checked = true;
					}
				}
			}
		}
	}
}
