/*
 * Declares the add, remove and modify calls that a persistent-side data model offers. Each call
 * takes one element from the transitory graph data model: a database, schema, table, aux table,
 * column, constraint, relationship, stored procedure, view, table space, trigger or dependency.
 * The three groups name the same twenty element kinds, so any kind that can be added can also be
 * removed and modified. Every call returns void, so the caller gets no result back from any of
 * them.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	public interface IManipulatePersistentDataModel
	{
		// ADD...
		void addDatabase(IDatabase database);
		void addSchema(ISchema schema);
		void addDomainPackage(IDomainPackage domainPackage);
		void addDomain(IDomain domain);
		void addTable(ITable table);
		/// <summary>
		/// Aux tables have their own add, remove and modify calls taking IAUXTable, apart from the
		/// ITable calls for ordinary tables.
		/// </summary>
		void addAuxTable(IAUXTable auxtable);
		void addTableSpace(ITableSpace tableSpace);
		void addTableSpaceDependency(ITableSpaceDependency depdendency);
		void addTrigger(ITrigger trigger);

		//constraints
		void addValueConstraint(IValueConstraint valueConstraint);
//******************************************************************************
		void addColumn(IColumn column);
		void addUniqueConstraint(IUniqueConstraint uniqueConstraint);
		void addReferenceConstraint(IReferenceConstraint referenceConstraint);
		void addIndexConstraint(IIndexConstraint indexConstraint);


		void addRelationship(IRelationship relationship);

		void addStoredProcedurePackage(IStoredProcedurePackage storedProcedurePackage);
		void addStoredProcedure(IStoredProcedure storedProcedure);
		void addStoredProcedureParameter(IStoredProcedureParameter storedProcedureParameter);
		void addView(IView view);
		void addViewDependency(IViewDependency viewDependency);

		// REMOVE...
		void removeDatabase(IDatabase database);
		void removeSchema(ISchema schema);
		void removeDomainPackage(IDomainPackage domainPackage);
		void removeDomain(IDomain domain);
		void removeTable(ITable table);
		void removeAuxTable(IAUXTable auxtable);
		void removeTableSpace(ITableSpace tableSpace);
		void removeTableSpaceDependency(ITableSpaceDependency tableSpaceDependency);
		void removeTrigger(ITrigger trigger);

		//constraints
		void removeValueConstraint(IValueConstraint valueConstraint);
//******************************************************************************
		void removeColumn(IColumn column);
		void removeUniqueConstraint(IUniqueConstraint uniqueConstraint);
		void removeReferenceConstraint(IReferenceConstraint referenceConstraint);
		void removeIndexConstraint(IIndexConstraint indexConstraint);

		void removeRelationship(IRelationship relationship);
		void removeStoredProcedurePackage(IStoredProcedurePackage storedProcedurePackage);
		void removeStoredProcedure(IStoredProcedure 	storedProcedure);
		void removeStoredProcedureParameter(IStoredProcedureParameter storedProcedureParameter);
		void removeView(IView view);
		void removeViewDependency(IViewDependency viewDependency);

		// MODIFY...
		void modifyDatabase(IDatabase database);
		void modifySchema(ISchema schema);
		void modifyDomainPackage(IDomainPackage domainPackage);
		void modifyDomain(IDomain domain);
		void modifyTable(ITable table);
		void modifyAuxTable(IAUXTable auxtable);
		void modifyTableSpace(ITableSpace tableSpace);
		void modifyTableSpaceDependency(ITableSpaceDependency tableSpaceDependency);
		void modifyTrigger(ITrigger trigger);
		
		//constraints
		void modifyValueConstraint(IValueConstraint valueConstraint);
//******************************************************************************
		void modifyColumn(IColumn column);
		void modifyUniqueConstraint(IUniqueConstraint uniqueConstraint);
		void modifyReferenceConstraint(IReferenceConstraint referenceConstraint);
		void modifyIndexConstraint(IIndexConstraint indexConstraint);

		void modifyRelationship(IRelationship relationship);
		void modifyStoredProcedurePackage(IStoredProcedurePackage storedProcedurePackage);
		void modifyStoredProcedure(IStoredProcedure storedProcedure);
		void modifyStoredProcedureParameter(IStoredProcedureParameter storedProcedureParameter);
		void modifyView(IView view);
		void modifyViewDependency(IViewDependency viewDependency);
	}
}
