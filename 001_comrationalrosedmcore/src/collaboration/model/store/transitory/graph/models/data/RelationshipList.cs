/*
 * Typed list of relationships over AbstractVector's vector, with new entries appended and read
 * back by index.
 */
using com.rational.rose.dm.util.collections;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	internal class RelationshipList : AbstractVector
	{
		private const int FIRST_ELEMENT_INDICE = 0;
		
        internal virtual void addElement(AbstractRelationship relationship)
		{
			vector.Add(relationship);
		}
		
		internal virtual AbstractRelationship elementAt(int index)
		{
			return (AbstractRelationship) vector[index];
		}
		
		internal virtual AbstractRelationship firstElement()
		{
			// Reads index 0, so the list needs at least one element.
			return elementAt(FIRST_ELEMENT_INDICE);
		}
		
  		/// <summary>
  		/// Visits the elements in index order, from 0 up to Count minus 1.
  		/// </summary>
  		public virtual void  enumerate(IRelationshipConsumer relationshipConsumer)
		{
			for (int i = 0; i < vector.Count; i++)
				relationshipConsumer.consumeRelationship((AbstractRelationship) vector[i]);
		}
	}
}
