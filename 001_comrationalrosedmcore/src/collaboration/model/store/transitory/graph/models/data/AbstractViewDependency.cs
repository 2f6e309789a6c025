namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

	/// <summary>
	/// Base of explicit and implicit view dependencies. A view dependency takes no part in name
	/// length checks or SQL name maps; client, supplier and removal are left to the subclasses.
	/// </summary>
	internal abstract class AbstractViewDependency : AbstractDataModelElement, IViewDependency
	{
		/// <summary>
		/// An implicit dependency, owned by its client view and the supplier entity.
		/// </summary>
		internal AbstractViewDependency(string viewDependencyName, IUniqueIdentity uniqueIdentity, DataModel owningDataModel, DataGraphVertex client, DataGraphVertex supplier)
			: base(viewDependencyName, uniqueIdentity, owningDataModel, client, supplier)
		{
		}

		/// <summary>
		/// An explicit dependency, owned by the view constraints it is built from.
		/// </summary>
		internal AbstractViewDependency(string viewDependencyName, DataModel owningDataModel, DataGraphVertex[] owningDataGraphVertices)
			: base(viewDependencyName, owningDataModel, owningDataGraphVertices)
		{
		}

		public abstract IView Client { get; }
		public abstract IEntity getSupplier();
		public abstract bool isExplicitViewDependency();
		public abstract void  removeFromOwner();

		public virtual bool ImplicitViewDependency
		{
			get
			{
				return !isExplicitViewDependency();
			}
		}

		/// <summary>
		/// Only the comment is carried over; name, identity and code name are set by the caller.
		/// </summary>
		public virtual void  transferState(IViewDependency dependency)
		{
			dependency.setComment(getComment());
		}

		public override void  acceptForSelfOnly(IDataModelGuardianFirstVisitor dataModelVisitor)
		{
			dataModelVisitor.visit(this);
		}

		internal override bool queryThisNameLengthValid(string name)
		{
			return true;
		}

		internal override bool canChangeShortennameTo(string shortname)
		{
			return true;
		}

		internal override bool removeSQLNameFromNameMap()
		{
			return true;
		}

		internal override bool addSQLNameToNameMap(string shortenName, string name)
		{
			return true;
		}
	}
}
