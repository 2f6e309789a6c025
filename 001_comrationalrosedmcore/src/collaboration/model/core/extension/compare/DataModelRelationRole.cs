using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{


	/// <summary>  Role names of the ends of a data model relation.
	///  </summary>
	public struct DataModelRelationRole_Fields
	{
		/// <summary>
		/// These strings name the two ends of a data model relation and are compared as plain text.
		/// </summary>
		public const String CHILD = "Child";
		public const String PARENT = "Parent";
	}

	/// <summary>  Type names of a data model relation.
	///  </summary>
	public struct DataModelRelationType_Fields
	{
		/// <summary>
		/// The hyphen in "Non-Identifying" is part of the value and must match wherever it is
		/// compared.
		/// </summary>
		public const String IDENTIFYING = "Identifying";
		public const String NON_IDENTIFYING = "Non-Identifying";
	}
}
