
/*
 * EMPTY is 0, so a zero-initialised sbyte reads as neither YES nor NO.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public struct YesNoEnumeration_Fields
	{
		public const sbyte EMPTY = 0;
		public const sbyte YES = 1;
		public const sbyte NO = 2;
	}
}
