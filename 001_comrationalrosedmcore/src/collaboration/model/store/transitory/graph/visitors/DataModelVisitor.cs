/*
 * Gives every data model element kind an empty virtual visit method, so a subclass overrides only
 * the kinds it handles and the rest do nothing. C# picks the overload from the static type of the
 * argument at the call site, not from the runtime type of the object.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors
{
	public abstract class DataModelVisitor : IDataModelVisitor
	{
		/// <summary> Default constructor.</summary>
		protected DataModelVisitor()
		{
		}

		public virtual void  visit(IDataModel dataModel)
		{
		}
		
		public virtual void  visit(IDatabase database)
		{
		}
		
		public virtual void  visit(IDomainPackage domainPackage)
		{
		}
		
		public virtual void  visit(ISchema schema)
		{
		}
		
		public virtual void  visit(IDomain domain)
		{
		}
		
		public virtual void  visit(ITable table)
		{
		}
        /// <summary>
        /// This is a separate overload from visit(ITable), and an argument typed as IAUXTable comes
        /// here, so a visitor that overrides only visit(ITable) does not see it.
        /// </summary>
        public virtual void visit(IAUXTable auxtable)
        {
        }

        public virtual void  visit(ITableSpace tableSpace)
		{
		}
        public virtual void visit(ITableSpaceDependency tableSpaceDependency)
        {
        }

        /// <summary>
        /// Views, their constraints and their dependencies each have their own hook, so a visitor
        /// that handles views must override each of these it needs.
        /// </summary>
        public virtual void  visit(IView view)
		{
		}
		
		public virtual void  visit(IViewConstraint viewConstraint)
		{
		}
		
		public virtual void  visit(IViewDependency dependency)
		{
		}
		
		public virtual void  visit(IColumn column)
		{
		}
		
		public virtual void  visit(IUniqueConstraint uniqueConstraint)
		{
		}
		
		public virtual void  visit(IReferenceConstraint referenceConstraint)
		{
		}
		
		public virtual void  visit(IRelationship relationship)
		{
		}
		
		public virtual void  visit(IValueConstraint valueConstraint)
		{
		}
		
		public virtual void  visit(IIndexConstraint indexConstraint)
		{
		}
		
		public virtual void  visit(ITrigger trigger)
		{
		}

        public virtual void  visit(IStoredProcedurePackage storedProcedurePackage)
		{
		}
		
		public virtual void  visit(IStoredProcedure storedProcedure)
		{
		}
		
		public virtual void  visit(IStoredProcedureParameter storedProcedureParameter)
		{
		}
	}
}
