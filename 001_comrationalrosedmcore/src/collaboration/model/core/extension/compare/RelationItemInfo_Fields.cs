using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	
	/// <summary>  This interface is the key which is the vertex identity plus an integer code.
	///  Since java does not have enumarations, this string constant is designed to
	///  provide similar functionality.
	///  </summary>
	///  <seealso cref="ObjectModelRelationType">
	///  </seealso>
	///  <seealso cref="DataModelRelationRole">
	///  </seealso>
	///  <seealso cref="DataModelRelationType">
	///  </seealso>
	public struct RelationItemInfo_Fields
	{
		/// <summary>
		/// The end item keys use 0 to 3. The self item keys use 10 to 13, so one field lines up
		/// across both ends: self = end + 10.
		/// </summary>
		public const System.SByte END_ITEM_NAME = 0;
		public const System.SByte END_ITEM_ROLE_TYPE = 1;
		public const System.SByte END_ITEM_ROLE_NAME = 2;
		public const System.SByte END_ITEM_MULTIPLICITY = 3;
		/// <summary>
		/// For example, SELF_ITEM_ROLE_NAME is 12, which is END_ITEM_ROLE_NAME 2 plus 10.
		/// </summary>
		public const System.SByte SELF_ITEM_NAME = 10;
		public const System.SByte SELF_ITEM_ROLE_TYPE = 11;
		public const System.SByte SELF_ITEM_ROLE_NAME = 12;
		public const System.SByte SELF_ITEM_MULTIPLICITY = 13;
	}
}
