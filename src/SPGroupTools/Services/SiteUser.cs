/*
 * Represents one site user, built either from an XML node's attributes or from a login name alone,
 * with writable Name, Email and Notes and roles attached later through SetRoles. ToXml writes the
 * user back as a User element inside a Users root in the SharePoint directory SOAP namespace.
 * GetFieldNames and ToCsvLine produce a matching header and row.
 */
using System;
using System.Xml;

namespace SPGroupTools.Services
{
	internal class SiteUser
	{
		private bool isSiteAdmin;

		private bool isDomainGroup;

		private RoleDefinition[] roles;

		private int id = -1;

		private string sid = string.Empty;

		private string name = string.Empty;

		private string loginName = string.Empty;

		private string email = string.Empty;

		private string notes = string.Empty;

		public SiteUser(System.Xml.XmlNode node)
		{
			this.id = int.Parse(node.Attributes["ID"].Value);
			this.sid = node.Attributes["Sid"].Value;
			this.loginName = node.Attributes["LoginName"].Value;
			this.name = node.Attributes["Name"].Value;
			this.email = node.Attributes["Email"].Value;
			this.notes = node.Attributes["Notes"].Value;
			this.isSiteAdmin = bool.Parse(node.Attributes["IsSiteAdmin"].Value);
			this.isDomainGroup = bool.Parse(node.Attributes["IsDomainGroup"].Value);
		}

		/// <summary>
		/// Only the login name is set. ID stays -1, the other strings stay empty and both flags are
		/// false, so ToString returns an empty string until Name is assigned.
		/// </summary>
		public SiteUser(string loginName)
		{
			this.loginName = loginName;
		}

		public override string ToString()
		{
			return this.name;
		}

		public int Id
		{
			get
			{
				return this.id;
			}
		}

		public string Sid
		{
			get
			{
				return this.sid;
			}
		}

		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		public string LoginName
		{
			get
			{
				return this.loginName;
			}
		}

		public string Email
		{
			get
			{
				return this.email;
			}
			set
			{
				this.email = value;
			}
		}

		public string Notes
		{
			get
			{
				return this.notes;
			}
			set
			{
				this.notes = value;
			}
		}

		public bool IsSiteAdmin
		{
			get
			{
				return this.isSiteAdmin;
			}
		}

		public bool IsDomainGroup
		{
			get
			{
				return this.isDomainGroup;
			}
		}

		/// <summary>
		/// Null until SetRoles is called; the array reference is stored and returned without
		/// copying.
		/// </summary>
		public RoleDefinition[] Roles
		{
			get
			{
				return this.roles;
			}
		}

		public void SetRoles(RoleDefinition[] roles)
		{
			this.roles = roles;
		}

		public System.Xml.XmlNode ToXml()
		{
			System.Xml.XmlDocument xmlDocument = new XmlDocument();
			// The Users element is the document's only child, so the FirstChild returned at the
			// end is this root, carrying the single User element.
			System.Xml.XmlNode xmlNode = xmlDocument.CreateNode(System.Xml.XmlNodeType.Element, "Users", "http://schemas.microsoft.com/sharepoint/soap/directory/");
			xmlDocument.AppendChild(xmlNode);
			System.Xml.XmlElement xmlElement = xmlDocument.CreateElement("User", "http://schemas.microsoft.com/sharepoint/soap/directory/");
			xmlElement.SetAttribute("ID", this.id.ToString());
			xmlElement.SetAttribute("Name", this.name);
			xmlElement.SetAttribute("LoginName", this.LoginName);
			xmlElement.SetAttribute("Sid", this.sid);
			xmlElement.SetAttribute("Email", this.email);
			xmlElement.SetAttribute("Notes", this.notes);
			// Convert.ToString on a bool gives True or False, which bool.Parse in the node
			// constructor reads back.
			xmlElement.SetAttribute("IsSiteAdmin", System.Convert.ToString(this.isSiteAdmin));
			xmlElement.SetAttribute("IsDomainGroup", System.Convert.ToString(this.isDomainGroup));
			xmlNode.AppendChild(xmlElement);
			// Every call also writes the whole XML text to standard output.
			System.Console.WriteLine(xmlDocument.OuterXml);
			return xmlDocument.FirstChild;
		}

		public string GetFieldNames()
		{
			return "LoginName,Name,IsSiteAdmin,IsDomainGroup";
		}

		/// <summary>
		/// GetFieldNames と同じ順で、このユーザーを CSV の 1 行にします。
		/// </summary>
		public string ToCsvLine()
		{
			return this.loginName + "," + this.name + "," + System.Convert.ToString(this.isSiteAdmin) + "," + System.Convert.ToString(this.isDomainGroup);
		}
	}
}
