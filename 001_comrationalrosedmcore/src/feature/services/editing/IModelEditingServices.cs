/*
 * A factory of IFeatureExecutive objects, with one create method per edit, covering add, edit,
 * relocate, remove and update across tables, columns, constraints, relationships, views and more.
 * Each returned executive exposes only execute(), which takes no arguments and returns nothing, so
 * the target element and any outcome travel outside that call. The same interface serves as the
 * feature identity in the model-editing messages of IUserInteractionConnection.
 */
using com.rational.rose.dm.core.feature.services;
using com.rational.rose.dm.core.collaboration.interaction;

namespace com.rational.rose.dm.core.feature.services.editing
{
	/// <summary>
	/// Summary description for IModelEditingServices
	/// </summary>
	public interface IModelEditingServices
	{
		/// <summary>
		/// Two relationship add methods, identifying and non-identifying, separate the kinds at
		/// creation; edit, relocate and remove each have a single relationship method.
		/// </summary>
		IFeatureExecutive createAddColumnExecutive();
		IFeatureExecutive createAddDatabaseExecutive();
		IFeatureExecutive createAddIdentifyingRelationshipExecutive();
		IFeatureExecutive createAddNonIdentifyingRelationshipExecutive();
		IFeatureExecutive createAddSchemaExecutive();
		IFeatureExecutive createAddStoredProcedurePackageExecutive();
		IFeatureExecutive createAddStoredProcedureExecutive();
		IFeatureExecutive createAddDomainPackageExecutive();
		IFeatureExecutive createAddTableExecutive();
		IFeatureExecutive createAddDomainExecutive();
		IFeatureExecutive createAddTriggerExecutive();
		IFeatureExecutive createAddViewExecutive();
		IFeatureExecutive createAddViewDependencyExecutive();
		IFeatureExecutive createAddTableSpaceExecutive();
		/// <summary>
		/// Domain check constraints and view triggers have their own edit executives, separate from
		/// createEditCheckConstraintExecutive and createEditTriggerExecutive.
		/// </summary>
		IFeatureExecutive createEditCheckConstraintExecutive();
		IFeatureExecutive createEditColumnExecutive();
		IFeatureExecutive createEditDatabaseExecutive();
		IFeatureExecutive createEditIndexConstraintExecutive();
		IFeatureExecutive createEditReferenceConstraintExecutive();
		IFeatureExecutive createEditRelationshipExecutive();
		IFeatureExecutive createEditSchemaExecutive();
		IFeatureExecutive createEditDomainPackageExecutive();
		IFeatureExecutive createEditTableExecutive();
		IFeatureExecutive createEditDomainExecutive();
		IFeatureExecutive createEditDomainCheckConstraintExecutive();
		IFeatureExecutive createEditTriggerExecutive();
		IFeatureExecutive createEditUniqueConstraintExecutive();
		IFeatureExecutive createEditStoredProcedureExecutive();
		IFeatureExecutive createEditStoredProcedurePackageExecutive();
		IFeatureExecutive createEditViewExecutive();
		IFeatureExecutive createEditViewColumnExecutive();
		IFeatureExecutive createEditViewTriggerExecutive();
		IFeatureExecutive createEditTableSpaceExecutive();
		IFeatureExecutive createRelocateCheckConstraintExecutive();
		IFeatureExecutive createRelocateColumnExecutive();
		IFeatureExecutive createRelocateIndexConstraintExecutive();
		IFeatureExecutive createRelocateRelationshipExecutive();
		IFeatureExecutive createRelocateReferenceConstraintExecutive();
		IFeatureExecutive createRelocateSchemaExecutive();
		IFeatureExecutive createRelocateTableExecutive();
		IFeatureExecutive createRelocateTriggerExecutive();
		IFeatureExecutive createRelocateUniqueConstraintExecutive();
		IFeatureExecutive createRemoveCheckConstraintExecutive();
		IFeatureExecutive createRemoveColumnExecutive();
		IFeatureExecutive createRemoveDatabaseExecutive();
		IFeatureExecutive createRemoveIndexConstraintExecutive();
		IFeatureExecutive createRemoveReferenceConstraintExecutive();
		IFeatureExecutive createRemoveRelationshipExecutive();
		IFeatureExecutive createRemoveSchemaExecutive();
		IFeatureExecutive createRemoveTableExecutive();
		IFeatureExecutive createRemoveTriggerExecutive();
		IFeatureExecutive createRemoveUniqueConstraintExecutive();
		IFeatureExecutive createRemoveViewExecutive();
		IFeatureExecutive createRemoveViewColumnExecutive();
		IFeatureExecutive createRemoveViewDependencyExecutive();
		IFeatureExecutive createRemoveTableSpaceDependencyExecutive();
		/// <summary>
		/// The two update methods, for columns and view dependencies, stand apart from edit. View
		/// dependencies can be added, removed and updated, but have no edit executive.
		/// </summary>
		IFeatureExecutive createUpdateColumnExecutive();
		IFeatureExecutive createUpdateViewDependencyExecutive();
	}
}
