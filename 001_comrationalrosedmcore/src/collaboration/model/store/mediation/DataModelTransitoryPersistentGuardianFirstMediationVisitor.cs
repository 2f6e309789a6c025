/*
 * Pushes newly added in-memory data model elements into a persistent data model. Each visit
 * overload acts only when the element's StateVal is 0. It then calls the matching add method on
 * the IManipulatePersistentDataModel given to the constructor, followed by the inherited
 * resetState on the same element. Values 2 and 3, which the dependent-first visitor handles, and
 * any other value leave the element untouched. Call order follows the traversal that drives this
 * IDataModelGuardianFirstVisitor; the class holds no state besides the target model.
 */
using com.rational.rose;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// Each switch has a single case, so adding handling for another state value here does not
	/// change the dependent-first visitor, which keeps its own switches.
	/// </summary>
	internal class DataModelTransitoryPersistentGuardianFirstMediationVisitor : DataModelTransitoryPersistentMediationVisitor, IDataModelGuardianFirstVisitor
	{
		/// <summary>
		/// Trace: a database with StateVal 0 is passed to addDatabase, and resetState then calls
		/// resetInitialState on it and yields. With StateVal 2 or 3 nothing matches and the method
		/// returns at once.
		/// </summary>
		public override void  visit(IDatabase database)
		{
			switch (database.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addDatabase(database);
					// The reset comes only after addDatabase returns. If the add throws,
					// resetInitialState is not called and the exception propagates out of visit.
					resetState(database);
					break;
				}
		}
		public override void  visit(IDomainPackage domainPackage)
		{
			switch (domainPackage.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addDomainPackage(domainPackage);
					resetState(domainPackage);
					break;
				}
		}
		public override void  visit(ISchema schema)
		{
			switch (schema.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addSchema(schema);
					resetState(schema);
					break;
				}
		}
		public override void  visit(IDomain domain)
		{
			switch (domain.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addDomain(domain);
					resetState(domain);
					break;
				}
		}
		/// <summary>
		/// Only the table itself is added here; its columns and constraints are added by their own
		/// visit calls.
		/// </summary>
		public override void  visit(ITable table)
		{
			switch (table.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addTable(table);
					resetState(table);
					break;
				}
		}
		/// <summary>
		/// IAUXTable elements map to addAuxTable on the target model.
		/// </summary>
		public override void  visit(IAUXTable auxtable)
		{
			switch (auxtable.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addAuxTable(auxtable);
					resetState(auxtable);
					break;
				}
		}
		public override void  visit(ITableSpace tableSpace)
		{
			switch (tableSpace.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addTableSpace(tableSpace);
					resetState(tableSpace);
					break;
				}
		}
		/// <summary>
		/// A table space dependency is added as a separate element from the table space it refers
		/// to.
		/// </summary>
		public override void  visit(ITableSpaceDependency tableSpaceDependency)
		{
			switch (tableSpaceDependency.StateVal)
			{
				
				case 0: 
					manipulatePersistentDataModel.addTableSpaceDependency(tableSpaceDependency);
					resetState(tableSpaceDependency);
					break;
				}
		}
		public override void  visit(ITrigger trigger)
		{
			switch (trigger.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addTrigger(trigger);
					resetState(trigger);
					break;
				}
		}
		public override void  visit(IValueConstraint valueConstraint)
		{
			switch (valueConstraint.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addValueConstraint(valueConstraint);
					resetState(valueConstraint);
					break;
				}
		}
		/// <summary>
		/// Columns are added one per visit call, independently of the table visit.
		/// </summary>
		public override void  visit(IColumn column)
		{
			switch (column.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addColumn(column);
					resetState(column);
					break;
				}
		}
		public override void  visit(IUniqueConstraint uniqueConstraint)
		{
			switch (uniqueConstraint.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addUniqueConstraint(uniqueConstraint);
					resetState(uniqueConstraint);
					break;
				}
		}
		/// <summary>
		/// Reference constraints are added through their own add method, not through the
		/// relationship or table they relate to.
		/// </summary>
		public override void  visit(IReferenceConstraint referenceConstraint)
		{
			switch (referenceConstraint.StateVal)
			{
				case 0: 
					manipulatePersistentDataModel.addReferenceConstraint(referenceConstraint);
					resetState(referenceConstraint);
					break;
				}
		}
		public override void  visit(IIndexConstraint indexConstraint)
		{
			switch (indexConstraint.StateVal)
			{
				
				case 0: 
					manipulatePersistentDataModel.addIndexConstraint(indexConstraint);
					resetState(indexConstraint);
					break;
				}
		}
		/// <summary>
		/// Relationships follow the same single-case dispatch as every other overload here.
		/// </summary>
		public override void  visit(IRelationship relationship)
		{
			switch (relationship.StateVal)
			{
				
				case 0: 
					manipulatePersistentDataModel.addRelationship(relationship);
					resetState(relationship);
					break;
				}
		}
		public override void  visit(IStoredProcedurePackage storedProcedurePackage)
		{
			switch (storedProcedurePackage.StateVal)
			{
				
				case 0: 
					manipulatePersistentDataModel.addStoredProcedurePackage(storedProcedurePackage);
					resetState(storedProcedurePackage);
					break;
				}
		}
		public override void  visit(IStoredProcedure storedProcedure)
		{
			switch (storedProcedure.StateVal)
			{
				
				case 0: 
					manipulatePersistentDataModel.addStoredProcedure(storedProcedure);
					resetState(storedProcedure);
					break;
				}
		}
		/// <summary>
		/// Stored procedure parameters are added separately from the procedure that owns them.
		/// </summary>
		public override void  visit(IStoredProcedureParameter storedProcedureParameter)
		{
			switch (storedProcedureParameter.StateVal)
			{
				
				case 0: 
					manipulatePersistentDataModel.addStoredProcedureParameter(storedProcedureParameter);
					resetState(storedProcedureParameter);
					break;
				}
		}
		public override void  visit(IView view)
		{
			switch (view.StateVal)
			{
				
				case 0: 
					manipulatePersistentDataModel.addView(view);
					resetState(view);
					break;
				}
		}
		/// <summary>
		/// View dependencies are the last overload; like the rest, they act only on StateVal 0.
		/// </summary>
		public override void  visit(IViewDependency viewDependency)
		{
			switch (viewDependency.StateVal)
			{
				
				case 0: 
					manipulatePersistentDataModel.addViewDependency(viewDependency);
					resetState(viewDependency);
					break;
				}
		}
		/// <summary>
		/// The argument is stored without a null check. A null target fails with a
		/// NullReferenceException only at the first visit with StateVal 0.
		/// </summary>
		internal DataModelTransitoryPersistentGuardianFirstMediationVisitor(IManipulatePersistentDataModel manipulatePersistentDataModel)
		{
			this.manipulatePersistentDataModel = manipulatePersistentDataModel;
		}
		/// <summary>
		/// Written once in the constructor and read by every visit overload; it is private and not
		/// shared with the dependent-first visitor's field.
		/// </summary>
		private IManipulatePersistentDataModel manipulatePersistentDataModel;
	}
}
