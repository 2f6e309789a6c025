
/*
 * PROCEDURE is 0 and FUNCTION is 1; ENUMERATION_LENGTH (2) is their count.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public struct procTypeEnumeration_Fields
	{
		public const sbyte PROCEDURE = 0;
		public const sbyte FUNCTION = 1;
		public const sbyte ENUMERATION_LENGTH = 2;
	}
}
