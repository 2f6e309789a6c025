
/*
 * Three sbyte codes, K = 0, M = 1 and G = 2, with no length constant.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public struct PieceSizeTypeEnumeration_Fields
	{
		public const sbyte K = 0;
		public const sbyte M = 1;
		public const sbyte G = 2;
	}
}
