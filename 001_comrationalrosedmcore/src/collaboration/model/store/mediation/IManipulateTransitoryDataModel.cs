/*
 * Declares how the transitory data model is filled and focused from persistent model elements,
 * which are the IDM types from the persistent data interfaces. Write-only Focal properties set
 * which element, or array of elements, is in focus for each kind. The add methods load elements
 * one at a time or as arrays. The contains methods let a caller test membership for some kinds.
 * RootSchemaModifiable passes a single flag in.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;

namespace com.rational.rose.dm.core.collaboration.model.store.mediation
{
	public interface IManipulateTransitoryDataModel
	{
		//--- focus related set inteface methods ---/
		IDMDatabase[] FocalDatabases { set; }
		IDMDomainPackage FocalDomainPackage { set; }
		IDMDomainPackage[] FocalDomainPackages {set; }
		IDMPackage FocalSchema { set; }
		IDMPackage[] FocalSchemas {set;}
		IDMTable FocalTable {set;}
		IDMTable[] FocalTables {set;}
		IDMTableSpace FocalTableSpace { set; }
		IDMTableSpace[] FocalTableSpaces { set; }
		IDMTableSpaceDependency FocalTableSpaceDependency { set; }
		IDMTableSpaceDependency[] FocalTableSpaceDependencies { set; }
		IDMDomain FocalDomain {set;}
		IDMDomain[] FocalDomains {set;}
		IDMColumn FocalColumn {set;}
		IDMColumn[] FocalColumns {set;}
		IDMTrigger FocalTrigger { set; }
		IDMTrigger[] FocalTriggers { set; }
		/// <summary>
		/// Domain value, value, unique and reference constraints all share the IDMConstraint type.
		/// The property chosen, not the value's type, tells which kind of focus is being set. Index
		/// constraints use IDMIndex instead.
		/// </summary>
		IDMConstraint FocalDomainValueConstraint { set; }
		IDMConstraint[] FocalDomainValueConstraints {set;}
		IDMConstraint FocalValueConstraint { set; }
		IDMConstraint[] FocalValueConstraints {set;}
		IDMConstraint FocalUniqueConstraint {set;}
		IDMConstraint[] FocalUniqueConstraints {set;}
		IDMConstraint FocalReferenceConstraint {set;}
		IDMConstraint[] FocalReferenceConstraints {set;}
		IDMIndex FocalIndexConstraint { set; }
		IDMIndex[] FocalIndexConstraints { set; }
		IDMRelationship FocalRelationship {set;}
		IDMRelationship[] FocalRelationships {set;}
		/// <summary>
		/// Implicit relationships and implicit view dependencies get focus properties separate from
		/// the explicit ones, even though they use the same element types.
		/// </summary>
		IDMRelationship FocalImplicitRelationship { set; }
		IDMRelationship[] FocalImplicitRelationships { set; }
		/// <summary>
		/// This property and FocalStoredProcedureParameter have no array form. Databases are the
		/// reverse: they have only the array property, and a single focal database is set through
		/// the setFocalDatabase overloads.
		/// </summary>
		IDMColumn FocalDomainFromDomainColumn {set;}
		IDMStoredProcedurePackage FocalStoredProcedurePackage { set; }
		IDMStoredProcedurePackage[] FocalStoredProcedurePackages { set; }
		IDMStoredProcedure FocalStoredProcedure { set; }
		IDMStoredProcedure[] FocalStoredProcedures { set; }
		IDMParameter FocalStoredProcedureParameter { set; }
		IDMView FocalView { set; }
		IDMView[] FocalViews { set; }
		IDMViewDependency FocalViewDependency { set; }
		IDMViewDependency[] FocalViewDependencies { set; }
		IDMViewDependency FocalImplicitViewDependency { set; }
		IDMViewDependency[] FocalImplicitViewDependencies { set; }
		/// <summary>
		/// View columns and view triggers reuse IDMColumn and IDMTrigger, but they are focused and
		/// added through their own members, separate from table columns and triggers.
		/// </summary>
		IDMColumn FocalViewColumn { set; }
		IDMColumn[] FocalViewColumns { set; }
		IDMTrigger FocalViewTrigger { set; }
		IDMTrigger[] FocalViewTriggers { set; }

		bool RootSchemaModifiable { set; }

		//--- add interface methods ---/
		void addDatabase(IDMDatabase dmDatabase);
		void addDatabases(IDMDatabase[] dmDatabases);
		bool containsDatabase(IDMDatabase dmDatabase);
		/// <summary>
		/// The parameterless overload leaves the choice of database to the implementation, while
		/// the other overload names the database. Neither returns a result.
		/// </summary>
		void setFocalDatabase();
		void setFocalDatabase(IDMDatabase dmDatabase);
		void addDomainPackage(IDMDomainPackage dmDomainPackage);
		void addDomainPackages(IDMDomainPackage[] dmDomainPackages);
		bool containsDomainPackage(IDMDomainPackage dmDomainPackage);
		void addSchema(IDMPackage dmPackage);
		void addSchemata(IDMPackage[] dmPackages);
		bool containsSchema(IDMPackage dmSchema);
		void addTable(IDMTable dmTable);
		void addTables(IDMTable[] dmTables);
		bool containsTable(IDMTable dmTable);
		void addTableSpace(IDMTableSpace dmTableSpace);
		void addTableSpaces(IDMTableSpace[] dmTableSpaces);
		bool containsTableSpace(IDMTableSpace dmTableSpace);
		void addTableSpaceDependency(IDMTableSpaceDependency dmTableSpaceDependency);
		void addTableSpaceDependencies(IDMTableSpaceDependency[] dmTableSpaceDependencies);
		void addDomain(IDMDomain dmDomain);
		void addDomains(IDMDomain[] dmDomains);
		bool containsDomain(IDMDomain dmDomain);
		void addColumn(IDMColumn dmColumn);
		void addColumns(IDMColumn[] dmColumn);
		bool containsColumn(IDMColumn dmColumn);
		void addTrigger(IDMTrigger dmTrigger);
		void addTriggers(IDMTrigger[] dmTriggers);
		void addValueConstraint(IDMConstraint dmConstraint);
		void addValueConstraints(IDMConstraint[] dmConstraints);
		void addDomainValueConstraint(IDMConstraint dmConstraint);
		void addDomainValueConstraints(IDMConstraint[] dmConstraints);
		void addUniqueConstraint (IDMConstraint dmConstraint);
		void addUniqueConstraints (IDMConstraint[] dmConstraint);
		bool containsUniqueConstraint(IDMConstraint dmConstraint);
		void addReferenceConstraint(IDMConstraint dmConstraint);			
		void addReferenceConstraints(IDMConstraint[] dmConstraint);
		void addIndexConstraint(IDMIndex dmIndex);
		void addIndexConstraints(IDMIndex[] dmIndices);
		/// <summary>
		/// Relationships and view dependencies can be added here only as implicit ones. The
		/// explicit kinds appear only as focus properties.
		/// </summary>
		void addImplicitRelationship(IDMRelationship dmRelationship);
		void addImplicitRelationships(IDMRelationship[] dmRelationships);
		void addStoredProcedurePackage(IDMStoredProcedurePackage dmStoredProcedurePackage);
		void addStoredProcedurePackages(IDMStoredProcedurePackage[] dmStoredProcedurePackages);
		bool containsStoredProcedurePackage(IDMStoredProcedurePackage dmStoredProcedurePackage);
		void addStoredProcedure(IDMStoredProcedure dmStoredProcedure);
		void addStoredProcedures(IDMStoredProcedure[] dmStoredProcedures);
		bool containsStoredProcedure(IDMStoredProcedure dmStoredProcedure);
		void addStoredProcedureParameter(IDMParameter dmStoredProcedureParameter);
		void addStoredProcedureParameters(IDMParameter[] dmParameters);
		bool containsStoredProcedureParameter(IDMParameter dmStoredProcedureParameter);
		void addView(IDMView dmView);
		void addViews(IDMView[] dmViews);
		bool containsView(IDMView dmView);
		void addImplicitViewDependency(IDMViewDependency dmViewDependency);
		void addImplicitViewDependencies(IDMViewDependency[] dmViewDependencies);
		void addViewColumn(IDMColumn dmColumn);
		void addViewColumns(IDMColumn[] dmColumns);
		bool containsViewColumn(IDMColumn dmColumn);
		void addViewTrigger(IDMTrigger dmTrigger);
		void addViewTriggers(IDMTrigger[] dmTriggers);
	}
}
