/*
 * Reports which data model element has focus, typed by kind. Each of the twenty singular Focal
 * properties has one matching hasFocus test. Six kinds also have an array form for several focal
 * elements: stored procedure packages, stored procedures, tables, table spaces, domains and views.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	public interface IDataModelFocusProvider:IGraphFocusProvider, IGraphFocus
	{
        /// <summary>
        /// Each singular property here is matched by one hasFocus method below, in a different
        /// order; for example, FocalColumn is matched by columnHasFocus.
        /// </summary>
        IColumn FocalColumn { get; }
        IDatabase FocalDatabase { get; }
        IViewDependency FocalViewDependency { get; }
        IImplicitRelationship FocalImplicitRelationship { get; }
        IImplicitViewDependency FocalImplicitViewDependency { get; }
        IIndexConstraint FocalIndexConstraint { get; }
        IReferenceConstraint FocalReferenceConstraint { get; }
        IRelationship FocalRelationship { get; }
        ISchema FocalSchema { get; }
        IDomainPackage FocalDomainPackage { get; }
        ITable FocalTable { get; }
        ITableSpace FocalTableSpace { get; }
        ITableSpaceDependency FocalTableSpaceDependency { get; }
        IStoredProcedurePackage FocalStoredProcedurePackage { get; }
        /// <summary>
        /// This is the plural beside FocalStoredProcedurePackage. Kinds without an array form
        /// expose only one focal element through this interface.
        /// </summary>
        IStoredProcedurePackage[] FocalStoredProcedurePackages { get; }
        IStoredProcedure FocalStoredProcedure { get; }
        IStoredProcedure[] FocalStoredProcedures { get; }
        IDomain FocalDomain { get; }
        ITable[] FocalTables { get; }
        ITableSpace[] FocalTableSpaces { get; }
        IDomain[] FocalDomains { get; }
        ITrigger FocalTrigger { get; }
        IUniqueConstraint FocalUniqueConstraint { get; }
        IValueConstraint FocalValueConstraint { get; }
        IView[] FocalViews { get; }
        IView FocalView { get; }
		 /// <summary>
		 /// The general relationship and view dependency each have their own test, separate from
		 /// the tests for the implicit variants, so the two can be checked apart.
		 /// </summary>
		 bool databaseHasFocus();
		 bool columnHasFocus();
		 bool viewDependencyHasFocus();
		 bool indexConstraintHasFocus();
		 bool referenceConstraintHasFocus();
		 bool relationshipHasFocus();
		 bool implicitRelationshipHasFocus();
		 bool implicitViewDependencyHasFocus();
		 bool schemaHasFocus();
		 bool domainPackageHasFocus();
		 bool tableHasFocus();
		 bool tableSpaceHasFocus();
		 bool tableSpaceDependencyHasFocus();
		 bool storedProcedurePackageHasFocus();
		 bool domainHasFocus();
		 bool triggerHasFocus();
		 bool storedProcedureHasFocus();
		 bool uniqueConstraintHasFocus();
		 bool valueConstraintHasFocus();
		 bool viewHasFocus();
	}
}
