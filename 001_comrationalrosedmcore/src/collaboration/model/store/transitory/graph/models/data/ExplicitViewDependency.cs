/*
 * Models a view dependency built from one or more view constraints. It keeps them in a list and
 * links to each through graph edges in both directions. It can be paired with an implicit view
 * dependency, which supplies its client and supplier. Adding a constraint also registers this
 * dependency on that constraint, and removing the last constraint removes the whole dependency
 * from its owner. On that removal, a paired implicit dependency takes over this dependency's
 * unique identity and is then removed itself.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{

	using com.rational.rose.dm.core.collaboration.model.core.data.storage;
	using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;

	internal class ExplicitViewDependency:AbstractViewDependency, IExplicitViewDependency
	{
		/// <summary>
		/// Client and getSupplier both read through this value, so it must be set before either of
		/// them is called.
		/// </summary>
		virtual public IImplicitViewDependency AssociatedImplicitViewDependency
		{
			get
			{
				return associatedImplicitViewDependency;
			}
			
			set
			{
				this.associatedImplicitViewDependency = value;
			}
			
		}
		override public IView Client
		{
			get
			{
				return associatedImplicitViewDependency.Client;
			}
			
		}
		/// <summary>
		/// Write-only: assigning an array appends each constraint through
		/// addToExplicitViewDependency.
		/// </summary>
		private ViewConstraint[] ViewConstraintList
		{
			set
			{
				addToExplicitViewDependency(value);
			}
			
		}

		private const string DEFAULT_NAME = "";
		private IImplicitViewDependency associatedImplicitViewDependency = null;
		internal ViewConstraintList viewConstraints;

		private void  InitBlock()
		{
			viewConstraints = createViewConstraintList();
		}
		/// <summary>
		/// The array must hold at least one constraint, because the data model comes from its first
		/// element. The base call runs before InitBlock, so the constraint list only exists
		/// afterwards.
		/// </summary>
		internal ExplicitViewDependency(string explicitDependencyName, ViewConstraint[] viewConstraints):base(explicitDependencyName, viewConstraints[0].getDataModel(), viewConstraints)
		{
			// init block
			InitBlock();

			for (int i = 0; i < viewConstraints.Length; i++)
				addGraphEdgeTo(viewConstraints[i]);

			// This must come after InitBlock so that the constraints are added to the newly
			// created list.
			this.ViewConstraintList = viewConstraints;
		}

		/// <summary>
		/// A name change needs no bookkeeping anywhere else, and canChangeNameTo accepts every
		/// name.
		/// </summary>
		override public void  nameChange(string originalName, string newName)
		{
			return ;
		}

		override public bool canChangeNameTo(string newName)
		{
			return true;
		}

		virtual internal void  addToExplicitViewDependency(ViewConstraint viewConstraint)
		{
			addToExplicitViewDependency(new ViewConstraint[]{viewConstraint});
		}
		/// <summary>
		/// Keeps both sides in step: the list gains the constraint, the constraint records this
		/// dependency, and edges are added to and from it.
		/// </summary>
		virtual internal void  addToExplicitViewDependency(ViewConstraint[] viewConstraints)
		{
			for (int i = 0; i < viewConstraints.Length; i++)
			{
				this.viewConstraints.addElement(viewConstraints[i]);
				viewConstraints[i].addToViewConstraint(this);
				addGraphEdgeTo(viewConstraints[i]);
				addGraphEdgeFrom(viewConstraints[i]);
			}
		}
		virtual internal void  removeFromExplicitViewDependency(ViewConstraint viewConstraint)
		{
			// When one constraint is left, removing it empties the list. The dependency itself is
			// then taken out of its owner instead of being marked modified.
			if (viewConstraints.size() == 1)
			{
				viewConstraints.removeElement(viewConstraint);
				viewConstraint.removeFromViewConstraint(this);
				removeFromOwner();
			}
			else
			{
				modified();
				viewConstraints.removeElement(viewConstraint);
				viewConstraint.removeFromViewConstraint(this);
			}
		}
		virtual public bool hasAssociatedImplicitViewDependency()
		{
			return !(associatedImplicitViewDependency == null);
		}
		virtual public void  enumerateViewConstraints(IViewConstraintConsumer viewConstraintConsumer)
		{
			viewConstraints.enumerate(viewConstraintConsumer);
		}
		override public IEntity getSupplier()
		{
			return associatedImplicitViewDependency.getSupplier();
		}
		override public bool isExplicitViewDependency()
		{
			return true;
		}
		/// <summary>
		/// Before its own removal, the paired implicit dependency receives this dependency's unique
		/// identity, is forced to modified and is reset to its initial state.
		/// </summary>
		override public void  removeFromOwner()
		{
			removeViewConstraintsFromOwner();
			if (hasAssociatedImplicitViewDependency())
			{
				associatedImplicitViewDependency.setUniqueIdentity(getUniqueIdentity());
				associatedImplicitViewDependency.forceToModified();
				associatedImplicitViewDependency.resetInitialState();
				associatedImplicitViewDependency.removeFromOwner();
			}
		}
		virtual public void  removeViewConstraintsFromOwner()
		{
			// Works on a copy of the elements. Only constraints whose view column still exists
			// have that column removed and are detached from their owning columns.
			ViewConstraint[] elements = viewConstraints.elements();
			for (int i = 0; i < elements.Length; i++)
			if (elements[i].ViewColumn.Existent)
			{
				elements[i].ViewColumn.removeFromEntity();
				removeViewConstraintFromOwningColumns(elements[i]);
			}
		}
		private void  removeViewConstraintFromOwningColumns(ViewConstraint viewConstraint)
		{
			// For each column that owns the constraint, both sides drop their link, and the
			// constraint also drops this dependency.
			Column[] elements = viewConstraint.owningColumns.elements();
			for (int i = 0; i < elements.Length; i++)
			{
				elements[i].removeViewConstraint(viewConstraint);
				viewConstraint.removeFromViewConstraint((IColumn) elements[i]);
				viewConstraint.removeFromViewConstraint(this);
			}
		}
		private ViewConstraintList createViewConstraintList()
		{
			return new ViewConstraintList();
		}
		/// <summary>
		/// Base removal happens only once no constraints remain.
		/// </summary>
		override public void  removed()
		{
			if (viewConstraints.size() < 1)
				base.removed();
		}
		override public void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor)
		{
			if (acceptVisitor())
				dataModelVisitor.visit((IViewDependency) this);
		}
	}
}
