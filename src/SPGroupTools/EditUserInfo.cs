using System;
using System.Windows.Forms;

namespace SPGroupTools {
	/// <summary>
	/// ユーザー情報を編集する画面
	/// </summary>
	public partial class EditUserInfo : Form {
		public EditUserInfo() {
			InitializeComponent();
		}

		/// <summary>
		/// 評価版かどうか (タイトルに評価版を表示します)
		/// </summary>
		public bool IsTrial {
			set { this.Text = (value ? "【評価版】" : string.Empty) + "ユーザー情報の編集"; }
		}

		/// <summary>
		/// ログイン名 (編集できません)
		/// </summary>
		public string LoginName {
			get { return this.txtLoginName.Text; }
			set { this.txtLoginName.Text = value; }
		}

		/// <summary>
		/// 表示名
		/// </summary>
		public string UserName {
			get { return this.txtUserName.Text; }
			set { this.txtUserName.Text = value; }
		}

		/// <summary>
		/// 電子メール
		/// </summary>
		public string UserEMail {
			get { return this.txtUserEMail.Text; }
			set { this.txtUserEMail.Text = value; }
		}

		/// <summary>
		/// メモ
		/// </summary>
		public string UserNotes {
			get { return this.txtUserNotes.Text; }
			set { this.txtUserNotes.Text = value; }
		}

		/// <summary>
		/// 「OK」ボタン以外で閉じられたかどうか
		/// </summary>
		public bool IsCancel {
			get { return this.DialogResult != DialogResult.OK; }
		}
	}
}
