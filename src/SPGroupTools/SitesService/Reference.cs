namespace SPGroupTools.SitesService {
	/// <summary>
	/// Sites.asmx のプロキシ
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
	[System.Web.Services.WebServiceBinding(Name = "SitesSoap", Namespace = "http://schemas.microsoft.com/sharepoint/soap/")]
	public class Sites : System.Web.Services.Protocols.SoapHttpClientProtocol {
		public Sites() {
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/GetSiteTemplates", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public uint GetSiteTemplates(uint LCID, [System.Xml.Serialization.XmlArrayItem(IsNullable = false)] out Template[] TemplateList) {
			object[] results = this.Invoke("GetSiteTemplates", new object[] { LCID });
			TemplateList = (Template[])results[1];
			return (uint)results[0];
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/ExportWeb", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int ExportWeb(string jobName, string webUrl, string dataPath, bool includeSubwebs, bool includeUserSecurity, bool overWrite, int cabSize) {
			object[] results = this.Invoke("ExportWeb", new object[] { jobName, webUrl, dataPath, includeSubwebs, includeUserSecurity, overWrite, cabSize });
			return (int)results[0];
		}

		[System.Web.Services.Protocols.SoapDocumentMethod("http://schemas.microsoft.com/sharepoint/soap/ImportWeb", RequestNamespace = "http://schemas.microsoft.com/sharepoint/soap/", ResponseNamespace = "http://schemas.microsoft.com/sharepoint/soap/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public int ImportWeb(string jobName, string webUrl, string[] dataFiles, string logPath, bool includeUserSecurity, bool overWrite) {
			object[] results = this.Invoke("ImportWeb", new object[] { jobName, webUrl, dataFiles, logPath, includeUserSecurity, overWrite });
			return (int)results[0];
		}
	}

	/// <summary>
	/// サイトテンプレート情報
	/// </summary>
	[System.Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Xml", "2.0.50727.3082")]
	[System.ComponentModel.DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.Xml.Serialization.XmlType(Namespace = "http://schemas.microsoft.com/sharepoint/soap/")]
	public class Template {
		private int idField;
		private string titleField;
		private string nameField;
		private bool isUniqueField;
		private bool isHiddenField;
		private string descriptionField;
		private string imageUrlField;
		private bool isCustomField;
		private bool isSubWebOnlyField;
		private bool isRootWebOnlyField;
		private string displayCategoryField;
		private string filterCategoriesField;
		private bool hasProvisionClassField;

		public Template() {
		}

		[System.Xml.Serialization.XmlAttribute]
		public int ID {
			get { return this.idField; }
			set { this.idField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public string Title {
			get { return this.titleField; }
			set { this.titleField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public string Name {
			get { return this.nameField; }
			set { this.nameField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public bool IsUnique {
			get { return this.isUniqueField; }
			set { this.isUniqueField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public bool IsHidden {
			get { return this.isHiddenField; }
			set { this.isHiddenField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public string Description {
			get { return this.descriptionField; }
			set { this.descriptionField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public string ImageUrl {
			get { return this.imageUrlField; }
			set { this.imageUrlField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public bool IsCustom {
			get { return this.isCustomField; }
			set { this.isCustomField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public bool IsSubWebOnly {
			get { return this.isSubWebOnlyField; }
			set { this.isSubWebOnlyField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public bool IsRootWebOnly {
			get { return this.isRootWebOnlyField; }
			set { this.isRootWebOnlyField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public string DisplayCategory {
			get { return this.displayCategoryField; }
			set { this.displayCategoryField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public string FilterCategories {
			get { return this.filterCategoriesField; }
			set { this.filterCategoriesField = value; }
		}

		[System.Xml.Serialization.XmlAttribute]
		public bool HasProvisionClass {
			get { return this.hasProvisionClassField; }
			set { this.hasProvisionClassField = value; }
		}
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.ComponentModel.DesignerCategory("code")]
	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
	public class GetSiteTemplatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
		private object[] results;

		internal GetSiteTemplatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState) {
			this.results = results;
		}

		public uint Result {
			get {
				this.RaiseExceptionIfNecessary();
				return (uint)this.results[0];
			}
		}

		public Template[] TemplateList {
			get {
				this.RaiseExceptionIfNecessary();
				return (Template[])this.results[1];
			}
		}
	}

	[System.ComponentModel.DesignerCategory("code")]
	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
	public class GetUpdatedFormDigestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
		private object[] results;

		internal GetUpdatedFormDigestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState) {
			this.results = results;
		}

		public string Result {
			get {
				this.RaiseExceptionIfNecessary();
				return (string)this.results[0];
			}
		}
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
	[System.ComponentModel.DesignerCategory("code")]
	public class ExportWebCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
		private object[] results;

		internal ExportWebCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState) {
			this.results = results;
		}

		public int Result {
			get {
				this.RaiseExceptionIfNecessary();
				return (int)this.results[0];
			}
		}
	}

	[System.Diagnostics.DebuggerStepThrough]
	[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "2.0.50727.3053")]
	[System.ComponentModel.DesignerCategory("code")]
	public class ImportWebCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
		private object[] results;

		internal ImportWebCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState) {
			this.results = results;
		}

		public int Result {
			get {
				this.RaiseExceptionIfNecessary();
				return (int)this.results[0];
			}
		}
	}
}
