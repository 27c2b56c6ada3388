/*
 * Reads one user or group member from the attributes of an XML node and exposes the values
 * read-only. The constructor always sets the ID, mask and both flags. It fills either the login
 * name or the group name, so the other one stays empty.
 */
using System;
using System.Xml;

namespace SPGroupTools.Services {
	/// <summary>
	/// 所有するユーザー情報、またはユーザー群のインスタンス情報
	/// </summary>
	internal class GroupMember {
		#region フィールド & プロパティ
		/// <summary>
		/// ユーザー情報が使用できる項目かどうか
		/// </summary>
		private bool isMemberIsUser = false;
		public bool IsUser { get { return this.isMemberIsUser; } }

		/// <summary>
		/// グローバルなユーザー情報またはグループかどうか
		/// </summary>
		private bool isMemberGlobal = false;
		public bool IsGlobal { get { return this.isMemberGlobal; } }

		/// <summary>
		/// ユーザー情報の ID
		/// </summary>
		private int memberID = -1;
		public int MemberId { get { return this.memberID; } }

		/// <summary>
		/// ユーザーグループのマスク値
		/// </summary>
		private int mask = -1;
		public int Mask { get { return this.mask; } }

		/// <summary>
		/// ユーザーグループの名前
		/// </summary>
		private string groupName = string.Empty;
		public string GroupName { get { return this.groupName; } }

		/// <summary>
		/// ユーザーのログイン名
		/// </summary>
		private string userLogin = string.Empty;
		public string UserLogin { get { return this.userLogin; } }
		#endregion

		#region コンストラクタ
		/// <summary>
		/// 指定した XmlNode 情報から新しいインスタスを初期化します。
		/// </summary>
		/// <param name="user">ユーザーまたはグループ情報の含まれたノード</param>
		public GroupMember(XmlNode user) {
			// Every attribute read here must exist, or .Value is read on null and throws.
			// MemberIsUser must parse as a Boolean, for example "True" or "false". With "True",
			// only UserLogin is read and GroupName is never looked up.
			this.memberID = Int32.Parse(user.Attributes["MemberID"].Value);
			this.mask = Int32.Parse(user.Attributes["Mask"].Value);
			this.isMemberIsUser = Boolean.Parse(user.Attributes["MemberIsUser"].Value);
			this.isMemberGlobal = Boolean.Parse(user.Attributes["MemberGlobal"].Value);
			if (this.isMemberIsUser) {
				this.userLogin = user.Attributes["UserLogin"].Value;
			}
			else {
				this.groupName = user.Attributes["GroupName"].Value;
			}
		}
		#endregion
	}
}
