namespace SPGroupTools.PermissionsService {
	/// <summary>
	/// Permissions.asmx のプロキシ
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
	[System.Web.Services.WebServiceBinding(Name = "PermissionsSoap", Namespace = "http://schemas.microsoft.com/sharepoint/soap/directory/")]
	public class Permissions : System.Web.Services.Protocols.SoapHttpClientProtocol {
		public Permissions() {
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/directory/GetPermissionCollection", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public System.Xml.XmlNode GetPermissionCollection(string objectName, string objectType) {
			object[] results = this.Invoke("GetPermissionCollection", new object[] { objectName, objectType });
			return (System.Xml.XmlNode)results[0];
		}
	}
}
