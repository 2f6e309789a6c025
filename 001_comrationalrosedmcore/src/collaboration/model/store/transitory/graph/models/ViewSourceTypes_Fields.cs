/*
 * Sbyte codes for view sources; they equal the first three table source codes, 0 to 2.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models
{
	public struct ViewSourceTypes_Fields
	{
		public const sbyte CLASS = 0;
		public const sbyte ASSOCIATION_CLASS = 1;
		public const sbyte QUALIFIED_ASSOCIATION = 2;
	}
}
