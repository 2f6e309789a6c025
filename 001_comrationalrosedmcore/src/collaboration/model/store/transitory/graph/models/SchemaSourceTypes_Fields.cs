/*
 * A single sbyte code, 0, marking a package as a schema's source.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models
{
	public struct SchemaSourceTypes_Fields
	{
		public const sbyte PACKAGE = 0;
	}
}
