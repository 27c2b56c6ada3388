/*
 * Holds one site group parsed from an XML node's ID, Name, Description, OwnerID and OwnerIsUser
 * attributes, with its member list attached afterwards through SetUsers. Users is null until
 * SetUsers is called. The array is stored and returned as the same reference, so changes to it are
 * seen on both sides.
 */
namespace SPGroupTools.Services
{
	internal class SiteGroup
	{
		private bool ownerIsUser;

		private SiteUser[] users;

		private int id = -1;

		private string name = string.Empty;

		private string description = string.Empty;

		private int ownerId = -1;

		public SiteGroup(System.Xml.XmlNode node)
		{
			this.id = int.Parse(node.Attributes["ID"].Value);
			this.name = node.Attributes["Name"].Value;
			this.description = node.Attributes["Description"].Value;
			// OwnerID must be an integer text; a missing attribute or non-numeric text throws.
			this.ownerId = int.Parse(node.Attributes["OwnerID"].Value);
			this.ownerIsUser = bool.Parse(node.Attributes["OwnerIsUser"].Value);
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

		public string Name
		{
			get
			{
				return this.name;
			}
		}

		public string Description
		{
			get
			{
				return this.description;
			}
		}

		public int OwnerId
		{
			get
			{
				return this.ownerId;
			}
		}

		public bool OwnerIsUser
		{
			get
			{
				return this.ownerIsUser;
			}
		}

		public SiteUser[] Users
		{
			get
			{
				return this.users;
			}
		}

		public void SetUsers(SiteUser[] users)
		{
			this.users = users;
		}
	}
}
