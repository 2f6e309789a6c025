using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	/// <summary>
	/// Summary description for OMDependency.
	/// </summary>
	public class OMDependency : OMItem, IOMDependency
	{

		/// <summary>
		/// Creates an IOMDependency object using the given IUMLItem object. 
		/// </summary>
		/// <param name="anIUMLItem">
		/// An IUMLItem object that represents the native UML modeling system object
		/// that will be represented by this IOMItem object.
		/// </param>
		public OMDependency(IUMLItem anIUMLItem) : base (anIUMLItem)
		{ }


		#region misc methods and instance variables
		
		private IUMLDependency IUMLDependency
		{
			// Cast without a check; wrapping something that is not a dependency fails on first
			// access.
			get {return (IUMLDependency) UMLItem;}
		}
		#endregion

		
		#region IOMDependency methods

	 /// <summary>
	 /// Get the OM Client class in this dependency.
	 /// </summary>
		public virtual IOMClass ClientClass
		{
			// New OMClass wrappers are created on each read; a dependency with no client gives a
			// wrapper with Null set to true, not null.
			get { return new OMClass(IUMLDependency.Client); }
		}
	   
	
		/// <summary>
		/// Get the OM Supplier class in this dependency.
		/// </summary>
		public virtual IOMClass SupplierClass
		{
			// Like ClientClass, this never returns null itself; test the wrapper's Null property
			// instead.
			get { return new OMClass(IUMLDependency.Supplier); }
		}
		#endregion

	}
}
