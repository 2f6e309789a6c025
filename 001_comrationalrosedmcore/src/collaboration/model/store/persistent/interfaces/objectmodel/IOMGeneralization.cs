namespace com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel
{
	/// <summary> Extends IOMItem. Implemented by OMGeneralizationPlatform.</summary>
	public interface IOMGeneralization:IOMItem, IOMElement
	{
		/// <summary>
		/// The client is the class that has the generalization, and the supplier is its parent.
		/// </summary>
		IOMClass ClientClass { get; }
		IOMClass SupplierClass { get; }
	}
}
