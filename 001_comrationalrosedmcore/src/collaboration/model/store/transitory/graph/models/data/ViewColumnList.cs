/*
 * A typed list of view columns over AbstractVector's vector. It adds, removes, indexes and
 * enumerates in insertion order. firstElement reads index 0, so it needs a non-empty list.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	internal class ViewColumnList:com.rational.rose.dm.util.collections.AbstractVector
	{
		private const int FIRST_ELEMENT_INDICE = 0;
		
		internal virtual void  addElement(ViewColumn viewColumn)
		{
			vector.Add(viewColumn);
		}
		
		internal virtual bool removeElement(ViewColumn viewColumn)
		{
			return SupportClass.VectorRemoveElement(vector, viewColumn);
		}
		
		internal virtual ViewColumn elementAt(int index)
		{
			return (ViewColumn) vector[index];
		}
		
		internal virtual ViewColumn firstElement()
		{
			return elementAt(FIRST_ELEMENT_INDICE);
		}
		
		/// <summary>
		/// Passes each element, in index order, to the consumer as a Column.
		/// </summary>
		public virtual void  enumerate(IColumnConsumer columnConsumer)
		{
			for (int currIndex = 0; currIndex < vector.Count; currIndex++)
				columnConsumer.consumeColumn((Column) vector[currIndex]);
		}
	}
}
