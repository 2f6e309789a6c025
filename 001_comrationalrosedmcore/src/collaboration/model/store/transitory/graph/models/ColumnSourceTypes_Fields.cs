/*
 * Sbyte codes for what a column is derived from. UNKNOWN is zero, so an sbyte field that was never
 * assigned reads as unknown.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models
{
	public struct ColumnSourceTypes_Fields
	{
		public const sbyte UNKNOWN = 0;
		public const sbyte SURROGATE_KEY = 1;
		public const sbyte COLUMN = 2;
		public const sbyte VIEW_COLUMN = 3;
		public const sbyte MIGRATED_FOREIGN_KEY = 4;
	}
}
