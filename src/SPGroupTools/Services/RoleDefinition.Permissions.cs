/*
 * Converts BasePermissions text to permission flags.
 */
using System;

namespace SPGroupTools.Services
{
	internal partial class RoleDefinition
	{
		/// <summary>
		/// BasePermissions 属性の文字列 (", " 区切りのフラグ名) を権限フラグに変換します。
		/// </summary>
		private SharePointBasePermisions ParseBasePermissions(string basePermissions)
		{
			// Comma-separated names combine: "ViewListItems, Open" gives 0x10001; unknown names
			// throw.
			return (SharePointBasePermisions)Enum.Parse(typeof(SharePointBasePermisions), basePermissions);
		}
	}
}
