namespace SPGroupTools.SitesService {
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
