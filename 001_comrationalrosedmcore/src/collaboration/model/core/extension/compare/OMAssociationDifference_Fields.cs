using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary> What OMAssociationDifference.getRelationItemInfo is asked for, and its answer for
	/// the parent end.</summary>
	public struct OMAssociationDifference_Fields
	{
		/// <summary> The role type of the association seen from its own end ("Parent" or "Child").</summary>
		public const System.SByte OM_ROLE_SIDE = RelationItemInfo_Fields.SELF_ITEM_ROLE_TYPE;
		public const System.String OM_PARENT = "Parent";
	}
}
