/*
 * Holds a read-only snapshot of one list's settings, filled either from a list record or from list
 * metadata plus a separately supplied internal name. Each constructor copies values inside a try
 * block whose catch is empty. If a copy fails partway, the fields already set keep their values
 * and the rest keep their defaults.
 */
namespace SPGroupTools.Services
{
	internal class ListInfo
	{
		private string baseTemplate = string.Empty;

		private string baseType = string.Empty;

		private string defaultViewUrl = string.Empty;

		private string description = string.Empty;

		private bool allowAnonymousAccess;

		private bool anonymousViewListItems;

		private string internalName = string.Empty;

		private string lastModified = string.Empty;

		private string permId = string.Empty;

		private bool inheritedSecurity;

		/// <summary>
		/// -1 is what ReadSecurity reports when no source value was copied, either through the
		/// parameterless constructor or because copying stopped before this field.
		/// </summary>
		private int readSecurity = -1;

		private string title = string.Empty;

		public ListInfo()
		{
		}

		public ListInfo(SPGroupTools.SiteDataService._sList list)
		{
			// If list is null the first access throws and the exception is swallowed, so every
			// property keeps its default of empty string, false or -1.
			try
			{
				this.allowAnonymousAccess = list.AllowAnonymousAccess;
				this.anonymousViewListItems = list.AnonymousViewListItems;
				this.baseTemplate = list.BaseTemplate;
				this.baseType = list.BaseType;
				this.defaultViewUrl = list.DefaultViewUrl;
				this.description = list.Description;
				this.inheritedSecurity = list.InheritedSecurity;
				this.internalName = list.InternalName;
				this.lastModified = list.LastModified;
				this.permId = list.PermId;
				this.readSecurity = list.ReadSecurity;
				this.title = list.Title;
			}
			catch
			{
			}
		}

		public ListInfo(string internalName, SPGroupTools.SiteDataService._sListMetadata metadata, SPGroupTools.SiteDataService._sProperty[] properties)
		{
			try
			{
				this.allowAnonymousAccess = metadata.AllowAnonymousAccess;
				this.anonymousViewListItems = metadata.AnonymousViewListItems;
				this.baseTemplate = metadata.BaseTemplate;
				this.baseType = metadata.BaseType;
				this.defaultViewUrl = metadata.DefaultViewUrl;
				this.description = metadata.Description;
				this.inheritedSecurity = metadata.InheritedSecurity;
				// The internal name comes from the caller, not the metadata. PermId is not
				// assigned in this constructor, so it keeps its empty default.
				this.internalName = internalName;
				this.lastModified = metadata.LastModified.ToString();
				this.readSecurity = metadata.ReadSecurity;
				this.title = metadata.Title;
			}
			catch
			{
			}
		}

		public bool AnonymousViewListItems
		{
			get
			{
				return this.anonymousViewListItems;
			}
		}

		public string BaseTemplate
		{
			get
			{
				return this.baseTemplate;
			}
		}

		public string BaseType
		{
			get
			{
				return this.baseType;
			}
		}

		public string DefaultViewUrl
		{
			get
			{
				return this.defaultViewUrl;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
		}

		public bool InheritedSecurity
		{
			get
			{
				return this.inheritedSecurity;
			}
		}

		public string InternalName
		{
			get
			{
				return this.internalName;
			}
		}

		public string LastModified
		{
			get
			{
				return this.lastModified;
			}
		}

		public string PermId
		{
			get
			{
				return this.permId;
			}
		}

		public int ReadSecurity
		{
			get
			{
				return this.readSecurity;
			}
		}

		public string Title
		{
			get
			{
				return this.title;
			}
		}
	}
}
