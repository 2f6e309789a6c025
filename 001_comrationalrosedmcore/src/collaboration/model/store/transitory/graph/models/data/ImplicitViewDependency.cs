/*
 * A view dependency that stores its client view and supplier entity directly. Removal and renaming
 * are routed to the client view, which keeps these dependencies by name.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;

	internal class ImplicitViewDependency:AbstractViewDependency, IImplicitViewDependency
	{
		private Entity Supplier;
		private View Cilent;

		override public IView Client
		{
			get
			{
				return Cilent;
			}
			
		}

		/// <summary>
		/// The data model is taken from the supplier, so the supplier must be non-null.
		/// </summary>
		internal ImplicitViewDependency(string implicitViewDependencyName, IUniqueIdentity uniqueIdentity, View client, Entity supplier)
			: base(implicitViewDependencyName, uniqueIdentity, supplier.getDataModel(), client, supplier)
		{
			this.Supplier = supplier;
			this.Cilent = client;
		}

		override public bool isExplicitViewDependency()
		{
			return false;
		}
		override public IEntity getSupplier()
		{
			return Supplier;
		}
		/// <summary>
		/// Removal goes through the client view by this dependency's current name, as does renaming
		/// through implicitViewDependencyNameChange.
		/// </summary>
		override public void  removeFromOwner()
		{
			Cilent.removeImplicitViewDependency(getName());
		}
		override public void  nameChange(string originalName, string newName)
		{
			Cilent.implicitViewDependencyNameChange(originalName, newName);
		}
		override public bool canChangeNameTo(string newName)
		{
			return true;
		}
		/// <summary>
		/// Visits only when acceptVisitor allows it, presenting itself as an IViewDependency.
		/// </summary>
		override public void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
				dataModelVisitor.visit((IViewDependency) this);
		}
	}
}
