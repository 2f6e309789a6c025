/*
 * Pushes removals and modifications from in-memory data model elements into a persistent data
 * model. Each visit overload reads the element's StateVal. A value of 3 calls the matching remove
 * method on the IManipulatePersistentDataModel given to the constructor, and a value of 2 calls
 * the matching modify method. Any other value leaves the element alone. After each persistent
 * call, the inherited resetState is applied to the same element. The order in which elements
 * arrive is set by whatever traversal drives this IDataModelDependentFirstVisitor; the class
 * handles one element per call and keeps no state besides the target model.
 */
using com.rational.rose;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;

namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	/// <summary>
	/// This class never calls an add method. Elements with StateVal 0 are handled by the
	/// guardian-first mediation visitor, which in turn ignores 2 and 3.
	/// </summary>
	internal class DataModelTransitoryPersistentDependentFirstMediationVisitor : DataModelTransitoryPersistentMediationVisitor, IDataModelDependentFirstVisitor
	{
		/// <summary>
		/// Trace: a database with StateVal 3 goes to removeDatabase and then to resetState. With 2
		/// it goes to modifyDatabase and then to resetState. With 0 or 1 neither case matches, so
		/// nothing is written and nothing is reset.
		/// </summary>
		public override void  visit(IDatabase database)
		{
			switch (database.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeDatabase(database);
					// resetState runs only after the persistent call returns. If removeDatabase
					// throws, resetInitialState is never called on this database and the exception
					// leaves visit.
					resetState(database);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyDatabase(database);
					resetState(database);
					break;
				}
		}
		/// <summary>
		/// Domain packages use the same two-branch dispatch; values other than 3 and 2 fall out of
		/// the switch.
		/// </summary>
		public override void  visit(IDomainPackage domainPackage)
		{
			switch (domainPackage.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeDomainPackage(domainPackage);
					resetState(domainPackage);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyDomainPackage(domainPackage);
					resetState(domainPackage);
					break;
				}
		}
		public override void  visit(ISchema schema)
		{
			switch (schema.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeSchema(schema);
					resetState(schema);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifySchema(schema);
					resetState(schema);
					break;
				}
		}
		/// <summary>
		/// Domains follow the pattern: remove on 3, modify on 2, each followed by resetState on the
		/// same object.
		/// </summary>
		public override void  visit(IDomain domain)
		{
			switch (domain.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeDomain(domain);
					resetState(domain);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyDomain(domain);
					resetState(domain);
					break;
				}
		}
		/// <summary>
		/// Only the table itself is written here; its columns and constraints reach the persistent
		/// model through their own visit calls.
		/// </summary>
		public override void  visit(ITable table)
		{
			switch (table.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeTable(table);
					resetState(table);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyTable(table);
					resetState(table);
					break;
				}
		}
		/// <summary>
		/// IAUXTable elements map to removeAuxTable and modifyAuxTable on the target model.
		/// </summary>
		public override void  visit(IAUXTable auxtable)
		{
			switch (auxtable.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeAuxTable(auxtable);
					resetState(auxtable);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyAuxTable(auxtable);
					resetState(auxtable);
					break;
				}
		}
		public override void  visit(ITableSpace tableSpace)
		{
			switch (tableSpace.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeTableSpace(tableSpace);
					resetState(tableSpace);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyTableSpace(tableSpace);
					resetState(tableSpace);
					break;
				}
		}
		/// <summary>
		/// A table space dependency is removed or modified as an element in its own right,
		/// separately from the table space it belongs to.
		/// </summary>
		public override void  visit(ITableSpaceDependency tableSpaceDependency)
		{
			switch (tableSpaceDependency.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeTableSpaceDependency(tableSpaceDependency);
					resetState(tableSpaceDependency);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyTableSpaceDependency(tableSpaceDependency);
					resetState(tableSpaceDependency);
					break;
				}
		}
		public override void  visit(ITrigger trigger)
		{
			switch (trigger.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeTrigger(trigger);
					resetState(trigger);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyTrigger(trigger);
					resetState(trigger);
					break;
				}
		}
		public override void  visit(IValueConstraint valueConstraint)
		{
			switch (valueConstraint.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeValueConstraint(valueConstraint);
					resetState(valueConstraint);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyValueConstraint(valueConstraint);
					resetState(valueConstraint);
					break;
				}
		}
		/// <summary>
		/// Columns are removed or modified one at a time, independently of the table visit.
		/// </summary>
		public override void  visit(IColumn column)
		{
			switch (column.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeColumn(column);
					resetState(column);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyColumn(column);
					resetState(column);
					break;
				}
		}
		public override void  visit(IUniqueConstraint uniqueConstraint)
		{
			switch (uniqueConstraint.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeUniqueConstraint(uniqueConstraint);
					resetState(uniqueConstraint);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyUniqueConstraint(uniqueConstraint);
					resetState(uniqueConstraint);
					break;
				}
		}
		/// <summary>
		/// Reference constraints use the same 3 and 2 dispatch as unique and index constraints.
		/// </summary>
		public override void  visit(IReferenceConstraint referenceConstraint)
		{
			switch (referenceConstraint.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeReferenceConstraint(referenceConstraint);
					resetState(referenceConstraint);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyReferenceConstraint(referenceConstraint);
					resetState(referenceConstraint);
					break;
				}
		}
		public override void  visit(IIndexConstraint indexConstraint)
		{
			switch (indexConstraint.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeIndexConstraint(indexConstraint);
					resetState(indexConstraint);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyIndexConstraint(indexConstraint);
					resetState(indexConstraint);
					break;
				}
		}
		public override void  visit(IRelationship relationship)
		{
			switch (relationship.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeRelationship(relationship);
					resetState(relationship);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyRelationship(relationship);
					resetState(relationship);
					break;
				}
		}
		/// <summary>
		/// A stored procedure package is handled separately from the procedures and parameters it
		/// holds.
		/// </summary>
		public override void  visit(IStoredProcedurePackage storedProcedurePackage)
		{
			switch (storedProcedurePackage.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeStoredProcedurePackage(storedProcedurePackage);
					resetState(storedProcedurePackage);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyStoredProcedurePackage(storedProcedurePackage);
					resetState(storedProcedurePackage);
					break;
				}
		}
		public override void  visit(IStoredProcedure storedProcedure)
		{
			switch (storedProcedure.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeStoredProcedure(storedProcedure);
					resetState(storedProcedure);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyStoredProcedure(storedProcedure);
					resetState(storedProcedure);
					break;
				}
		}
		/// <summary>
		/// Parameters are the finest-grained stored procedure element this visitor writes.
		/// </summary>
		public override void  visit(IStoredProcedureParameter storedProcedureParameter)
		{
			switch (storedProcedureParameter.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeStoredProcedureParameter(storedProcedureParameter);
					resetState(storedProcedureParameter);
					break;
				
				// The blank line under this case label changes nothing; the branch behaves like
				// every other case 2.
				case 2:
									
					manipulatePersistentDataModel.modifyStoredProcedureParameter(storedProcedureParameter);
					resetState(storedProcedureParameter);
					break;
				}
		}
		public override void  visit(IView view)
		{
			switch (view.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeView(view);
					resetState(view);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyView(view);
					resetState(view);
					break;
				}
		}
		/// <summary>
		/// View dependencies end the list of overloads; like every other overload, this one does
		/// nothing for a StateVal outside 3 and 2.
		/// </summary>
		public override void  visit(IViewDependency viewDependency)
		{
			switch (viewDependency.StateVal)
			{
				
				case 3: 
					manipulatePersistentDataModel.removeViewDependency(viewDependency);
					resetState(viewDependency);
					break;
				
				case 2: 
					manipulatePersistentDataModel.modifyViewDependency(viewDependency);
					resetState(viewDependency);
					break;
				}
		}
		/// <summary>
		/// The argument is stored without a null check. A null target only fails, with a
		/// NullReferenceException, at the first visit whose StateVal is 3 or 2.
		/// </summary>
		internal DataModelTransitoryPersistentDependentFirstMediationVisitor(IManipulatePersistentDataModel manipulatePersistentDataModel)
		{
			this.manipulatePersistentDataModel = manipulatePersistentDataModel;
		}
		/// <summary>
		/// Assigned once in the constructor and read by every visit overload; it is private to this
		/// class and separate from the field of the same name in the guardian-first visitor.
		/// </summary>
		private IManipulatePersistentDataModel manipulatePersistentDataModel;
	}
}
