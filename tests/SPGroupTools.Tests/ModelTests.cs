/*
 * Checks the model classes against XML elements that Node parses from strings: RoleDefinition's
 * description of its BasePermissions flags, and SiteUser's CSV line.
 */
using System.Xml;
using SPGroupTools.Services;
using Xunit;

namespace SPGroupTools.Tests {
	/// <summary>
	/// The model classes built from the services' XML.
	/// </summary>
	public class ModelTests {
		private static XmlElement Node(string xml) {
			XmlDocument document = new XmlDocument();
			document.LoadXml(xml);
			return document.DocumentElement;
		}

		/// <summary>
		/// Names come out in RoleDefinition's fixed order, not the input order: the three flags
		/// give Open last, and FullMask expands to every named permission.
		/// </summary>
		[Theory]
		[InlineData("ViewListItems, Open, ViewPages", "アイテムの表示, ページの表示, 開く")]
		[InlineData("FullMask", "フル権限, リストの管理, チェックアウトを無視, アイテムの追加, アイテムの編集, アイテムの削除, アイテムの表示, アイテムの承認, アイテムを開く, バージョンの表示, バージョンの削除, 通知の作成, アプリケーション ページの表示, 権限の管理, 利用状況データの表示, サブサイトの作成, Web サイトの管理, ページの追加とカスタマイズ, テーマと枠線の適用, スタイル シートの適用, グループの作成, ディレクトリの参照, Self-Service Site Creation の使用, ページの表示, 権限の一覧, ユーザー情報の参照, 通知の管理, リモート インターフェイスの使用, クライアント統合機能の使用, 開く, 個人のユーザー情報の編集, 個人用ビューの管理, 個人用 Web パーツの追加/削除, 個人用 Web パーツの更新")]
		public void RoleBasePermissionsAreDescribed(string basePermissions, string expected) {
			RoleDefinition role = new RoleDefinition(Node(
				"<Role ID='1073741826' Name='Read' Description='' Order='4' Hidden='False' Type='Reader' BasePermissions='" + basePermissions + "' />"));

			Assert.Equal(expected, role.DescribePermissions());
		}

		[Fact]
		public void UserIsWrittenAsCsvLineInHeaderOrder() {
			SiteUser user = new SiteUser(Node(
				@"<User ID='11' Sid='S-1-5-21-1' LoginName='CONTOSO\sato' Name='佐藤 一郎' Email='sato@contoso.example' Notes='' IsSiteAdmin='True' IsDomainGroup='False' />"));

			// Only LoginName, Name, IsSiteAdmin and IsDomainGroup are written; ID, Sid, Email and
			// Notes are dropped, matching the CSV header that the import test writes.
			Assert.Equal(@"CONTOSO\sato,佐藤 一郎,True,False", user.ToCsvLine());
		}
	}
}
