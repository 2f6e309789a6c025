/*
 * Turns each data-modeling feature request into an IFeatureExecutive. Each method picks one of the
 * base factory's service builders, gives it fixed integer arguments, and calls the matching
 * create...Executive method on the result. Several methods first change the focal-object list held
 * by persistentModelStoreSeed, either dropping index 0 or recording RemovedObject and
 * RemovedObjectOwner, so these edits must stay in order before the builder call. Branches depend
 * on the focal-object count or on actionContext change queries, and features with nothing to do
 * return the base class's void executive. The last three members call elementIdentifier directly
 * instead of returning an executive.
 */
#region

using System;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.services;
using com.rational.rose.dm.util.collections;

#endregion

namespace com.rational.rose.dm.platform.dublin.feature.invocation.construction {
    /// <summary>
    /// Gets actionContext, persistentModelStoreSeed, elementIdentifier and every create* builder
    /// from AbstractFeatureExecutiveFactory and declares no fields of its own, so every decision
    /// here reads or changes state held through those inherited members.
    /// </summary>
    public class DublinFeatureExecutiveFactory : AbstractFeatureExecutiveFactory {
        /// <summary>
        /// Hands all four collaborators to the base constructor unchanged and sets up nothing else.
        /// </summary>
        public DublinFeatureExecutiveFactory(IActionContext actionContext, IPersistentModelStoreSeed persistentModelStoreSeed, IUserInteractionConnection userInteractionConnection, IElementIdentifier elementIdentifier) : base(actionContext, persistentModelStoreSeed, userInteractionConnection, elementIdentifier) {
        }

        /// <summary>
        /// Forward engineering of multiple types has no executive in this factory and returns the
        /// void executive.
        /// </summary>
        public override IFeatureExecutive forwardEngineerMultipleTypesFeatureExecutive() {
            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive addDatabaseFeatureExecutive() {
            // Adding a database passes IGraphFocus_Fields.FOCAL_CLASS_VOID as the second argument,
            // as the reverse-engineering and object-model transformation methods below also do;
            // the integers go to the base builder unchanged.
            return createModelEditingServices(1, IGraphFocus_Fields.FOCAL_CLASS_VOID, 7, 61440).createAddDatabaseExecutive();
        }

        public override IFeatureExecutive editDatabaseFeatureExecutive() {
            return createModelEditingServices(2, 4, 15, 4).createEditDatabaseExecutive();
        }

        public override IFeatureExecutive deleteDatabaseFeatureExecutive() {
            // removeFocalObject(0) runs before RemovedObject is read, so RemovedObject gets
            // whatever is at index 0 after the removal. If the list shifts down, focal objects [A,
            // B] give B. At least one object must remain, or the array access throws
            // IndexOutOfRangeException.
            persistentModelStoreSeed.removeFocalObject(0);
            persistentModelStoreSeed.RemovedObject = persistentModelStoreSeed.getFocalObjects()[0];

            // Database deletion returns a schema-migration executive from the transformation and
            // synchronization services, not a remove executive from the model-editing services
            // like the other deletes.
            return createTransformationAndSynchronizationServices(2, 4, 26, 4).createSchemaMigrationExecutive();
        }

        public override IFeatureExecutive reverseEngineerDatabaseFeatureExecutive() {
            return createEngineeringServices(1, IGraphFocus_Fields.FOCAL_CLASS_VOID, 26, 4).createReverseEngineeringExecutive();
        }

        /// <summary>
        /// Forward and reverse engineering of a database both use createEngineeringServices. They
        /// differ in the first two arguments (3, 4 against 1, FOCAL_CLASS_VOID) and in the create
        /// method called on the result.
        /// </summary>
        public override IFeatureExecutive forwardEngineerDatabaseFeatureExecutive() {
            return createEngineeringServices(3, 4, 26, 4).createForwardEngineeringExecutive();
        }

        public override IFeatureExecutive compareDBDatabaseFeatureExecutive() {
            return createCompareServices(2, 4, 26, 4).createCompareDatabaseExecutive();
        }

        public override IFeatureExecutive addSchemaFeatureExecutive() {
            // This builder takes three integers instead of four. Schemas, domain packages,
            // domains, views and table spaces use it for several of their edits.
            return createModelEditingServicesWithGraphConfigurationComplete(IGraphFocus_Fields.FOCAL_CLASS_VOID, 15, 12).createAddSchemaExecutive();
        }

        public override IFeatureExecutive editSchemaFeatureExecutive() {
            return createModelEditingServicesWithGraphConfigurationComplete(7, 8, 11).createEditSchemaExecutive();
        }

        public override IFeatureExecutive updateSchemaFeatureExecutive() {
            // Updating a schema reuses the forward-engineering executive. Only the first argument
            // differs from forwardEngineerSchemaFeatureExecutive (1 against 3).
            return createEngineeringServices(1, 7, 26, 11).createForwardEngineeringExecutive();
        }

        public override IFeatureExecutive deleteSchemaFeatureExecutive() {
            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive forwardEngineerSchemaFeatureExecutive() {
            return createEngineeringServices(3, 7, 26, 11).createForwardEngineeringExecutive();
        }

        public override IFeatureExecutive transformDM2OMSchemaFeatureExecutive() {
            return createTransformationAndSynchronizationServices(1, 7, 26, 11).createDataModelToObjectModelTransformationExecutive();
        }

        public override IFeatureExecutive compareDM2OMSchemaFeatureExecutive() {
            // The data-model to object-model comparison uses createCompareModelServices, while the
            // compareDB methods use createCompareServices.
            return createCompareModelServices(2, 7, 26, 11).createCompareDM2OMExecutive();
        }

        public override IFeatureExecutive compareDBSchemaFeatureExecutive() {
            return createCompareServices(2, 7, 26, 11).createCompareDatabaseExecutive();
        }

        public override IFeatureExecutive reportSchemaFeatureExecutive() {
            // The reporting builder takes three integers and returns the default schema report
            // executive.
            return createReportingServices(7, 26, 11).createDefaultSchemaReportExecutive();
        }

        public override IFeatureExecutive addDomainPackageFeatureExecutive() {
            return createModelEditingServicesWithGraphConfigurationComplete(IGraphFocus_Fields.FOCAL_CLASS_VOID, 1, 22).createAddDomainPackageExecutive();
        }

        public override IFeatureExecutive editDomainPackageFeatureExecutive() {
            return createModelEditingServicesWithGraphConfigurationComplete(0, 4, 19).createEditDomainPackageExecutive();
        }

        public override IFeatureExecutive addDomainFeatureExecutive() {

            // With exactly two focal objects, the first is dropped so the builder sees only the
            // second, and the argument set (2, 1, 3, 18) is used. Any other count, such as one or
            // three, leaves the list intact and uses (1, 0, 3, 19).
            if (persistentModelStoreSeed.getFocalObjects().Length == 2) {
                persistentModelStoreSeed.removeFocalObject(0);

                return createModelEditingServices(2, 1, 3, 18).createAddDomainExecutive();
            }
            return createModelEditingServices(1, 0, 3, 19).createAddDomainExecutive();
        }

        public override IFeatureExecutive editDomainFeatureExecutive() {
            return createModelEditingServicesWithGraphConfigurationComplete(1, 4, 18).createEditDomainExecutive();
        }

        public override IFeatureExecutive editDomainColumnFeatureExecutive() {
            // Editing a domain column uses createEditDomainExecutive, the same executive as
            // editDomainFeatureExecutive. Only the first and third arguments differ (2, 20 against
            // 1, 18).
            return createModelEditingServicesWithGraphConfigurationComplete(2, 4, 20).createEditDomainExecutive();
        }

        public override IFeatureExecutive editDomainCheckConstraintFeatureExecutive() {
            return createModelEditingServicesWithGraphConfigurationComplete(3, 4, 21).createEditDomainCheckConstraintExecutive();
        }

        public override IFeatureExecutive deleteDomainCheckConstraintFeatureExecutive() {

            return createVoidFeatureExecutive();
        }

        /// <summary>
        /// Declared without override, so it is reachable only through a
        /// DublinFeatureExecutiveFactory reference, and it always returns the void executive.
        /// </summary>
        public IFeatureExecutive updateDomainCheckConstraintFeatureExecutive() {

            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive addTableFeatureExecutive() {

            // Same two-object pattern as addDomainFeatureExecutive: with two focal objects, index
            // 0 is removed and (2, 15, 16, 14) is used; otherwise (3, 7, 16, 11).
            if (persistentModelStoreSeed.getFocalObjects().Length == 2) {
                persistentModelStoreSeed.removeFocalObject(0);

                return createModelEditingServices(2, 15, 16, 14).createAddTableExecutive();
            }
            return createModelEditingServices(3, 7, 16, 11).createAddTableExecutive();
        }

        public override IFeatureExecutive editTableFeatureExecutive() {
            // Editing a table builds its services without changing the focal list, so both focal
            // objects, if present, reach the builder.
            return createModelEditingServices(3, 15, 23, 14).createEditTableExecutive();
        }

        public override IFeatureExecutive deleteTableFeatureExecutive() {
            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive updateTableFeatureExecutive() {

            if (actionContext.hasEntityContextChanged()) {
                return createVoidFeatureExecutive();
            }
            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive transformDM2OMTableFeatureExecutive() {
            return createTransformationAndSynchronizationServices(3, 15, 26, 14).createDataModelToObjectModelTransformationExecutive();
        }

        public override IFeatureExecutive addTriggerFeatureExecutive() {

            // With two focal objects, index 0 is dropped and (2, 17, 18, 15) is used; otherwise
            // (3, 15, 18, 14) is used with the list unchanged.
            if (persistentModelStoreSeed.getFocalObjects().Length == 2) {
                persistentModelStoreSeed.removeFocalObject(0);

                return createModelEditingServices(2, 17, 18, 15).createAddTriggerExecutive();
            }
            return createModelEditingServices(3, 15, 18, 14).createAddTriggerExecutive();
        }

        public override IFeatureExecutive editTriggerFeatureExecutive() {
            return createModelEditingServices(6, 17, 24, 15).createEditTriggerExecutive();
        }

        public override IFeatureExecutive deleteTriggerFeatureExecutive() {
            // RemovedObject (index 1) and RemovedObjectOwner (index 0) are both captured before
            // removeFocalObject(0), so the seed keeps references to both. Moving the removal
            // earlier would record the wrong objects. Needs at least two focal objects, or the
            // array access throws IndexOutOfRangeException.
            persistentModelStoreSeed.RemovedObject = persistentModelStoreSeed.getFocalObjects()[1];
            persistentModelStoreSeed.RemovedObjectOwner = persistentModelStoreSeed.getFocalObjects()[0];
            persistentModelStoreSeed.removeFocalObject(0);

            return createModelEditingServices(6, 17, 18, 15).createRemoveTriggerExecutive();
        }

        /// <summary>
        /// Declared without override like updateDomainCheckConstraintFeatureExecutive, so only
        /// callers holding this concrete type reach it; it returns the void executive.
        /// </summary>
        public IFeatureExecutive updateTriggerFeatureExecutive() {

            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive editCheckConstraintFeatureExecutive() {
            return createModelEditingServices(6, 18, 24, 2).createEditCheckConstraintExecutive();
        }

        public override IFeatureExecutive deleteCheckConstraintFeatureExecutive() {
            // Only index 0 is dropped here; unlike deleteTriggerFeatureExecutive, no RemovedObject
            // or owner is recorded on the seed.
            persistentModelStoreSeed.removeFocalObject(0);

            return createModelEditingServices(6, 18, 19, 2).createRemoveCheckConstraintExecutive();
        }

        public override IFeatureExecutive updateCheckConstraintFeatureExecutive() {
            // When the entity context has changed, convertElementToTrigger acts on focal index 0
            // during this call. The returned executive is void on both paths, so all the work
            // happens in that call.
            if (actionContext.hasEntityContextChanged()) {
                elementIdentifier.convertElementToTrigger(persistentModelStoreSeed.getFocalObjects()[0], persistentModelStoreSeed);

                return createVoidFeatureExecutive();
            }
            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive addColumnFeatureExecutive() {

            if (persistentModelStoreSeed.getFocalObjects().Length == 2) {
                // Index 0 is removed first and clearKeyIcon then acts on the new index 0, so
                // swapping these two calls would change which object loses its key icon.
                persistentModelStoreSeed.removeFocalObject(0);
                elementIdentifier.clearKeyIcon(persistentModelStoreSeed.getFocalObjects()[0], persistentModelStoreSeed);

                return createModelEditingServices(4, 16, 26, 3).createAddColumnExecutive();
            }
            return createModelEditingServices(5, 15, 26, 14).createAddColumnExecutive();
        }

        public override IFeatureExecutive editColumnFeatureExecutive() {
            return createModelEditingServices(4, 16, 26, 3).createEditColumnExecutive();
        }

        public override IFeatureExecutive deleteColumnFeatureExecutive() {
            // Records the removed column and its owner from indexes 1 and 0 before dropping index
            // 0, in the same order as deleteTriggerFeatureExecutive.
            persistentModelStoreSeed.RemovedObject = persistentModelStoreSeed.getFocalObjects()[1];
            persistentModelStoreSeed.RemovedObjectOwner = persistentModelStoreSeed.getFocalObjects()[0];
            persistentModelStoreSeed.removeFocalObject(0);

            return createModelEditingServices(4, 16, 26, 3).createRemoveColumnExecutive();
        }

        public override IFeatureExecutive updateColumnFeatureExecutive() {
            // A changed entity context selects the relocate-column builder and an unchanged one
            // the update-column builder; neither path touches the focal list here.
            if (actionContext.hasEntityContextChanged()) {
                return createModelEditingServicesForRelocateColumn().createRelocateColumnExecutive();
            }
            return createModelEditingServicesForUpdateColumn().createUpdateColumnExecutive();
        }

        public override IFeatureExecutive editUniqueConstraintFeatureExecutive() {
            return createModelEditingServices(6, 19, 24, 16).createEditUniqueConstraintExecutive();
        }

        public override IFeatureExecutive deleteUniqueConstraintFeatureExecutive() {
            // The delete methods for unique constraints, foreign keys, relationships and indexes
            // only drop index 0 before building. Edit and delete share the same arguments and
            // differ only in the create method called.
            persistentModelStoreSeed.removeFocalObject(0);

            return createModelEditingServices(6, 19, 24, 16).createRemoveUniqueConstraintExecutive();
        }

        public override IFeatureExecutive updateUniqueConstraintFeatureExecutive() {
            if (actionContext.hasEntityContextChanged()) {
                // Only a changed entity context builds relocate services; an unchanged unique
                // constraint needs no executive.
                return createModelEditingServicesForRelocateUniqueConstraint().createRelocateUniqueConstraintExecutive();
            }
            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive editForeignKeyFeatureExecutive() {
            return createModelEditingServices(6, 20, 24, 6).createEditReferenceConstraintExecutive();
        }

        public override IFeatureExecutive deleteForeignKeyFeatureExecutive() {
            persistentModelStoreSeed.removeFocalObject(0);

            return createModelEditingServices(6, 20, 24, 6).createRemoveReferenceConstraintExecutive();
        }

        public override IFeatureExecutive updateForeignKeyFeatureExecutive() {
            if (actionContext.hasEntityContextChanged()) {
                return createModelEditingServicesForRelocateReferenceConstraint().createRelocateReferenceConstraintExecutive();
            }
            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive editIndexFeatureExecutive() {
            return createModelEditingServices(6, 22, 24, 7).createEditIndexConstraintExecutive();
        }

        public override IFeatureExecutive deleteIndexFeatureExecutive() {
            persistentModelStoreSeed.removeFocalObject(0);

            // Index deletion uses the full-depth graph builder, which takes two integers, while
            // editIndexFeatureExecutive uses the four-argument model-editing builder.
            return createModelEditingServicesWithGraphConfigurationCompleteToFullDepth(22, 7).createRemoveIndexConstraintExecutive();
        }

        public override IFeatureExecutive updateIndexFeatureExecutive() {
            if (actionContext.hasEntityContextChanged()) {
                // Same pattern as updateCheckConstraintFeatureExecutive: a changed context
                // converts focal index 0 through elementIdentifier, and the returned executive is
                // void.
                elementIdentifier.convertElementToTrigger(persistentModelStoreSeed.getFocalObjects()[0], persistentModelStoreSeed);

                return createVoidFeatureExecutive();
            }
            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive editRelationshipRoleFeatureExecutive() {
            return createModelEditingServices(6, 21, 24, 10).createEditRelationshipExecutive();
        }

        public override IFeatureExecutive updateRelationshipRoleFeatureExecutive() {
            // Only an endpoint change is considered. If ContextChangedOwner is null, no relocate
            // services are built and the void executive is returned.
            if (actionContext.hasEntityEndpointChanged()) {
                if (actionContext.ContextChangedOwner == null) {
                    return createVoidFeatureExecutive();
                }
                return createModelEditingServicesForRelocateRelationship().createRelocateRelationshipExecutive();
            }
            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive editRelationshipFeatureExecutive() {
            // The relationship edit and remove methods share (6, 21, 24) and differ only in the
            // last argument: 10 for a role, 1 for a relationship, 8 non-identifying, 5
            // identifying.
            return createModelEditingServices(6, 21, 24, 1).createEditRelationshipExecutive();
        }

        public override IFeatureExecutive deleteRelationshipFeatureExecutive() {
            persistentModelStoreSeed.removeFocalObject(0);

            return createModelEditingServices(6, 21, 24, 1).createRemoveRelationshipExecutive();
        }

        public override IFeatureExecutive addNonIdentifyingRelationshipFeatureExecutive() {
            // Adding a relationship uses a dedicated builder that takes no arguments, unlike the
            // fixed-argument edit and delete calls.
            return createModelEditingServicesForAddNonIdentifyingRelationship().createAddNonIdentifyingRelationshipExecutive();
        }

        public override IFeatureExecutive deleteNonIdentifyingRelationshipFeatureExecutive() {
            persistentModelStoreSeed.removeFocalObject(0);

            return createModelEditingServices(6, 21, 24, 8).createRemoveRelationshipExecutive();
        }

        public override IFeatureExecutive editNonIdentifyingRelationshipFeatureExecutive() {
            return createModelEditingServices(6, 21, 24, 8).createEditRelationshipExecutive();
        }

        public override IFeatureExecutive addIdentifyingRelationshipFeatureExecutive() {
            return createModelEditingServicesForAddIdentifyingRelationship().createAddIdentifyingRelationshipExecutive();
        }

        public override IFeatureExecutive deleteIdentifyingRelationshipFeatureExecutive() {
            persistentModelStoreSeed.removeFocalObject(0);

            return createModelEditingServices(6, 21, 24, 5).createRemoveRelationshipExecutive();
        }

        public override IFeatureExecutive editIdentifyingRelationshipFeatureExecutive() {
            return createModelEditingServices(6, 21, 24, 5).createEditRelationshipExecutive();
        }

        public override IFeatureExecutive addStoredProcedurePackageFeatureExecutive() {
            return createModelEditingServices(1, 7, 10, 11).createAddStoredProcedurePackageExecutive();
        }

        public override IFeatureExecutive editStoredProcedurePackageFeatureExecutive() {
            // Editing a stored procedure package uses the two-argument full-depth builder; adding
            // one uses the four-argument model-editing builder.
            return createModelEditingServicesWithGraphConfigurationCompleteToFullDepth(8, 25).createEditStoredProcedurePackageExecutive();
        }

        public override IFeatureExecutive addStoredProcedureFeatureExecutive() {
            return createModelEditingServices(1, 8, 10, 25).createAddStoredProcedureExecutive();
        }

        public override IFeatureExecutive editStoredProcedureFeatureExecutive() {
            return createModelEditingServices(1, 9, 10, 24).createEditStoredProcedureExecutive();
        }

        public override IFeatureExecutive addViewFeatureExecutive() {

            // With two focal objects, index 0 is dropped and (1, 11, 15, 17) is used; otherwise
            // (1, 7, 15, 11).
            if (persistentModelStoreSeed.getFocalObjects().Length == 2) {
                persistentModelStoreSeed.removeFocalObject(0);

                return createModelEditingServices(1, 11, 15, 17).createAddViewExecutive();
            }
            return createModelEditingServices(1, 7, 15, 11).createAddViewExecutive();
        }

        public override IFeatureExecutive editViewFeatureExecutive() {
            return createModelEditingServicesWithGraphConfigurationComplete(11, 17, 17).createEditViewExecutive();
        }

        public override IFeatureExecutive deleteViewFeatureExecutive() {

            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive deleteViewColumnFeatureExecutive() {
            // Captures the removed view column and its owner before dropping index 0, then builds
            // with the three-argument graph builder that editViewColumnFeatureExecutive also uses.
            persistentModelStoreSeed.RemovedObject = persistentModelStoreSeed.getFocalObjects()[1];
            persistentModelStoreSeed.RemovedObjectOwner = persistentModelStoreSeed.getFocalObjects()[0];
            persistentModelStoreSeed.removeFocalObject(0);

            return createModelEditingServicesWithGraphConfigurationComplete(13, 15, 27).createRemoveViewColumnExecutive();
        }

        public override IFeatureExecutive editViewColumnFeatureExecutive() {
            return createModelEditingServicesWithGraphConfigurationComplete(13, 15, 27).createEditViewColumnExecutive();
        }

        public override IFeatureExecutive addViewDependencyFeatureExecutive() {
            return createModelEditingServicesForAddViewDependency().createAddViewDependencyExecutive();
        }

        public override IFeatureExecutive deleteViewDependencyFeatureExecutive() {
            // Reads the dependency from focal index 1, so at least two focal objects are required.
            Object secondary = persistentModelStoreSeed.getFocalObjects()[1];

            // A data-modeler wrapper is unwrapped with toRoseItem, and a raw Rose item is cast
            // directly. Either way it must be an IRoseClassDependency, or the cast throws
            // InvalidCastException. A value of any other type skips both branches and is cast at
            // the GetSupplier call instead.
            if (secondary is IDataModelerItem) {
                secondary = (Interop.Rational.RationalRose.IRoseClassDependency) ((IDataModelerItem) secondary).toRoseItem();
            } else if (secondary is Interop.Rational.RationalRose.IRoseItem) {
                secondary = (Interop.Rational.RationalRose.IRoseClassDependency) secondary;
            }

            // Both COM objects go to StackUsingQueue.pushIntoRCWStack: the dependency before
            // GetSupplier is called and the supplier right after, even when GetSupplier returned
            // null.
            StackUsingQueue.pushIntoRCWStack(secondary);
            Interop.Rational.RationalRose.RoseItem rosePrimary = ((Interop.Rational.RationalRose.IRoseClassDependency) secondary).GetSupplier();

            StackUsingQueue.pushIntoRCWStack(rosePrimary);

            // Only a dependency with a supplier removes focal index 0 and builds the remove
            // executive. Without one, the focal list is left as it was and the void executive is
            // returned.
            if (rosePrimary != null) {
                persistentModelStoreSeed.removeFocalObject(0);

                return createModelEditingServicesWithGraphConfigurationComplete(24, 17, 31).createRemoveViewDependencyExecutive();
            }
            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive editViewDependencyFeatureExecutive() {

            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive updateViewDependencyFeatureExecutive() {
            // The check runs the other way from the relocate methods: a changed entity context
            // gives the void executive, and only an unchanged one builds the
            // update-view-dependency services.
            if (actionContext.hasEntityContextChanged()) {
                return createVoidFeatureExecutive();
            }
            return createModelEditingServicesForUpdateViewDependency().createUpdateViewDependencyExecutive();
        }

        public override IFeatureExecutive deleteViewTriggerFeatureExecutive() {

            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive editViewTriggerFeatureExecutive() {
            return createModelEditingServicesWithGraphConfigurationComplete(14, 15, 28).createEditViewTriggerExecutive();
        }

        public override IFeatureExecutive addTableSpaceFeatureExecutive() {

            // With two focal objects, index 0 is dropped and (1, 5, 7, 32) is used; otherwise (1,
            // 4, 7, 4).
            if (persistentModelStoreSeed.getFocalObjects().Length == 2) {
                persistentModelStoreSeed.removeFocalObject(0);

                return createModelEditingServices(1, 5, 7, 32).createAddTableSpaceExecutive();
            }
            return createModelEditingServices(1, 4, 7, 4).createAddTableSpaceExecutive();
        }

        public override IFeatureExecutive editTableSpaceFeatureExecutive() {
            return createModelEditingServicesWithGraphConfigurationComplete(5, 16, 32).createEditTableSpaceExecutive();
        }

        public override IFeatureExecutive deleteTableSpaceDependencyFeatureExecutive() {
            // Follows deleteViewDependencyFeatureExecutive, but the secondary object must be an
            // IRoseModuleVisibilityRelationship, and the same two-object precondition applies.
            Object secondary = persistentModelStoreSeed.getFocalObjects()[1];

            if (secondary is IDataModelerItem) {
                secondary = (Interop.Rational.RationalRose.IRoseModuleVisibilityRelationship) ((IDataModelerItem) secondary).toRoseItem();
            } else if (secondary is Interop.Rational.RationalRose.IRoseItem) {
                secondary = (Interop.Rational.RationalRose.IRoseModuleVisibilityRelationship) secondary;
            }

            StackUsingQueue.pushIntoRCWStack(secondary);
            Interop.Rational.RationalRose.RoseItem rosePrimary = ((Interop.Rational.RationalRose.IRoseModuleVisibilityRelationship) secondary).GetSupplier();

            // Here the supplier is passed to pushIntoRCWStack only when it is not null, and only
            // then is index 0 removed and the remove executive built.
            if (rosePrimary != null) {
                StackUsingQueue.pushIntoRCWStack(rosePrimary);
                persistentModelStoreSeed.removeFocalObject(0);

                return createModelEditingServicesWithGraphConfigurationComplete(6, 7, 33).createRemoveTableSpaceDependencyExecutive();
            }
            return createVoidFeatureExecutive();
        }

        public override IFeatureExecutive reverseEngineerScriptFeatureExecutive() {
            // Script reverse engineering shares its builder and first two arguments with database
            // reverse engineering and differs only in the last argument (13 against 4).
            return createEngineeringServices(1, IGraphFocus_Fields.FOCAL_CLASS_VOID, 26, 13).createReverseEngineeringExecutive();
        }

        public override IFeatureExecutive transformOM2DMObjectModelClassFeatureExecutive() {
            // The object-model to data-model transformations for a class and for a package differ
            // only in the last argument, 61444 against 61446.
            return createTransformationAndSynchronizationServices(1, IGraphFocus_Fields.FOCAL_CLASS_VOID, 26, 61444).createObjectModelToDataModelTransformationExecutive();
        }

        public override IFeatureExecutive transformOM2DMObjectModelPackageFeatureExecutive() {
            return createTransformationAndSynchronizationServices(1, IGraphFocus_Fields.FOCAL_CLASS_VOID, 26, 61446).createObjectModelToDataModelTransformationExecutive();
        }

        /// <summary>
        /// The last three members return nothing: each passes focal index 0 and the seed to
        /// elementIdentifier and acts at call time, so they need a non-empty focal list.
        /// </summary>
        public override void setAttributeAsObjectIdentityFeatureExecutive() {
            elementIdentifier.setAttributeAsOID(persistentModelStoreSeed.getFocalObjects()[0], persistentModelStoreSeed);
        }

        public override void setAttributeAsNotObjectIdentityFeatureExecutive() {
            // Passes the same focal object and seed as
            // setAttributeAsObjectIdentityFeatureExecutive but calls setAttributeAsNotOID.
            elementIdentifier.setAttributeAsNotOID(persistentModelStoreSeed.getFocalObjects()[0], persistentModelStoreSeed);
        }

        public override void setShortenNameEngine() {
            // Also acts on focal index 0, through setShortenNameEngine on elementIdentifier.
            elementIdentifier.setShortenNameEngine(persistentModelStoreSeed.getFocalObjects()[0], persistentModelStoreSeed);
        }
    }
}
