/*
 * Represents one role definition read from an XML node's attributes and turns its permission flags
 * into a comma-separated list of Japanese labels for display. The constructor reads every
 * attribute eagerly. A node missing any of them, or with an ID, Order or Hidden value that does
 * not parse, throws, and no object is created. DescribePermissions only reads the flags stored at
 * construction, and the remaining members are plain getters over the parsed values.
 */
using System;
using System.Text;

namespace SPGroupTools.Services
{
	internal partial class RoleDefinition
	{
		private bool hidden;

		private SharePointBasePermisions basePermissions;

		/// <summary>
		/// The -1 and empty-string initializers never show through, because the only constructor
		/// either assigns every field or throws.
		/// </summary>
		private int id = -1;

		private string name = string.Empty;

		private string description = string.Empty;

		private int order = -1;

		private string type = string.Empty;

		/// <summary>
		/// Expects a node whose attributes include ID, Name, Description, Order, Hidden, Type and
		/// BasePermissions. The attribute names are matched case-sensitively.
		/// </summary>
		public RoleDefinition(System.Xml.XmlNode node)
		{
			// A missing attribute makes the indexer return null, so the .Value access throws
			// NullReferenceException. int.Parse throws FormatException on non-numeric text.
			this.id = int.Parse(node.Attributes["ID"].Value);
			this.name = node.Attributes["Name"].Value;
			this.description = node.Attributes["Description"].Value;
			this.order = int.Parse(node.Attributes["Order"].Value);
			// bool.Parse accepts True or False in any letter case, with surrounding whitespace,
			// and throws on other text such as 1 or yes.
			this.hidden = bool.Parse(node.Attributes["Hidden"].Value);
			this.type = node.Attributes["Type"].Value;
			// The raw BasePermissions attribute text is turned into flags by ParseBasePermissions; the
			// flag checks in DescribePermissions depend on that result.
			this.basePermissions = this.ParseBasePermissions(node.Attributes["BasePermissions"].Value);
		}

		/// <summary>
		/// Tests each permission flag in a fixed sequence and appends its label when every bit of
		/// that flag is set, so a multi-bit flag matches only if all of its bits are present. The
		/// result is an empty string when no test matches. Matching FullMask does not stop the
		/// later tests, so each other flag whose bits are also present still adds its own label
		/// after the full-permission label.
		/// </summary>
		public string DescribePermissions()
		{
			StringBuilder stringBuilder = new StringBuilder();
			// The order of these tests sets the order of the labels in the output, so where a new
			// check is inserted decides where its label appears.
			if ((this.basePermissions & SharePointBasePermisions.FullMask) == SharePointBasePermisions.FullMask)
			{
				stringBuilder.Append("フル権限");
			}
			// Each block from here on repeats one pattern: test all bits of one flag, add a
			// separator if text already exists, then append that flag's label.
			if ((this.basePermissions & SharePointBasePermisions.ManageLists) == SharePointBasePermisions.ManageLists)
			{
				// The separator is written only when text already exists, which keeps a comma off
				// the front of the first label. For example, if the only matching tests were
				// ViewListItems and then Open, the result would be アイテムの表示, 開く.
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("リストの管理");
			}
			if ((this.basePermissions & SharePointBasePermisions.CancelCheckout) == SharePointBasePermisions.CancelCheckout)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("チェックアウトを無視");
			}
			if ((this.basePermissions & SharePointBasePermisions.AddListItems) == SharePointBasePermisions.AddListItems)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("アイテムの追加");
			}
			if ((this.basePermissions & SharePointBasePermisions.EditListItems) == SharePointBasePermisions.EditListItems)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("アイテムの編集");
			}
			if ((this.basePermissions & SharePointBasePermisions.DeleteListItems) == SharePointBasePermisions.DeleteListItems)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("アイテムの削除");
			}
			if ((this.basePermissions & SharePointBasePermisions.ViewListItems) == SharePointBasePermisions.ViewListItems)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("アイテムの表示");
			}
			if ((this.basePermissions & SharePointBasePermisions.ApproveItems) == SharePointBasePermisions.ApproveItems)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("アイテムの承認");
			}
			if ((this.basePermissions & SharePointBasePermisions.OpenItems) == SharePointBasePermisions.OpenItems)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("アイテムを開く");
			}
			if ((this.basePermissions & SharePointBasePermisions.ViewVersions) == SharePointBasePermisions.ViewVersions)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("バージョンの表示");
			}
			if ((this.basePermissions & SharePointBasePermisions.DeleteVersions) == SharePointBasePermisions.DeleteVersions)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("バージョンの削除");
			}
			if ((this.basePermissions & SharePointBasePermisions.CreateAlerts) == SharePointBasePermisions.CreateAlerts)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("通知の作成");
			}
			if ((this.basePermissions & SharePointBasePermisions.ViewFormPages) == SharePointBasePermisions.ViewFormPages)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("アプリケーション ページの表示");
			}
			if ((this.basePermissions & SharePointBasePermisions.ManagePermissions) == SharePointBasePermisions.ManagePermissions)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("権限の管理");
			}
			if ((this.basePermissions & SharePointBasePermisions.ViewUsageData) == SharePointBasePermisions.ViewUsageData)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("利用状況データの表示");
			}
			if ((this.basePermissions & SharePointBasePermisions.ManageSubwebs) == SharePointBasePermisions.ManageSubwebs)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("サブサイトの作成");
			}
			if ((this.basePermissions & SharePointBasePermisions.ManageWeb) == SharePointBasePermisions.ManageWeb)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("Web サイトの管理");
			}
			if ((this.basePermissions & SharePointBasePermisions.AddAndCustomizePages) == SharePointBasePermisions.AddAndCustomizePages)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("ページの追加とカスタマイズ");
			}
			if ((this.basePermissions & SharePointBasePermisions.ApplyThemeAndBorder) == SharePointBasePermisions.ApplyThemeAndBorder)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("テーマと枠線の適用");
			}
			if ((this.basePermissions & SharePointBasePermisions.ApplyStyleSheets) == SharePointBasePermisions.ApplyStyleSheets)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("スタイル シートの適用");
			}
			if ((this.basePermissions & SharePointBasePermisions.CreateGroups) == SharePointBasePermisions.CreateGroups)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("グループの作成");
			}
			if ((this.basePermissions & SharePointBasePermisions.BrowseDirectories) == SharePointBasePermisions.BrowseDirectories)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("ディレクトリの参照");
			}
			if ((this.basePermissions & SharePointBasePermisions.CreateSSCSite) == SharePointBasePermisions.CreateSSCSite)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("Self-Service Site Creation の使用");
			}
            if ((this.basePermissions & SharePointBasePermisions.ViewPages) == SharePointBasePermisions.ViewPages)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("ページの表示");
			}
			if ((this.basePermissions & SharePointBasePermisions.EnumeratePermissions) == SharePointBasePermisions.EnumeratePermissions)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("権限の一覧");
			}
			if ((this.basePermissions & SharePointBasePermisions.BrowseUserInfo) == SharePointBasePermisions.BrowseUserInfo)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("ユーザー情報の参照");
			}
			if ((this.basePermissions & SharePointBasePermisions.ManageAlerts) == SharePointBasePermisions.ManageAlerts)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("通知の管理");
			}
			if ((this.basePermissions & SharePointBasePermisions.UseRemoteAPIs) == SharePointBasePermisions.UseRemoteAPIs)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("リモート インターフェイスの使用");
			}
			if ((this.basePermissions & SharePointBasePermisions.UseClientIntegration) == SharePointBasePermisions.UseClientIntegration)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("クライアント統合機能の使用");
			}
			if ((this.basePermissions & SharePointBasePermisions.Open) == SharePointBasePermisions.Open)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("開く");
			}
			if ((this.basePermissions & SharePointBasePermisions.EditMyUserInfo) == SharePointBasePermisions.EditMyUserInfo)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("個人のユーザー情報の編集");
			}
			if ((this.basePermissions & SharePointBasePermisions.ManagePersonalViews) == SharePointBasePermisions.ManagePersonalViews)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("個人用ビューの管理");
			}
			if ((this.basePermissions & SharePointBasePermisions.AddDelPrivateWebParts) == SharePointBasePermisions.AddDelPrivateWebParts)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("個人用 Web パーツの追加/削除");
			}
			if ((this.basePermissions & SharePointBasePermisions.UpdatePersonalWebParts) == SharePointBasePermisions.UpdatePersonalWebParts)
			{
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(", ");
				}
				stringBuilder.Append("個人用 Web パーツの更新");
			}
			// No trailing separator can appear, because each separator is written before a label
			// rather than after it.
			return stringBuilder.ToString();
		}

		public int Id
		{
			get
			{
				return this.id;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
		}

		public int Order
		{
			get
			{
				return this.order;
			}
		}

		public bool Hidden
		{
			get
			{
				return this.hidden;
			}
		}

		public string Type
		{
			get
			{
				return this.type;
			}
		}

		/// <summary>
		/// Returns the flags parsed at construction, the same value the tests in
		/// DescribePermissions read.
		/// </summary>
		public SharePointBasePermisions BasePermissions
		{
			get
			{
				return this.basePermissions;
			}
		}
	}
}
