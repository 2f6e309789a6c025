/*
 * Sbyte codes for five constraint kinds, check through unique key, listed in alphabetical order.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public struct ConstraintTypeEnumeration_Fields
	{
		public const sbyte CHECK_CONSTRAINT = 0;
		public const sbyte FOREIGN_KEY_CONSTRAINT = 1;
		public const sbyte INDEX_CONSTRAINT = 2;
		public const sbyte PRIMARY_KEY_CONSTRAINT = 3;
		public const sbyte UNIQUE_KEY_CONSTRAINT = 4;
		
		/// <summary>
		/// Equals the number of codes, so valid values run from 0 to 4.
		/// </summary>
		public const sbyte ENUMERATION_LENGTH = 5;
	}
}
