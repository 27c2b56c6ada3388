namespace SPGroupTools.SiteDataService {
	/// <summary>
	/// SiteData.asmx のプロキシ
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
	[System.Web.Services.WebServiceBinding(Name = "SiteDataSoap", Namespace = "http://schemas.microsoft.com/sharepoint/soap/")]
	public class SiteData : System.Web.Services.Protocols.SoapHttpClientProtocol {
		public SiteData() {
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/GetListCollection", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public uint GetListCollection([System.Xml.Serialization.XmlArrayItem(IsNullable = false)] out _sList[] vLists) {
			object[] results = this.Invoke("GetListCollection", new object[0]);
			vLists = (_sList[])results[1];
			return (uint)results[0];
		}
	}

	/// <summary>
	/// リスト情報
	/// </summary>
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[System.ComponentModel.DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/soap/")]
	public class _sList {
		private string internalNameField;
		private string titleField;
		private string descriptionField;
		private string baseTypeField;
		private string baseTemplateField;
		private string defaultViewUrlField;
		private string lastModifiedField;
		private string permIdField;
		private bool inheritedSecurityField;
		private bool allowAnonymousAccessField;
		private bool anonymousViewListItemsField;
		private int readSecurityField;

		public _sList() {
		}

		public string InternalName {
			get { return this.internalNameField; }
			set { this.internalNameField = value; }
		}

		public string Title {
			get { return this.titleField; }
			set { this.titleField = value; }
		}

		public string Description {
			get { return this.descriptionField; }
			set { this.descriptionField = value; }
		}

		public string BaseType {
			get { return this.baseTypeField; }
			set { this.baseTypeField = value; }
		}

		public string BaseTemplate {
			get { return this.baseTemplateField; }
			set { this.baseTemplateField = value; }
		}

		public string DefaultViewUrl {
			get { return this.defaultViewUrlField; }
			set { this.defaultViewUrlField = value; }
		}

		public string LastModified {
			get { return this.lastModifiedField; }
			set { this.lastModifiedField = value; }
		}

		public string PermId {
			get { return this.permIdField; }
			set { this.permIdField = value; }
		}

		public bool InheritedSecurity {
			get { return this.inheritedSecurityField; }
			set { this.inheritedSecurityField = value; }
		}

		public bool AllowAnonymousAccess {
			get { return this.allowAnonymousAccessField; }
			set { this.allowAnonymousAccessField = value; }
		}

		public bool AnonymousViewListItems {
			get { return this.anonymousViewListItemsField; }
			set { this.anonymousViewListItemsField = value; }
		}

		public int ReadSecurity {
			get { return this.readSecurityField; }
			set { this.readSecurityField = value; }
		}
	}

	/// <summary>
	/// リストのメタデータ
	/// </summary>
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[System.ComponentModel.DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/soap/")]
	public class _sListMetadata {
		private string titleField;
		private string descriptionField;
		private string baseTypeField;
		private string baseTemplateField;
		private string defaultViewUrlField;
		private System.DateTime lastModifiedField;
		private bool inheritedSecurityField;
		private bool allowAnonymousAccessField;
		private bool anonymousViewListItemsField;
		private int readSecurityField;

		public _sListMetadata() {
		}

		public string Title {
			get { return this.titleField; }
			set { this.titleField = value; }
		}

		public string Description {
			get { return this.descriptionField; }
			set { this.descriptionField = value; }
		}

		public string BaseType {
			get { return this.baseTypeField; }
			set { this.baseTypeField = value; }
		}

		public string BaseTemplate {
			get { return this.baseTemplateField; }
			set { this.baseTemplateField = value; }
		}

		public string DefaultViewUrl {
			get { return this.defaultViewUrlField; }
			set { this.defaultViewUrlField = value; }
		}

		public System.DateTime LastModified {
			get { return this.lastModifiedField; }
			set { this.lastModifiedField = value; }
		}

		public bool InheritedSecurity {
			get { return this.inheritedSecurityField; }
			set { this.inheritedSecurityField = value; }
		}

		public bool AllowAnonymousAccess {
			get { return this.allowAnonymousAccessField; }
			set { this.allowAnonymousAccessField = value; }
		}

		public bool AnonymousViewListItems {
			get { return this.anonymousViewListItemsField; }
			set { this.anonymousViewListItemsField = value; }
		}

		public int ReadSecurity {
			get { return this.readSecurityField; }
			set { this.readSecurityField = value; }
		}
	}

	/// <summary>
	/// リストのプロパティ
	/// </summary>
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[System.ComponentModel.DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/soap/")]
	public class _sProperty {
		public _sProperty() {
		}
	}
}
