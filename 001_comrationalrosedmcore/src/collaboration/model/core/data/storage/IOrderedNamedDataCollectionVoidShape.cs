namespace com.rational.rose.dm.core.collaboration.model.core.data.storage
{
	/// <summary>
	/// The empty named shape: it has no positions and refuses every definition.
	/// </summary>
	public interface IOrderedNamedDataCollectionVoidShape : IOrderedNamedDataCollectionShape
	{
	}
}
