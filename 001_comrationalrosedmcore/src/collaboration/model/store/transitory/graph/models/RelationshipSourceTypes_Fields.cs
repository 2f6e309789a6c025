/*
 * Sbyte codes 0 to 3 for the model construct a relationship comes from: an association, a
 * composite aggregation, a source role or a generalization.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models
{
	
	/*Type RelationshipSourceTypes_Fields declaration*/
	
	public struct RelationshipSourceTypes_Fields
	{
		public const sbyte ASSOCIATION = 0;
		public const sbyte COMPOSITE_AGGREGATION = 1;
		public const sbyte SOURCE_ROLE = 2;
		public const sbyte GENERALIZATION = 3;
	}
}
