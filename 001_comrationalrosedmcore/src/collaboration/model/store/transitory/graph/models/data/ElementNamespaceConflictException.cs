/*
 * Checked data-model exception that ExplicitRelationship.setName throws when a requested name is
 * refused.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	public class ElementNamespaceConflictException : DataModelCheckedException
	{
        public ElementNamespaceConflictException() : base() { }
	}
}
