/*
 * An abstract base for object-model graph vertices that carry an element name. The one- and
 * two-owner constructors wrap their owning vertices in an array and chain to the array
 * constructor. That constructor and the owner-less one both pass the model to StateGraphVertex and
 * store the name. ToString puts the name in front of the base text. Subclasses must implement
 * accept for object-model visitors.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.objectmodel
{
	abstract class AbstractObjectModelElement:com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IObjectModelVisitorAcceptor
	{
		internal string objectModelElementName;
		
		internal AbstractObjectModelElement(string ObjectModelElementName, ObjectModel owningObjectModel):base(owningObjectModel)
		{
			this.objectModelElementName = ObjectModelElementName;
		}
		
		/// <summary>
		/// Wraps the single owner in a one-element array so every owned element goes through the
		/// array constructor.
		/// </summary>
		internal AbstractObjectModelElement(string ObjectModelElementName, ObjectModel owningObjectModel, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex owningStateGraphVertex):this(ObjectModelElementName, owningObjectModel, new com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex[]{owningStateGraphVertex}) {
		}
		
		internal AbstractObjectModelElement(string ObjectModelElementName, ObjectModel owningObjectModel, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex owningStateGraphVertexA, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex owningStateGraphVertexB):this(ObjectModelElementName, owningObjectModel, new com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex[]{owningStateGraphVertexA, owningStateGraphVertexB}) {
		}
		
		/// <summary>
		/// Has no access modifier, so it is private and only reachable through the other
		/// constructors.
		/// </summary>
		AbstractObjectModelElement(string ObjectModelElementName, ObjectModel owningObjectModel, com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex[] owningStateGraphVertices):base(owningObjectModel, owningStateGraphVertices)
		{
			this.objectModelElementName = ObjectModelElementName;
		}
		
		/// <summary>
		/// Produces the name, a colon and a space, then the base string; for the name Order this
		/// gives "Order: " plus the base text.
		/// </summary>
		public override string ToString()
		{
			return objectModelElementName + ": " + base.ToString();
		}
		#region IObjectModelVisitorAcceptor Members

		public abstract void accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IObjectModelVisitor objectModelVisitor);

		#endregion
	}
}
