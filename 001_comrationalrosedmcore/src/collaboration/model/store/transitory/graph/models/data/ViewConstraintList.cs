/*
 * A typed list of view constraints over AbstractVector's vector, kept in insertion order. It
 * supports adding, removing, indexing, enumeration and copying out to an array. firstElement reads
 * index 0, so it needs a non-empty list.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	internal class ViewConstraintList:com.rational.rose.dm.util.collections.AbstractVector
	{
		private const int FIRST_ELEMENT_INDICE = 0;
		
		internal virtual void  addElement(ViewConstraint viewConstraint)
		{
			vector.Add(viewConstraint);
		}
		
		internal virtual bool removeElement(ViewConstraint viewConstraint)
		{
			return SupportClass.VectorRemoveElement(vector, viewConstraint);
		}
		
		internal virtual ViewConstraint elementAt(int index)
		{
			return (ViewConstraint) vector[index];
		}
		
		internal virtual ViewConstraint firstElement()
		{
			return elementAt(FIRST_ELEMENT_INDICE);
		}
		
		/// <summary>
		/// Sizes a new array to the current count and fills it with copyInto; an empty list gives a
		/// zero-length array.
		/// </summary>
		internal virtual ViewConstraint[] elements()
		{
			ViewConstraint[] viewConstraintList = new ViewConstraint[size()];
			copyInto(viewConstraintList);
			return viewConstraintList;
		}
		
		public virtual void  enumerate(IViewConstraintConsumer viewConstraintConsumer)
		{
			for (int currIndex = 0; currIndex < vector.Count; currIndex++)
				viewConstraintConsumer.consumeViewConstraint((ViewConstraint) vector[currIndex]);
		}
	}
}
