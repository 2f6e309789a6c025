/*
 * Keeps the one named shape given to its constructor and hands that same reference to every sparse
 * OrderedNamedDataCollection it creates. As a result, all collections from one factory share that
 * shape instance. The constructor does not check the shape for null.
 */
namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	/// <summary>
	/// Creates named data collections of one shape.
	/// </summary>
	public class ShapedOrderedNamedDataCollectionFactory : IShapedOrderedNamedDataCollectionFactory
	{
		private IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape;
		
		public virtual IOrderedNamedDataCollectionShape OrderedNamedDataCollectionShape
		{
			get
			{
				return orderedNamedDataCollectionShape;
			}
			
		}
		
		public ShapedOrderedNamedDataCollectionFactory(IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape)
		{
			this.orderedNamedDataCollectionShape = orderedNamedDataCollectionShape;
		}
		
		public virtual IOrderedNamedDataCollection createShapedOrderedNamedDataCollection()
		{
			// Each call returns a new collection, but the shape reference it receives is the same
			// one held by this factory.
			return new strategies.sparse.OrderedNamedDataCollection(orderedNamedDataCollectionShape);
		}
	}
}
