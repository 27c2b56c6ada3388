// A stand-in for a SharePoint site, not SharePoint itself: it answers the SOAP calls that
// SPGroupTools makes to UserGroup.asmx, Permissions.asmx, SiteData.asmx and Sites.asmx, from a
// site read from a data file (site.xml) and kept in memory for the life of the process.
// Sign-in is a stand-in too: the account is the user of a Basic Authorization header when one is
// sent, else the data file's Windows user, and no request is challenged.
// Start: mono SharePointStub.exe <site address> <data file>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

using SPGroupTools.Services;

namespace SharePointStub {
	/// <summary>
	/// The stand-in site's HTTP listener and its answers.
	/// </summary>
	public class StubServer {
		private const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";

		private string siteUrl;
		private XmlDocument site = new XmlDocument();
		private HttpListener listener = new HttpListener();

		public static void Main(string[] args) {
			new StubServer(args[0], args[1]).Start();
			Console.WriteLine("SharePoint stand-in listening at " + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}

		public StubServer(string siteUrl, string dataFile) {
			this.siteUrl = siteUrl.EndsWith("/") ? siteUrl : siteUrl + "/";
			this.site.Load(dataFile);
			this.listener.Prefixes.Add(this.siteUrl + "_vti_bin/");
		}

		public void Start() {
			this.listener.Start();
			Thread thread = new Thread(this.Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop() {
			this.listener.Close();
		}

		private void Serve() {
			while (true) {
				HttpListenerContext context;
				try {
					context = this.listener.GetContext();
				}
				catch (Exception) {
					return; // the listener was closed
				}
				Answer(context);
			}
		}

		/// <summary>
		/// Reads one SOAP request, calls the web method it names and writes the answer or a fault.
		/// </summary>
		private void Answer(HttpListenerContext context) {
			XmlDocument request = new XmlDocument();
			request.Load(context.Request.InputStream);
			XmlElement call = (XmlElement)request.GetElementsByTagName("Body", EnvelopeNs)[0].SelectSingleNode("*");
			string service = Path.GetFileName(context.Request.Url.AbsolutePath);

			XmlDocument response = new XmlDocument();
			XmlElement body = (XmlElement)response.AppendChild(response.CreateElement("soap", "Envelope", EnvelopeNs))
				.AppendChild(response.CreateElement("soap", "Body", EnvelopeNs));
			XmlElement answer = response.CreateElement(call.LocalName + "Response", call.NamespaceURI);
			try {
				Call(service + "/" + call.LocalName, call, answer, SignedInAccount(context.Request));
				body.AppendChild(answer);
			}
			catch (Exception e) {
				XmlElement fault = (XmlElement)body.AppendChild(response.CreateElement("soap", "Fault", EnvelopeNs));
				fault.AppendChild(response.CreateElement("faultcode")).InnerText = "soap:Server";
				fault.AppendChild(response.CreateElement("faultstring")).InnerText = e.Message;
				context.Response.StatusCode = 500;
			}
			byte[] bytes = new UTF8Encoding(false).GetBytes(response.OuterXml);
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private void Call(string method, XmlElement call, XmlElement answer, string account) {
			switch (method) {
				case "UserGroup.asmx/GetCurrentUserInfo":
					Result(answer, method).AppendChild(Copy(answer, Find("Users", "User", "LoginName", account)));
					break;
				case "UserGroup.asmx/GetGroupCollectionFromSite":
					CopyAll(answer, Result(answer, method, "Groups"), Site("Groups").SelectNodes("Group"));
					break;
				case "UserGroup.asmx/GetRoleCollectionFromWeb":
					CopyAll(answer, Result(answer, method, "Roles"), Site("Roles").SelectNodes("Role"));
					break;
				case "UserGroup.asmx/GetRoleCollectionFromGroup": {
					XmlElement roles = Result(answer, method, "Roles");
					foreach (XmlElement role in Group(call).SelectNodes("Role")) {
						roles.AppendChild(Copy(answer, Find("Roles", "Role", "Name", role.GetAttribute("Name"))));
					}
					break;
				}
				case "UserGroup.asmx/GetUserCollectionFromGroup": {
					XmlElement users = Result(answer, method, "Users");
					foreach (XmlElement member in Group(call).SelectNodes("Member")) {
						users.AppendChild(Copy(answer, Find("Users", "User", "LoginName", member.GetAttribute("LoginName"))));
					}
					break;
				}
				case "UserGroup.asmx/AddUserCollectionToGroup": {
					XmlElement group = Group(call);
					foreach (XmlElement user in Param(call, "usersInfoXml").SelectNodes(".//*[local-name()='User']")) {
						string login = Find("Users", "User", "LoginName", user.GetAttribute("LoginName")).GetAttribute("LoginName");
						if (FindIn(group, "Member", "LoginName", login) == null) {
							AddChild(group, "Member", "LoginName", login);
						}
					}
					break;
				}
				case "UserGroup.asmx/RemoveUserFromGroup": {
					XmlElement group = Group(call);
					XmlElement member = FindIn(group, "Member", "LoginName", Param(call, "userLoginName").InnerText);
					if (member == null) {
						throw new Exception("The user is not a member of the group.");
					}
					group.RemoveChild(member);
					break;
				}
				case "UserGroup.asmx/UpdateUserInfo": {
					XmlElement user = Find("Users", "User", "LoginName", Param(call, "userLoginName").InnerText);
					user.SetAttribute("Name", Param(call, "userName").InnerText);
					user.SetAttribute("Email", Param(call, "userEmail").InnerText);
					user.SetAttribute("Notes", Param(call, "userNotes").InnerText);
					break;
				}
				case "UserGroup.asmx/AddGroupToRole": {
					string role = Find("Roles", "Role", "Name", Param(call, "roleName").InnerText).GetAttribute("Name");
					XmlElement group = Group(call);
					if (FindIn(group, "Role", "Name", role) == null) {
						AddChild(group, "Role", "Name", role);
					}
					break;
				}
				case "UserGroup.asmx/RemoveGroupFromRole": {
					Find("Roles", "Role", "Name", Param(call, "roleName").InnerText);
					XmlElement group = Group(call);
					XmlElement role = FindIn(group, "Role", "Name", Param(call, "roleName").InnerText);
					if (role != null) {
						group.RemoveChild(role);
					}
					break;
				}
				case "Permissions.asmx/GetPermissionCollection":
					GetPermissionCollection(call, Result(answer, method, "Permissions"));
					break;
				case "SiteData.asmx/GetListCollection": {
					Value(answer, "GetListCollectionResult", "0");
					XmlElement lists = Value(answer, "vLists", null);
					foreach (XmlElement list in Site("Lists").SelectNodes("List")) {
						XmlElement item = Value(lists, "_sList", null);
						foreach (XmlAttribute field in list.Attributes) {
							Value(item, field.Name, field.Value);
						}
					}
					break;
				}
				case "Sites.asmx/GetSiteTemplates":
					Value(answer, "GetSiteTemplatesResult", "0");
					CopyAll(answer, Value(answer, "TemplateList", null), Site("Templates").SelectNodes("Template"));
					break;
				case "Sites.asmx/ExportWeb":
					Value(answer, "ExportWebResult", ExportWeb(call));
					break;
				case "Sites.asmx/ImportWeb":
					Value(answer, "ImportWebResult", ImportWeb(call));
					break;
				default:
					throw new Exception("The stand-in site does not answer " + method + ".");
			}
		}

		/// <summary>
		/// One Permission for each assignment of a list that does not inherit the site's permissions.
		/// </summary>
		private void GetPermissionCollection(XmlElement call, XmlElement permissions) {
			// SharePoint's Permissions.asmx also answers objectType Web, but this stub gives a
			// fault for any objectType other than List.
			if (Param(call, "objectType").InnerText != "List") {
				throw new Exception("The stand-in site answers only objectType List.");
			}
			string name = Param(call, "objectName").InnerText;
			XmlElement list = FindIn(Site("Lists"), "List", "Title", name) ?? Find("Lists", "List", "InternalName", name);
			foreach (XmlElement assignment in list.SelectNodes("Assignment")) {
				XmlElement role = Find("Roles", "Role", "Name", assignment.GetAttribute("Role"));
				ulong mask = (ulong)Enum.Parse(typeof(SharePointBasePermisions), role.GetAttribute("BasePermissions"));
				bool isUser = assignment.HasAttribute("User");
				XmlElement member = isUser
					? Find("Users", "User", "LoginName", assignment.GetAttribute("User"))
					: Find("Groups", "Group", "Name", assignment.GetAttribute("Group"));
				XmlElement permission = (XmlElement)permissions.AppendChild(
					permissions.OwnerDocument.CreateElement("Permission", permissions.NamespaceURI));
				permission.SetAttribute("MemberID", member.GetAttribute("ID"));
				permission.SetAttribute("Mask", unchecked((int)mask).ToString());
				permission.SetAttribute("MemberIsUser", isUser ? "True" : "False");
				permission.SetAttribute("MemberGlobal", isUser ? "False" : "True");
				permission.SetAttribute(isUser ? "UserLogin" : "GroupName", member.GetAttribute(isUser ? "LoginName" : "Name"));
			}
		}

		/// <summary>
		/// Writes the site's data as a package file named after the job into dataPath.
		/// </summary>
		private string ExportWeb(XmlElement call) {
			if (!IsThisSite(Param(call, "webUrl").InnerText)) {
				return "4";
			}
			try {
				// SharePoint writes a content migration package here, while this stub writes only
				// its in-memory site XML, into one file named after the job with the .cmp
				// extension.
				File.WriteAllText(Path.Combine(Param(call, "dataPath").InnerText, Param(call, "jobName").InnerText + ".cmp"), this.site.OuterXml);
			}
			catch (Exception) {
				return "5";
			}
			return "1";
		}

		/// <summary>
		/// Reads packages written by ExportWeb back into the site.
		/// </summary>
		private string ImportWeb(XmlElement call) {
			if (!IsThisSite(Param(call, "webUrl").InnerText)) {
				return "4";
			}
			XmlDocument imported = new XmlDocument();
			try {
				foreach (XmlElement dataFile in Param(call, "dataFiles").SelectNodes("*")) {
					// Each Load replaces the document's whole content, so only the last listed
					// file is kept, and the site is then swapped for it; SharePoint imports every
					// file of a multi-file package.
					imported.Load(dataFile.InnerText);
				}
			}
			catch (Exception) {
				return "5";
			}
			this.site = imported;
			return "1";
		}

		private bool IsThisSite(string webUrl) {
			return string.Equals(webUrl.TrimEnd('/') + "/", this.siteUrl, StringComparison.OrdinalIgnoreCase);
		}

		private string SignedInAccount(HttpListenerRequest request) {
			string authorization = request.Headers["Authorization"];
			if (authorization != null && authorization.StartsWith("Basic ")) {
				string credentials = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6)));
				return credentials.Substring(0, credentials.IndexOf(':'));
			}
			return this.site.DocumentElement.GetAttribute("WindowsUser");
		}

		private XmlElement Site(string part) {
			return this.site.DocumentElement[part];
		}

		private XmlElement Group(XmlElement call) {
			return Find("Groups", "Group", "Name", Param(call, "groupName").InnerText);
		}

		private static XmlElement Param(XmlElement call, string name) {
			return call[name, call.NamespaceURI];
		}

		/// <summary>
		/// The site's element whose attribute has the value, ignoring case; a fault when there is none.
		/// </summary>
		private XmlElement Find(string part, string element, string attribute, string value) {
			XmlElement found = FindIn(Site(part), element, attribute, value);
			if (found == null) {
				throw new Exception(element + " cannot be found: " + value);
			}
			return found;
		}

		private static XmlElement FindIn(XmlElement parent, string element, string attribute, string value) {
			foreach (XmlElement child in parent.SelectNodes(element)) {
				if (string.Equals(child.GetAttribute(attribute), value, StringComparison.OrdinalIgnoreCase)) {
					return child;
				}
			}
			return null;
		}

		private static void AddChild(XmlElement parent, string element, string attribute, string value) {
			((XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(element))).SetAttribute(attribute, value);
		}

		/// <summary>
		/// The XmlNode result of a UserGroup or Permissions method: MethodResult, then an element named
		/// after the method, then the collection element when one is named.
		/// </summary>
		private static XmlElement Result(XmlElement answer, string method, string collection = null) {
			XmlElement result = Value(Value(answer, answer.LocalName.Replace("Response", "Result"), null), method.Substring(method.IndexOf('/') + 1), null);
			return collection == null ? result : Value(result, collection, null);
		}

		private static XmlElement Value(XmlElement parent, string name, string text) {
			XmlElement child = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name, parent.NamespaceURI));
			if (text != null) {
				child.InnerText = text;
			}
			return child;
		}

		/// <summary>
		/// A copy of the element's attributes, without its children, in the answer's namespace.
		/// </summary>
		private static XmlElement Copy(XmlElement answer, XmlElement source) {
			XmlElement copy = answer.OwnerDocument.CreateElement(source.LocalName, answer.NamespaceURI);
			foreach (XmlAttribute attribute in source.Attributes) {
				copy.SetAttribute(attribute.Name, attribute.Value);
			}
			return copy;
		}

		private static void CopyAll(XmlElement answer, XmlElement parent, XmlNodeList sources) {
			foreach (XmlElement source in sources) {
				parent.AppendChild(Copy(answer, source));
			}
		}
	}
}
