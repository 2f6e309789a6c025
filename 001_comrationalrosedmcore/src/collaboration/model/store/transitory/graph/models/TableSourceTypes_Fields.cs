/*
 * Sbyte codes 0 to 8 for what a table derives from: a class, an association class, one of three
 * association kinds, a supertype or subtype, or a roll-up or roll-down.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models
{
	public struct TableSourceTypes_Fields
	{
		public const sbyte CLASS = 0;
		public const sbyte ASSOCIATION_CLASS = 1;
		public const sbyte QUALIFIED_ASSOCIATION = 2;
		public const sbyte MANY_TO_MANY_ASSOCIATION = 3;
		public const sbyte ONE_TO_MANY_ASSOCIATION = 4;
		public const sbyte SUPERTYPE = 5;
		public const sbyte SUBTYPE = 6;
		public const sbyte ROLL_UP = 7;
		public const sbyte ROLL_DOWN = 8;
	}
}
