/*
 * Drives the tool's service classes and parts of UserMaintenanceMain against a StubServer, which
 * xUnit starts fresh for each test on a free loopback port from site.xml, so every test sees the
 * unchanged data. Form tests set the private fields that LogOn would fill by reflection, then call
 * private handlers by name. CallAnswering accepts the dialogs a handler opens. The class shares a
 * collection with LicenseAndDataFileTests because one test here changes XDG_DATA_HOME.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using SharePointStub;
using SPGroupTools.Services;
using Xunit;

namespace SPGroupTools.Tests {
	/// <summary>
	/// Each job of the tool through its service classes, against the stand-in site on a free port.
	/// </summary>
	[Collection("LocalApplicationData")]
	public class SiteTests : IDisposable {
		/// <summary>
		/// The trailing slash matches the form that the client's SPSiteUrl is expected to take.
		/// </summary>
		private readonly string siteUrl = "http://127.0.0.1:" + FreePort() + "/sites/TeamSite/";
		private readonly StubServer server;

		public SiteTests() {
			this.server = new StubServer(this.siteUrl, "site.xml");
			this.server.Start();
		}

		public void Dispose() {
			this.server.Stop();
		}

		private static int FreePort() {
			// Port 0 lets the system pick an unused port; stopping at once frees it for
			// StubServer, or leaves nothing listening for the failure tests.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private static string NewFolder() {
			string folder = Path.Combine(Path.GetTempPath(), "SPGroupTools.Tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		private static SiteGroup Group(UserGroupClient client, string name) {
			return client.SiteGroups.Single(group => group.Name == name);
		}

		private static string[] Logins(UserGroupClient client, string group) {
			return client.GetUsersInGroup(group).Select(user => user.LoginName).ToArray();
		}

		/// <summary>
		/// The main form with what Form_Load takes from LogOn, connected to the group.
		/// </summary>
		private UserMaintenanceMain SignedInForm(string group) {
			// The client comes first because the credentials, SPSiteUrl and the group object are
			// all read through it.
			UserGroupClient client = new UserGroupClient(this.siteUrl);
			UserMaintenanceMain form = new UserMaintenanceMain();
			SetField(form, "userGroup", client);
			SetField(form, "credentials", client.Credentials);
			SetField(form, "permissions", new PermissionSet(this.siteUrl, client.Credentials));
			SetField(form, "spSiteUrl", client.SPSiteUrl);
			SetField(form, "spgInfo", Group(client, group));
			return form;
		}

		/// <summary>
		/// Calls a handler and presses the accept button of each dialog that it opens: Yes, OK, or
		/// Open on the FileName set before.
		/// </summary>
		private static void CallAnswering(Form form, string name) {
			// This is the Windows Forms timer; its ticks run on the message loop that ShowDialog
			// keeps pumping, so they fire while the handler waits on a modal dialog.
			using (Timer timer = new Timer { Interval = 200 }) {
				timer.Tick += (sender, e) => {
					foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(open => open.Modal).ToArray()) {
						dialog.AcceptButton.PerformClick();
					}
				};
				timer.Start();
				Call(form, name, form, EventArgs.Empty);
			}
		}

		private static object[] CellValues(DataGridView grid, string column) {
			// The new-row placeholder is left out, so only real rows are compared.
			return grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).Select(row => row.Cells[column].Value).ToArray();
		}

		private static object Field(Form form, string name) {
			return typeof(UserMaintenanceMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		private static void SetField(Form form, string name, object value) {
			typeof(UserMaintenanceMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
		}

		private static void Call(Form form, string name, params object[] args) {
			// The method is picked by the arguments' runtime types, so no argument may be null.
			typeof(UserMaintenanceMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null,
				args.Select(arg => arg.GetType()).ToArray(), null).Invoke(form, args);
		}

		[Fact]
		public void SignInReadsCurrentUserGroupsAndRoles() {
			// Surrounding spaces and a missing trailing slash are given on purpose, and SPSiteUrl
			// must come back trimmed with the slash.
			UserGroupClient client = new UserGroupClient("  " + this.siteUrl.TrimEnd('/') + " ");

			Assert.False(client.InitFailed);
			Assert.Equal(this.siteUrl, client.SPSiteUrl);
			// Without credentials, StubServer signs in the data file's WindowsUser.
			Assert.Equal(@"CONTOSO\spadmin", client.CurrentUser.LoginName);
			Assert.True(client.CurrentUser.IsSiteAdmin);
			Assert.Equal(new[] { "Team Site Owners", "Team Site Members", "Team Site Visitors" }, client.SiteGroups.Select(group => group.Name));
			Assert.Equal("Guest", client.Roles.Single(role => role.Name == "Limited Access").Type);
			Assert.Equal(5, client.Roles.Length);
		}

		[Fact]
		public void BasicSignInOfUserWhoIsNotSiteAdmin() {
			// StubServer takes the login before the colon and ignores the password.
			UserGroupClient client = new UserGroupClient(this.siteUrl, @"CONTOSO\sato", "password");

			Assert.False(client.InitFailed);
			Assert.Equal("佐藤 一郎", client.CurrentUser.Name);
			Assert.False(client.CurrentUser.IsSiteAdmin);
		}

		[Theory]
		[InlineData("http://127.0.0.1:{0}/sites/TeamSite/")]
		[InlineData("abc")]
		public void SignInToNoSiteFailsWithMessage(string address) {
			// The first case is a free port with nothing listening and the second is not an
			// address at all; both must set InitFailed and a message without throwing.
			address = string.Format(address, FreePort());
			UserGroupClient client = new UserGroupClient(address);
			// LogOn builds it before it checks InitFailed, so it must not throw either.
			new PermissionSet(address, client.Credentials);

			Assert.True(client.InitFailed);
			Assert.NotEqual(string.Empty, client.ErrorMessage);
			Assert.Null(client.SiteGroups);
		}

		[Fact]
		public void GroupMembersAreAddedAndRemoved() {
			UserGroupClient client = new UserGroupClient(this.siteUrl);
			SiteGroup members = Group(client, "Team Site Members");
			Assert.Equal(10, client.GetUsersInGroup(members.Name).Length);

			Assert.True(client.AddUserToGroup(members, new SiteUser(@"CONTOSO\sasaki")));
			Assert.True(client.RemoveUserFromGroup(members, new SiteUser(@"CONTOSO\sato")));

			string[] logins = Logins(client, members.Name);
			Assert.Contains(@"CONTOSO\sasaki", logins);
			Assert.DoesNotContain(@"CONTOSO\sato", logins);
			// Adding one member and removing another leaves the count at 10.
			Assert.Equal(10, logins.Length);
		}

		[Fact]
		public void RefusedGroupChangesReportFailure() {
			UserGroupClient client = new UserGroupClient(this.siteUrl);
			SiteGroup visitors = Group(client, "Team Site Visitors");

			// CONTOSO\nobody is not among the site's users and sato is not in Visitors, so both
			// calls fault in StubServer; the client turns those faults into false or null.
			Assert.False(client.AddUserToGroup(visitors, new SiteUser(@"CONTOSO\nobody")));
			Assert.False(client.RemoveUserFromGroup(visitors, new SiteUser(@"CONTOSO\sato")));
			Assert.Null(client.GetUsersInGroup("No Such Group"));
			Assert.Null(client.GetRolesForGroup("No Such Group"));
			// Visitors keeps its two members in the data file's order after the refused calls.
			Assert.Equal(new[] { @"CONTOSO\yoshida", @"CONTOSO\yamada" }, Logins(client, visitors.Name));
		}

		[Fact]
		public void UserInfoIsUpdated() {
			UserGroupClient client = new UserGroupClient(this.siteUrl);
			// The first visitor is CONTOSO\yoshida.
			SiteUser user = client.GetUsersInGroup("Team Site Visitors")[0];
			user.Name = "吉田 剛志";
			user.Email = "t.yoshida@contoso.example";
			user.Notes = "経理部";

			Assert.True(client.UpdateUserInfo(user));

			SiteUser read = client.GetUsersInGroup("Team Site Visitors")[0];
			Assert.Equal(new[] { "吉田 剛志", "t.yoshida@contoso.example", "経理部" }, new[] { read.Name, read.Email, read.Notes });
			// StubServer's Find faults on the unknown login, so UpdateUserInfo returns false.
			Assert.False(client.UpdateUserInfo(new SiteUser(@"CONTOSO\nobody")));
		}

		[Fact]
		public void GroupRolesAreAddedAndRemoved() {
			UserGroupClient client = new UserGroupClient(this.siteUrl);
			SiteGroup members = Group(client, "Team Site Members");
			Assert.Equal(new[] { "Contribute" }, client.GetRolesForGroup(members.Name).Select(role => role.Name));

			Assert.True(client.AddGroupPermissions(client.Roles.Single(role => role.Name == "Read"), members));
			// Adding Read and removing Contribute leaves Read as the group's only role.
			Assert.True(client.RemoveGroupFromRole(client.Roles.Single(role => role.Name == "Contribute"), members));

			Assert.Equal(new[] { "Read" }, client.GetRolesForGroup(members.Name).Select(role => role.Name));
		}

		[Theory]
		[InlineData("Team Site Visitors", "Contracts")]
		[InlineData("Team Site Members", "Tasks")]
		public void ListsWithUniquePermissionsForGroup(string group, string title) {
			using (UserMaintenanceMain form = SignedInForm(group)) {
				Call(form, "btnPermissionRenew_Click", form, EventArgs.Empty);

				DataGridView grid = (DataGridView)Field(form, "permissionGridView");
				// Each group is expected to see exactly one list title.
				Assert.Equal(new object[] { title }, CellValues(grid, "Title"));
			}
			// GetLists against a port with nothing listening must give an empty result rather than
			// throw.
			using (ListService lists = new ListService("http://127.0.0.1:" + FreePort() + "/", CredentialCache.DefaultCredentials)) {
				Assert.Empty(lists.GetLists());
			}
		}

		[Fact]
		public void DelHeaderDoubleClickTicksThenClearsMembersOnly() {
			using (UserMaintenanceMain form = SignedInForm("Team Site Visitors")) {
				Call(form, "UserInfoRefresh");
				Call(form, "AddUserGridView", @"CONTOSO\sasaki");
				DataGridView grid = (DataGridView)Field(form, "userGridView");
				DataGridViewCellMouseEventArgs doubleClick = new DataGridViewCellMouseEventArgs(
					grid.Columns["Delete"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));

				Call(form, "UserGridView_ColumnHeaderMouseDoubleClick", grid, doubleClick);
				// The two loaded members are ticked, while the added sasaki row keeps null; the
				// cell values are the strings "True" and "False".
				Assert.Equal(new object[] { "True", "True", null }, CellValues(grid, "Delete"));

				Call(form, "UserGridView_ColumnHeaderMouseDoubleClick", grid, doubleClick);
				// A second double click clears only the same two rows.
				Assert.Equal(new object[] { "False", "False", null }, CellValues(grid, "Delete"));
			}
		}

		[Fact]
		public void ImportOfExportedCsvAddsItsUsersOnly() {
			string file = Path.Combine(NewFolder(), "SharePointUser.CSV");
			// The header uses the same column order as SiteUser.ToCsvLine.
			File.WriteAllLines(file, new[] { "LoginName,Name,IsSiteAdmin,IsDomainGroup", @"CONTOSO\kato,加藤 由美,False,False" });
			using (UserMaintenanceMain form = SignedInForm("Team Site Visitors")) {
				((OpenFileDialog)Field(form, "OpenCsvDlg")).FileName = file;
				CallAnswering(form, "btnImport_Click");

				DataGridView grid = (DataGridView)Field(form, "userGridView");
				// The group's members were never loaded, so the grid holds only the imported kato.
				Assert.Equal(new object[] { @"CONTOSO\kato" }, CellValues(grid, "UserID"));
			}
		}

		[Fact]
		public void UpdateRegistersRowsAfterAnEmptyRow() {
			// With an empty data folder, LicenseValidator writes a new trial record.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", NewFolder());
			using (UserMaintenanceMain form = SignedInForm("Team Site Visitors")) {
				SetField(form, "license", new Common.LicenseValidator(new Common.DataFileStore()));
				ComboBox groups = (ComboBox)Field(form, "cmbSPGroup");
				groups.Items.Add(Field(form, "spgInfo"));
				// The group is put into the combo and selected for the update handler to use.
				groups.SelectedIndex = 0;
				Call(form, "UserInfoRefresh");
				DataGridView grid = (DataGridView)Field(form, "userGridView");
				// The empty row placed before kato must be skipped, not end the update.
				grid.Rows.Add();
				Call(form, "AddUserGridView", @"CONTOSO\kato");

				CallAnswering(form, "UpdateSPGroupUserBtn_Click");
			}

			// A new client reads the group after the form is disposed; kato is appended after the
			// two existing members.
			Assert.Equal(new[] { @"CONTOSO\yoshida", @"CONTOSO\yamada", @"CONTOSO\kato" }, Logins(new UserGroupClient(this.siteUrl), "Team Site Visitors"));
		}

		[Fact]
		public void SiteIsExportedIntoFolder() {
			string folder = NewFolder();
			using (SitesWebService sites = new SitesWebService(this.siteUrl, CredentialCache.DefaultCredentials)) {
				// Result 1 means the package was written under the job name with the .cmp
				// extension.
				Assert.Equal(1, sites.TryExportWeb(this.siteUrl, "TeamSite", folder, true, true, true, 0));
				Assert.True(File.Exists(Path.Combine(folder, "TeamSite.cmp")));

				int result = sites.TryExportWeb(this.siteUrl + "other/", "TeamSite", folder, true, true, true, 0);
				// StubServer returns 4 for any webUrl other than its own site.
				Assert.Equal(4, result);
				Assert.StartsWith("InvalidExportUrl:", sites.GetExportErrorMessage(result));
			}
		}

		[Fact]
		public void SiteIsImportedFromExportedPackage() {
			string folder = NewFolder();
			UserGroupClient client = new UserGroupClient(this.siteUrl);
			using (SitesWebService sites = new SitesWebService(this.siteUrl, client.Credentials)) {
				Assert.Equal(1, sites.TryExportWeb(this.siteUrl, "TeamSite", folder, true, true, true, 0));
				// yamada is removed after the export, so the package still lists him.
				Assert.True(client.RemoveUserFromGroup(Group(client, "Team Site Visitors"), new SiteUser(@"CONTOSO\yamada")));

				sites.ImportWeb(this.siteUrl, "TeamSite", new[] { Path.Combine(folder, "TeamSite.cmp") }, folder, true, true);
			}

			// The import restores the exported site, so the same client sees yamada back in
			// Visitors.
			Assert.Equal(new[] { @"CONTOSO\yoshida", @"CONTOSO\yamada" }, Logins(client, "Team Site Visitors"));
		}
	}
}
