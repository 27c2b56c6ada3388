namespace SPGroupTools.UserGroupService {
	/// <summary>
	/// UserGroup.asmx のプロキシ
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
	[System.Web.Services.WebServiceBinding(Name = "UserGroupSoap", Namespace = "http://schemas.microsoft.com/sharepoint/soap/directory/")]
	public class UserGroup : System.Web.Services.Protocols.SoapHttpClientProtocol {
		public UserGroup() {
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/directory/GetCurrentUserInfo", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Xml.XmlNode GetCurrentUserInfo() {
			object[] results = this.Invoke("GetCurrentUserInfo", new object[0]);
			return (System.Xml.XmlNode)results[0];
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/directory/GetGroupCollectionFromSite", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Xml.XmlNode GetGroupCollectionFromSite() {
			object[] results = this.Invoke("GetGroupCollectionFromSite", new object[0]);
			return (System.Xml.XmlNode)results[0];
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/directory/GetRoleCollectionFromWeb", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Xml.XmlNode GetRoleCollectionFromWeb() {
			object[] results = this.Invoke("GetRoleCollectionFromWeb", new object[0]);
			return (System.Xml.XmlNode)results[0];
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/directory/GetRoleCollectionFromGroup", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Xml.XmlNode GetRoleCollectionFromGroup(string groupName) {
			object[] results = this.Invoke("GetRoleCollectionFromGroup", new object[] { groupName });
			return (System.Xml.XmlNode)results[0];
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/directory/GetUserCollectionFromGroup", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Xml.XmlNode GetUserCollectionFromGroup(string groupName) {
			object[] results = this.Invoke("GetUserCollectionFromGroup", new object[] { groupName });
			return (System.Xml.XmlNode)results[0];
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/directory/AddUserCollectionToGroup", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void AddUserCollectionToGroup(string groupName, System.Xml.XmlNode usersInfoXml) {
			this.Invoke("AddUserCollectionToGroup", new object[] { groupName, usersInfoXml });
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/directory/RemoveUserFromGroup", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void RemoveUserFromGroup(string groupName, string userLoginName) {
			this.Invoke("RemoveUserFromGroup", new object[] { groupName, userLoginName });
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/directory/UpdateUserInfo", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void UpdateUserInfo(string userLoginName, string userName, string userEmail, string userNotes) {
			this.Invoke("UpdateUserInfo", new object[] { userLoginName, userName, userEmail, userNotes });
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/directory/AddGroupToRole", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void AddGroupToRole(string roleName, string groupName) {
			this.Invoke("AddGroupToRole", new object[] { roleName, groupName });
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/directory/RemoveGroupFromRole", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void RemoveGroupFromRole(string roleName, string groupName) {
			this.Invoke("RemoveGroupFromRole", new object[] { roleName, groupName });
		}
	}
}
