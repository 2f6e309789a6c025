/*
 * A list of view dependencies over AbstractVector's vector. Removal marks an entry through
 * removed() and leaves it in the vector. enumerateWithAllState therefore still yields every entry,
 * while enumerate filters on Existent.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	internal class ViewDependencyList:com.rational.rose.dm.util.collections.AbstractVector
	{
		private const int FIRST_ELEMENT_INDICE = 0;
		
		internal virtual void  addElement(AbstractViewDependency dependency)
		{
			vector.Add(dependency);
		}
		
		/// <summary>
		/// Leaves the vector unchanged, calls removed() on the dependency and returns true for any
		/// argument.
		/// </summary>
		internal virtual bool removeElement(AbstractViewDependency dependency)
		{
			dependency.removed();
			return true;
		}
		
		internal virtual AbstractViewDependency elementAt(int index)
		{
			return (AbstractViewDependency) vector[index];
		}
		
		internal virtual AbstractViewDependency firstElement()
		{
			return elementAt(FIRST_ELEMENT_INDICE);
		}
		
		public virtual void  enumerateWithAllState(IViewDependencyConsumer dependencyConsumer)
		{
			for (int currIndex = 0; currIndex < vector.Count; currIndex++)
				dependencyConsumer.consumeViewDependency((AbstractViewDependency) vector[currIndex]);
		}
		
		/// <summary>
		/// Skips entries whose Existent flag is false, such as those passed to removeElement if
		/// removed() clears it.
		/// </summary>
		public virtual void  enumerate(IViewDependencyConsumer dependencyConsumer)
		{
			for (int currIndex = 0; currIndex < vector.Count; currIndex++)
			{
				if (((AbstractViewDependency) vector[currIndex]).Existent)
					dependencyConsumer.consumeViewDependency((AbstractViewDependency) vector[currIndex]);
			}
		}
	}
}
