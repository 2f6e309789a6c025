/*
 * Finds a data model element by identifier. find hands this visitor to an acceptor, whose walk
 * calls the typed visit overloads, and each overload passes its element to one shared match check.
 * The found-element field carries the result from the walk back to find. find clears that field
 * before each walk, so one instance can search several acceptors for the same identity without an
 * earlier result leaking into a later call.
 */
using com.rational.rose.dm.core.collaboration.model.store;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	/// <summary>
	/// Walks a data model dependent-first and keeps the first element whose unique identity has
	/// the identifier looked for; find returns null when no element has it. The data model itself
	/// is not an element and is not matched.
	/// </summary>
	public class DataModelElementFindVisitor : DataModelVisitor, IDataModelDependentFirstVisitor
	{
		/// <summary>
		/// Set once at construction; only its Identifier is compared, never the identity object
		/// itself.
		/// </summary>
		private IUniqueIdentity uniqueIdentity;
		private IAbstractDataModelElement foundDataModelElement;

		public DataModelElementFindVisitor(IUniqueIdentity uniqueIdentity)
		{
			this.uniqueIdentity = uniqueIdentity;
		}

		public virtual IAbstractDataModelElement find(IDataModelVisitorAcceptor dataModelVisitorAcceptor)
		{
			// Without this reset, a second call would return the previous search's element even if
			// the new acceptor held no match.
			foundDataModelElement = null;
			dataModelVisitorAcceptor.accept(this);
			return foundDataModelElement;
		}

		private void  match(IAbstractDataModelElement dataModelElement)
		{
			// hasUniqueIdentity is tested before getUniqueIdentity, so elements without an
			// identity are skipped rather than queried. The null test keeps the earliest match.
			// The walk is not cut short, so later elements are still visited but ignored. For
			// example, if a column and its table carried the same identifier, a dependent-first
			// walk reaches the column first, and the column is kept.
			if (foundDataModelElement == null && dataModelElement.hasUniqueIdentity() && dataModelElement.getUniqueIdentity().Identifier.Equals(uniqueIdentity.Identifier))
				foundDataModelElement = dataModelElement;
		}

		/// <summary>
		/// Each overload only routes its element to match; nothing here depends on the element's
		/// kind.
		/// </summary>
		public override void  visit(IDatabase database)
		{
			match(database);
		}

		public override void  visit(IDomainPackage domainPackage)
		{
			match(domainPackage);
		}

		public override void  visit(ISchema schema)
		{
			match(schema);
		}

		public override void  visit(IDomain domain)
		{
			match(domain);
		}

		public override void  visit(ITable table)
		{
			match(table);
		}

		public override void  visit(IAUXTable auxtable)
		{
			match(auxtable);
		}

		public override void  visit(ITableSpace tableSpace)
		{
			match(tableSpace);
		}

		public override void  visit(ITableSpaceDependency tableSpaceDependency)
		{
			match(tableSpaceDependency);
		}

		public override void  visit(IView view)
		{
			match(view);
		}

		public override void  visit(IViewConstraint viewConstraint)
		{
			match(viewConstraint);
		}

		public override void  visit(IViewDependency dependency)
		{
			match(dependency);
		}

		public override void  visit(IColumn column)
		{
			match(column);
		}

		public override void  visit(IUniqueConstraint uniqueConstraint)
		{
			match(uniqueConstraint);
		}

		public override void  visit(IReferenceConstraint referenceConstraint)
		{
			match(referenceConstraint);
		}

		public override void  visit(IRelationship relationship)
		{
			match(relationship);
		}

		public override void  visit(IValueConstraint valueConstraint)
		{
			match(valueConstraint);
		}

		public override void  visit(IIndexConstraint indexConstraint)
		{
			match(indexConstraint);
		}

		public override void  visit(ITrigger trigger)
		{
			match(trigger);
		}

		public override void  visit(IStoredProcedurePackage storedProcedurePackage)
		{
			match(storedProcedurePackage);
		}

		public override void  visit(IStoredProcedure storedProcedure)
		{
			match(storedProcedure);
		}

		public override void  visit(IStoredProcedureParameter storedProcedureParameter)
		{
			match(storedProcedureParameter);
		}
	}
}
