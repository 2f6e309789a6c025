/*
 * Copies a chosen slice of the persistent data model into a transitory graph model, one
 * construction depth at a time. buildInitialization and buildPreparation fix the focal depth and
 * the focal items. buildFocalPath then records, for each focal object, the chain of enclosing
 * items from the focal depth down to depth 0. Each later level drains previousLeafItemQueue
 * through a consumer that adds children to the transitory model and pushes what the next level
 * needs into currentLeafItemQueue, and finalizeQueues swaps the two queues. Consumers that meet
 * related tables outside the graph reset the persistent focus and call the retrigger.
 */
namespace com.rational.rose.dm.core.collaboration.model.store.mediation {
    using System;
    using System.Collections;
    using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
    using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.configuration;
    using com.rational.rose.dm.util.collections;

    /// <summary>
    /// Carries out the IGraphBuilder steps against two models. The steps depend on call order:
    /// buildInitialization sets the depths read by buildPreparation and buildFocalPath, and
    /// buildPreparation sets the focalItems that buildFocalPath walks. The master builder filters
    /// focal objects by entity type, and only it publishes focal collections in buildFinalization.
    /// </summary>
    internal class DataModelPersistentTransitoryMediationBuilder : IGraphBuilder {
        #region Class Variables

        /// <summary>
        /// Source side. It answers focal-object queries and resolves databases, schemas, tables,
        /// columns and other items from the entries held in the focal path and the queues.
        /// </summary>
        private IDMFactory persistentDataModel;
        /// <summary>
        /// Target side. Every item found by the build steps and consumers is added here, and its
        /// contains checks decide whether a related table still has to be fetched or refocused on.
        /// </summary>
        private IManipulateTransitoryDataModel manipulateTransitoryDataModel;
        /// <summary>
        /// Called right after the persistent focus has been reset, so that mediation can run again
        /// for the new focal objects.
        /// </summary>
        private IMediationRetrigger mediationRetrigger;
        /// <summary>
        /// Collects the items produced by the level being built now. After finalizeQueues it
        /// becomes previousLeafItemQueue for the next level.
        /// </summary>
        private DMItemQueue currentLeafItemQueue;
        /// <summary>
        /// Holds the items produced by the previous level. Each build step drains it through a
        /// consumer, so it is empty once that step's flush has run.
        /// </summary>
        private DMItemQueue previousLeafItemQueue;
        /// <summary>
        /// One vector per focal object. Element k is the item at depth focalClassDepth - k, so
        /// element 0 is the focal object itself and the last element is the entry for depth 0.
        /// </summary>
        private DMItemVector [] currentFocalPathItemVectors;

        /// <summary>
        /// Focal objects read in buildPreparation. It stays empty until then, so loops over it do
        /// nothing on a builder that has not been prepared. buildFinalization replaces it when a
        /// domain column focus is moved to its domain.
        /// </summary>
        private IDMItem[] focalItems;

        /// <summary>
        /// Depth code of the focal class, in the numbering named by the switch comments (15 table,
        /// 16 column, 4 database and so on). It sets how long each focal path is and which branch
        /// buildFinalization and the upward-resolving consumers take.
        /// </summary>
        private sbyte focalClassDepth;
        /// <summary>
        /// Passed to getFocalObjects by the master builder only; other builders take every focal
        /// object regardless of type.
        /// </summary>
        private sbyte focalEntityType;
        /// <summary>
        /// True for the builder that filters focal objects by entity type and publishes focal
        /// collections in buildFinalization; false builders do neither.
        /// </summary>
        private bool masterBuilder;
        #endregion
        /// <summary>
        /// Both queues must exist before any build step runs, because flush, peek and push are
        /// called on them directly. focalItems starts as an empty array so that length checks and
        /// loops work before preparation.
        /// </summary>
        private void InitBlock() {
            currentLeafItemQueue = new DMItemQueue(this);
            previousLeafItemQueue = new DMItemQueue(this);
            focalItems = new IDMItem[0];

        }

        #region Accessors

        /// <summary>
        /// Wraps one item in a one-element array, so a consumer can refocus on a single related
        /// table or column with a plain assignment. Each assignment resets the persistent focus and
        /// calls the retrigger once.
        /// </summary>
        private IDMItem FocalObjectAndSpawnRetriggerMediation {
            set {
                IDMItem[] focalObjects = new IDMItem[1];
                focalObjects[0] = value;
                setFocalObjectsAndSpawnRetriggerMediation(focalObjects);
            }
        }

        /// <summary>
        /// Read from the persistent model on every access. It therefore reflects any reset made by
        /// setFocalObjectsAndSpawnRetriggerMediation or resetFocusFromDomainColumnToDomain since
        /// preparation.
        /// </summary>
        private sbyte FocalObjectCount {
            get {
                return persistentDataModel.FocalObjectCount;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Creates the two empty queues before storing the collaborators; the depth values and
        /// focal items stay unset until the build steps are called.
        /// </summary>
        internal DataModelPersistentTransitoryMediationBuilder(IManipulateTransitoryDataModel manipulateTransitoryDataModel,
                                                        IDMFactory persistentDataModel,
                                                        IMediationRetrigger mediationRetrigger,
                                                        bool masterBuilder) {
            InitBlock();
            this.manipulateTransitoryDataModel = manipulateTransitoryDataModel;
            this.persistentDataModel = persistentDataModel;
            this.mediationRetrigger = mediationRetrigger;
            this.masterBuilder = masterBuilder;
        }
        #endregion

        /// <summary>
        /// Only stores the two depth values. It has to run before buildPreparation and
        /// buildFocalPath, which read them.
        /// </summary>
        public virtual void buildInitialization(sbyte focalClassDepth, sbyte focalEntityType) {
            this.focalClassDepth = focalClassDepth;
            this.focalEntityType = focalEntityType;
        }

        /// <summary>
        /// When the persistent model has focal objects, the master builder asks for those of
        /// focalEntityType and other builders take all of them. With none, focalItems keeps its
        /// previous value, which on a fresh builder is the empty array from InitBlock.
        /// </summary>
        public virtual void buildPreparation() {
            if (persistentDataModel.hasFocalObjects()) {
                if (masterBuilder) {
                    focalItems = persistentDataModel.getFocalObjects(focalEntityType);
                } else {
                    focalItems = persistentDataModel.getFocalObjects();
                }
            }
        }

        /// <summary>
        /// Allocates one path vector per focal object and fills each by walking from
        /// focalClassDepth down to 0. With no focal objects the array is left empty, so later loops
        /// over it add nothing. If the focal depth is the database level, the transitory model is
        /// marked through setFocalDatabase instead.
        /// </summary>
        public virtual void buildFocalPath() {
            if (persistentDataModel.hasFocalObjects()) {
                // Sized from the persistent focal count, while the loop below indexes it by
                // position in focalItems.
                currentFocalPathItemVectors = new DMItemVector[FocalObjectCount];
                for (sbyte index = (sbyte) 0; index < focalItems.Length; index++) {
                    currentFocalPathItemVectors[index] = new DMItemVector(this);

                    // Passing true makes the first call store the focal item itself; the recursion
                    // then appends one entry per lower depth.
                    buildFocalPath(index, focalClassDepth, true);
                }
            } else {
                // Depth 4 is the database level in the switch numbering used throughout the
                // builder.
                if (focalClassDepth == (sbyte) 4) {
                    manipulateTransitoryDataModel.setFocalDatabase();
                }
                // An empty array keeps the focal-path code paths inert when there is nothing to
                // focus on.
                currentFocalPathItemVectors = new DMItemVector[0];
            }
        }

        public virtual void buildFocalClassLevelUsingFocalPathInMasterBuilder() {
            if (masterBuilder) {
            }

        }

        /// <summary>
        /// Builds one whole level without a focal path. Every item queued by the previous level
        /// goes to the consumer for constructionDepth, which adds that level's children to the
        /// transitory model and queues what the next level needs. Depths with no case, such as 2,
        /// 6, 9, 10, 21 and 24, pass the queued items on unchanged. resolveReferencesUpward is
        /// handed only to the consumers for depths 19, 20 and 23.
        /// </summary>
        public virtual void buildAllUsingPreviousLeaves(sbyte constructionDepth, bool resolveReferencesUpward) {
            switch (constructionDepth) {
                case (sbyte) 0: // globalTypesRoot
                {
                    // At the top level an empty queue is seeded with the global types root. When
                    // the model has no such root, nothing is queued and the flush does nothing.
                    if (previousLeafItemQueue.Empty) {
                        addGlobalTypesRootToPreviousLeafItemQueue();
                    }
                    // Replaces the root with its child domain packages, which the domain level
                    // then expands.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer(this));
                }
                break;

                case (sbyte) 1: // domain
                {
                    // The items left by the global types level are domain packages. Each one's
                    // domains are added and queued for the domain-value-constraint level.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer1(this));
                }
                break;

                case (sbyte) 4: // database
                {
                    // The schema root is queued when nothing is pending, or when peek shows a
                    // domain left from the global-types levels. Whenever the root is queued, its
                    // Modifiable flag is copied to the transitory model.
                    if ((previousLeafItemQueue.Empty) || (previousLeafItemQueue.peek() is IDMDomain)) {
                        addSchemaRootToPreviousLeafItemQueue();
                        manipulateTransitoryDataModel.RootSchemaModifiable = persistentDataModel.SchemaRoot.Modifiable;
                    }

                    // The database consumer ignores the item it receives, adds all databases and
                    // queues nothing. As a result previousLeafItemQueue is empty after this level,
                    // and a later schema-root check seeds it again.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer2(this));
                }
                break;

                case (sbyte) 5: // tableSpace
                {
                    // Seeds the schema root when nothing is pending, for example after the
                    // database level, which leaves the queue empty.
                    if (previousLeafItemQueue.Empty) {
                        addSchemaRootToPreviousLeafItemQueue();
                        manipulateTransitoryDataModel.RootSchemaModifiable = persistentDataModel.SchemaRoot.Modifiable;
                    }

                    // Table spaces are added while each queued item is passed on unchanged, so a
                    // later schema level still receives the schema root.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer3(this));
                }
                break;

                case (sbyte) 7: // schema
                {
                    // The same seeding as the database and table-space levels, for builds that
                    // reach the schema level with nothing queued.
                    if (previousLeafItemQueue.Empty) {
                        addSchemaRootToPreviousLeafItemQueue();
                        manipulateTransitoryDataModel.RootSchemaModifiable = persistentDataModel.SchemaRoot.Modifiable;
                    }

                    // Expands each database into its schemas, or each package into its
                    // sub-packages, and queues those as the next level's items.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer4(this));
                }
                break;

                case (sbyte) 8: // storedProcedurePackage
                {
                    // Adds stored procedure packages, their procedures and parameters for each
                    // queued package, and passes the package on unchanged.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer5(this));
                }
                break;

                case (sbyte) 15: // table
                {
                    // Turns queued packages or views into their tables. From here on, the column,
                    // trigger and constraint levels each pass the table through, so the next level
                    // still sees it.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer6(this));
                }
                break;

                case (sbyte) 16: // column
                {
                    // Columns are renumbered and added, and the owning table rather than its
                    // columns is queued.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer7(this));
                }
                break;

                case (sbyte) 17: // trigger
                {
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer8(this));
                }
                break;

                case (sbyte) 18: // valueConstraint
                {
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer9(this));
                }
                break;

                case (sbyte) 3: // domainValueConstraint
                {
                    // Expects domains in the queue, as left by the domain level, and passes each
                    // domain on after adding its check constraints.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer10(this));
                }
                break;

                case (sbyte) 19: // uniqueConstraint
                {
                    // resolveReferencesUpward is true only when a caller passes true directly; the
                    // fallback in buildMultipleUsingFocalPath always passes false.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer11(resolveReferencesUpward,
                        this));
                }
                break;

                case (sbyte) 20: // referenceConstraint
                {
                    // The reference-constraint consumer receives the flag as well.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer12(resolveReferencesUpward,
                        this));
                }
                break;

                case (sbyte) 22: // indexConstraint
                {
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer13(this));
                }
                break;

                case (sbyte) 23: // implicitRelationship
                {
                    // With the flag set, each related table that is found outside the transitory
                    // model triggers a refocus and retrigger during the flush.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer14(resolveReferencesUpward,
                        this));
                }
                break;

                case (sbyte) 11: // view
                {
                    // A schema without views is queued as itself. The view column, view trigger
                    // and implicit view dependency consumers therefore receive a mix of views and
                    // packages, and they pass non-views on.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer15(this));
                }
                break;

                case (sbyte) 13: // viewColumn
                {
                    // Adds each view's columns and passes the view on.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer17(this));
                }
                break;

                case (sbyte) 14: // viewTrigger
                {
                    // Adds view triggers and queues the views' schemas rather than the views
                    // themselves.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer18(this));
                }
                break;

                case (sbyte) 12: // implicitViewDependency
                {
                    // Pulls in each view's supplier tables and views, then adds the view
                    // dependencies.
                    previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer16(this));
                }
                break;

                default:
                {
                    // Unhandled depths move every pending item to the current queue unchanged, so
                    // the chain of levels is not broken.
                    flushPreviousLeafItemQueueToCurrentLeafItemQueue();
                }
                break;
            }
            // Swaps the queues so this level's output becomes the next call's input. Without the
            // swap, the next level would find previousLeafItemQueue already drained, and this
            // level's items would mix with the next level's in the current queue.
            finalizeQueues();
        }

        /// <summary>
        /// Public entry that takes an untyped array. A non-empty array is cast to IDMItem[], which
        /// succeeds only when its runtime element type is assignable to IDMItem and throws
        /// InvalidCastException otherwise. An empty array of any type is replaced by an empty
        /// IDMItem[].
        /// </summary>
        public virtual void setFocalObjectsAndSpawnRetriggerMediation(object[] focalObjects) {
            if (focalObjects.Length > 0) {
                setFocalObjectsAndSpawnRetriggerMediation((IDMItem []) focalObjects);
            } else {
                IDMItem[] noFocalObjects = new IDMItem[0];
                setFocalObjectsAndSpawnRetriggerMediation(noFocalObjects);
            }
        }

        /// <summary>
        /// The persistent focus is reset before retrigger is called, so whatever the retrigger sets
        /// off reads the new focal objects from the persistent model.
        /// </summary>
        private void setFocalObjectsAndSpawnRetriggerMediation(IDMItem [] focalObjects) {
            persistentDataModel.resetFocalObjectsTo(focalObjects);
            mediationRetrigger.retrigger();
        }

        /// <summary>
        /// Moves all pending items to the current queue unchanged; used for levels that add nothing
        /// of their own.
        /// </summary>
        private void flushPreviousLeafItemQueueToCurrentLeafItemQueue() {
            previousLeafItemQueue.flush(new AnonymousClassDMItemConsumer19(this));
        }

        /// <summary>
        /// Builds one level along the recorded focal paths. For each focal object, the depth picks
        /// that object's entry through getFocalPathItem, queues it and adds it to the transitory
        /// model. Only the focal object's own database, schema, table and so on are loaded this
        /// way. Without focal objects it falls back to the full level build with upward resolution
        /// off.
        /// </summary>
        public virtual void buildMultipleUsingFocalPath(sbyte constructionDepth) {
            if (hasFocalObjects()) {
                // Runs once per focal object. Branches that do not use the index, such as global
                // types and table spaces, repeat their work for each object.
                for (sbyte focalObjectIndex = 0; focalObjectIndex < focalItems.Length; focalObjectIndex++) {
                    switch (constructionDepth) {
                        case (sbyte) 0: // globalTypesRoot
                        {
                            // Loads every domain package under the root in one pass, together with
                            // their domains and the domains' value constraints. Nothing is queued
                            // here, and a null root loads nothing.
                            IDMDomainPackage dmDomainPackage = persistentDataModel.DomainPackageRoot;
                            if (dmDomainPackage != null) {
                                IDMDomainPackage[] dmDomainPackages = dmDomainPackage.DomainPackages;
                                manipulateTransitoryDataModel.addDomainPackages(dmDomainPackages);
                                for (int packageIndex = 0; packageIndex < dmDomainPackages.Length; packageIndex++) {
                                    IDMDomain[] dmDomains = dmDomainPackages[packageIndex].Domains;
                                    manipulateTransitoryDataModel.addDomains(dmDomains);
                                    for (int domainIndex = 0; domainIndex < dmDomains.Length; domainIndex++) {
                                        manipulateTransitoryDataModel.addDomainValueConstraints(dmDomains[domainIndex].CheckConstraints);
                                    }
                                }
                            }
                        }
                        break;

                        case (sbyte) 4: // database
                        {
                            // Path element focalClassDepth - 4 is the database recorded by
                            // buildFocalPath; with a column focus at depth 16 that is element 12.
                            // A null database is neither queued nor added.
                            IDMDatabase dmDatabase = persistentDataModel.getDatabase(getFocalPathItem(focalObjectIndex, constructionDepth));
                            if (dmDatabase != null) {
                                addToCurrentLeafItemQueue(dmDatabase);
                                manipulateTransitoryDataModel.addDatabase(dmDatabase);
                            }
                        }
                        break;

                        case (sbyte) 5: // tableSpace
                        {
                            // All table spaces are added regardless of the focal object, while
                            // pending items are passed through. After the first focal object, the
                            // previous queue is already empty.
                            IDMTableSpace[] dmTableSpaces = persistentDataModel.getTableSpaces();
                            flushPreviousLeafItemQueueToCurrentLeafItemQueue();
                            manipulateTransitoryDataModel.addTableSpaces(dmTableSpaces);
                        }
                        break;

                        case (sbyte) 7: // schema
                        {
                            // Element focalClassDepth - 7 holds the schema derived from the focal
                            // table's Schema during buildFocalPath.
                            IDMPackage dmSchema = persistentDataModel.getSchema(getFocalPathItem(focalObjectIndex, constructionDepth));
                            addToCurrentLeafItemQueue(dmSchema);
                            manipulateTransitoryDataModel.addSchema(dmSchema);
                        }
                        break;

                        case (sbyte) 15: // table
                        {
                            // Element focalClassDepth - 15 is the table reached from the focal
                            // object, or the focal table itself.
                            IDMTable dmTable = persistentDataModel.getTable(getFocalPathItem(focalObjectIndex, constructionDepth));
                            addToCurrentLeafItemQueue(dmTable);
                            manipulateTransitoryDataModel.addTable(dmTable);
                        }
                        break;

                        case (sbyte) 16: // column
                        {
                            // The column found from the path is queued and added, then control
                            // continues into the trigger branch and from there to the default
                            // flush through the goto statements.
                            IDMColumn dmColumn = persistentDataModel.getColumn(getFocalPathItem(focalObjectIndex, constructionDepth));
                            addToCurrentLeafItemQueue(dmColumn);
                            manipulateTransitoryDataModel.addColumn(dmColumn);
                        }
                        goto case (sbyte) 17;

                        case (sbyte) 17: // trigger
                        {
                            IDMTrigger dmTrigger = persistentDataModel.getTrigger(getFocalPathItem(focalObjectIndex, constructionDepth));
                            addToCurrentLeafItemQueue(dmTrigger);
                            manipulateTransitoryDataModel.addTrigger(dmTrigger);
                        }
                        goto default;

                        // The table-space-dependency level and any unlisted depth add nothing and
                        // only move pending items forward.
                        case (sbyte) 6: // tableSpaceDependency
                        default:
                        {
                            flushPreviousLeafItemQueueToCurrentLeafItemQueue();
                        }
                        break;
                    }
                }
                // The queues are swapped once after all focal objects, so every object's items
                // feed the next level together.
                finalizeQueues();
            } else {
                // resolveReferencesUpward is false here, so the fallback never refocuses on
                // related tables.
                buildAllUsingPreviousLeaves(constructionDepth, false);
            }
        }

        /// <summary>
        /// Only the master builder with focal objects publishes anything. It converts focalItems
        /// into the typed array that matches focalClassDepth and assigns it to the corresponding
        /// Focal property of the transitory model. Depths without a case, such as 10, publish
        /// nothing.
        /// </summary>
        public virtual void buildFinalization() {
            if (masterBuilder) {
                if (hasFocalObjects()) { // then load unresolved reference objects to inward edge
                    //      nodes resolving source.
                    switch (focalClassDepth) {
                        case (sbyte) 0: // globalTypesRoot
                        {
                            // The global-types focus publishes domain packages.
                            manipulateTransitoryDataModel.FocalDomainPackages = persistentDataModel.getDomainPackages(focalItems);
                        }
                        break;

                        case (sbyte) 9: // storedProcedure
                        {
                            manipulateTransitoryDataModel.FocalStoredProcedures = persistentDataModel.getStoredProcedures(focalItems);
                        }
                        break;

                        case (sbyte) 8: // storedProcedurePackage
                        {
                            manipulateTransitoryDataModel.FocalStoredProcedurePackages = persistentDataModel.getStoredProcedurePackages(focalItems);
                        }
                        break;

                        case (sbyte) 1: // domain
                        {
                            manipulateTransitoryDataModel.FocalDomains = persistentDataModel.getDomains(focalItems);
                        }
                        break;

                        case (sbyte) 2: // domainColumn
                        {
                            // The focus is first moved from the domain column to its owning
                            // domain, which also replaces focalItems. getDomains therefore
                            // receives a domain rather than a column.
                            resetFocusFromDomainColumnToDomain();
                            manipulateTransitoryDataModel.FocalDomains = persistentDataModel.getDomains(focalItems);
                        }
                        break;

                        case (sbyte) 3:  //domainValueConstraint
                        {
                            // Several constraint kinds (depths 3, 18, 19 and 20) share
                            // getConstraints and differ only in the target property. Likewise,
                            // relationships (21, 23) share getRelationships and view dependencies
                            // (12, 24) share getViewDependencies.
                            manipulateTransitoryDataModel.FocalDomainValueConstraints = persistentDataModel.getConstraints(focalItems);
                        }
                        break;

                        case (sbyte) 4: // database
                        {
                            manipulateTransitoryDataModel.FocalDatabases = persistentDataModel.getDatabases(
                                focalItems);
                        }
                        break;

                        case (sbyte) 7: // schema
                        {
                            manipulateTransitoryDataModel.FocalSchemas = persistentDataModel.getSchemas(focalItems);
                        }
                        break;

                        case (sbyte) 15: // table
                        {
                            manipulateTransitoryDataModel.FocalTables = persistentDataModel.getTables(focalItems);
                        }
                        break;

                        case (sbyte) 16: // column
                        {
                            manipulateTransitoryDataModel.FocalColumns = persistentDataModel.getColumns(focalItems);
                        }
                        break;

                        case (sbyte) 17: // trigger
                        {
                            manipulateTransitoryDataModel.FocalTriggers = persistentDataModel.getTriggers(focalItems);
                        }
                        break;

                        case (sbyte) 18: // valueConstraint
                        {
                            manipulateTransitoryDataModel.FocalValueConstraints = persistentDataModel.getConstraints(focalItems);
                        }
                        break;

                        case (sbyte) 19: // uniqueConstraint
                        {
                            manipulateTransitoryDataModel.FocalUniqueConstraints = persistentDataModel.getConstraints(focalItems);
                        }
                        break;

                        case (sbyte) 20: // referenceConstraint
                        {
                            manipulateTransitoryDataModel.FocalReferenceConstraints = persistentDataModel.getConstraints(focalItems);
                        }
                        break;

                        case (sbyte) 21: // relationship
                        {
                            manipulateTransitoryDataModel.FocalRelationships = persistentDataModel.getRelationships(focalItems);
                        }
                        break;

                        case (sbyte) 22: // indexConstraint
                        {
                            manipulateTransitoryDataModel.FocalIndexConstraints = persistentDataModel.getIndexes(focalItems);
                        }
                        break;

                        case (sbyte) 23: // implicitRelationship
                        {
                            manipulateTransitoryDataModel.FocalImplicitRelationships = persistentDataModel.getRelationships(focalItems);
                        }
                        break;

                        case (sbyte) 11: // view
                        {
                            manipulateTransitoryDataModel.FocalViews = persistentDataModel.getViews(focalItems);
                        }
                        break;

                        case (sbyte) 13: // viewColumn
                        {
                            // View columns and view triggers reuse the plain column and trigger
                            // lookups.
                            manipulateTransitoryDataModel.FocalViewColumns = persistentDataModel.getColumns(focalItems);
                        }
                        break;

                        case (sbyte) 14: // viewTrigger
                        {
                            manipulateTransitoryDataModel.FocalViewTriggers = persistentDataModel.getTriggers(focalItems);
                        }
                        break;

                        case (sbyte) 24: // viewDependency
                        {
                            manipulateTransitoryDataModel.FocalViewDependencies = persistentDataModel.getViewDependencies(focalItems);
                        }
                        break;

                        case (sbyte) 12: // implicitViewDependency
                        {
                            manipulateTransitoryDataModel.FocalImplicitViewDependencies = persistentDataModel.getViewDependencies(focalItems);
                        }
                        break;

                        case (sbyte) 5: // tableSpace
                        {
                            manipulateTransitoryDataModel.FocalTableSpaces = persistentDataModel.getTableSpaces(focalItems);
                        }
                        break;

                        case (sbyte) 6: // tableSpaceDependency
                        {
                            manipulateTransitoryDataModel.FocalTableSpaceDependencies = persistentDataModel.getTableSpaceDependencies(focalItems);
                        }
                        break;

                        default:
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Recursive walk that fills one path vector. The first call stores the focal item. Each
        /// later call derives the entry for the current depth from the most recently stored one (a
        /// column's table, a table's schema, a schema's database), or repeats it when that depth
        /// has no new parent. Example with a column focus C at depth 16: C, then its table T for
        /// depths 15 to 8, its schema S for 7 to 5, its database D at 4, and null for 3 to 0, which
        /// makes 17 entries.
        /// </summary>
        private void buildFocalPath(sbyte focalObjectIndex, sbyte constructionDepth, bool establishFocalObject) {
            // The recursion stops once the depth drops below 0, so a path holds focalClassDepth +
            // 1 entries.
            if (constructionDepth >= 0) {
                if (establishFocalObject) {
                    addFocalPathItemFromPersistentModelStore(focalObjectIndex);
                } else {
                    // Depths without a case, and depth 24, leave item null and still append it.
                    // This keeps each entry's position equal to focalClassDepth - depth.
                    IDMItem item = null;
                    switch (constructionDepth) {
                        case (sbyte) 4: // database
                        {
                            // The latest entry is a schema at this point, because depths 6 and 5
                            // only repeat the schema found at depth 7.
                            item = persistentDataModel.getSchema(getMostRecentFocalPathItem(focalObjectIndex)).Database;
                        }
                        break;

                        case (sbyte) 7: // schema
                        {
                            // The latest entry is the table found at depth 15, or repeated through
                            // the view and stored procedure depths 14 to 8.
                            item = persistentDataModel.getTable(getMostRecentFocalPathItem(focalObjectIndex)).Schema;
                        }
                        break;

                        case (sbyte) 8: // storedProcedurePackage
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 9: // storedProcedure
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 10: // storedProcedureParameter
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 15: // table
                        {
                            // The focal object's type decides how to climb to its table; for
                            // relationships and roles, the parent table of the child role is
                            // taken. The type test reads focalItems, while the lookup uses the
                            // latest path entry, which at this depth is still the focal item or an
                            // unchanged copy of it.
                            if (focalItems[focalObjectIndex] is IDMColumn) { // focal object is a column
                                item = persistentDataModel.getColumn(getMostRecentFocalPathItem(focalObjectIndex)).Table;
                            } else if (focalItems[focalObjectIndex] is IDMTrigger) { // focal object is a trigger
                                item = persistentDataModel.getTrigger(getMostRecentFocalPathItem(focalObjectIndex)).Table;
                            } else if (focalItems[focalObjectIndex] is IDMConstraint) { // focal object is a constraint
                                item = persistentDataModel.getConstraint(getMostRecentFocalPathItem(focalObjectIndex)).Table;
                            } else if (focalItems[focalObjectIndex] is IDMIndex) { // focal object is an index
                                item = persistentDataModel.getIndex(getMostRecentFocalPathItem(focalObjectIndex)).Table;
                            } else if (focalItems[focalObjectIndex] is IDMRelationship) { // focal object is a relationship
                                item = persistentDataModel.getRelationship(getMostRecentFocalPathItem(focalObjectIndex)).ChildRole.ParentTable;
                            } else if (focalItems[focalObjectIndex] is IDMRole) { // focal object is a role
                                item = persistentDataModel.getRelationship(getMostRecentFocalPathItem(focalObjectIndex)).ChildRole.ParentTable;
                            } else { // focal object is a table
                                // A focal table, or any other type not tested above, is kept as
                                // its own table entry.
                                item = getMostRecentFocalPathItem(focalObjectIndex);
                            }
                        }
                        break;

                        case (sbyte) 16: // column
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 17: // trigger
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 18: // valueConstraint
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 19: // uniqueConstraint
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 20: // referenceConstraint
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 21: // relationship
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 22: // indexConstraint
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 11: // view
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 12: // implicitViewDependency
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 24: // viewDependency
                        break;

                        case (sbyte) 13: // viewColumn
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 14: // viewTrigger
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 5: // tableSpace
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;

                        case (sbyte) 6: // tableSpaceDependency
                        {
                            item = getMostRecentFocalPathItem(focalObjectIndex);
                        }
                        break;
                    }
                    addFocalPathItem(focalObjectIndex, item);
                }

                // The assignment inside the argument only passes depth - 1; the local variable is
                // not read again afterwards.
                buildFocalPath(focalObjectIndex, constructionDepth = (sbyte) (constructionDepth - 1), false);
            }
        }

        #region Queries

        /// <summary>
        /// Reads the persistent count, not focalItems, so it reflects resets made since
        /// buildPreparation.
        /// </summary>
        private bool hasFocalObjects() {
            return FocalObjectCount > 0;
        }

        /// <summary>
        /// Maps a depth to its path position. With focalClassDepth 15 and depth 7, element 8 is
        /// returned, which is the schema derived from the focal table.
        /// </summary>
        private IDMItem getFocalPathItem(sbyte focalObjectIndex, sbyte constructionDepth) {
            return (IDMItem) currentFocalPathItemVectors[focalObjectIndex].elementAt(
                focalClassDepth - constructionDepth);
        }
        #endregion

        #region Commands

        /**
        Queue up the schema root.
        */
        private void addSchemaRootToPreviousLeafItemQueue() {
            // Pushes onto previousLeafItemQueue, the queue the current level is about to flush, so
            // the root is expanded at this level.
            previousLeafItemQueue.push(persistentDataModel.SchemaRoot);
        }

        /**
        Queue up the global types root, if there is one.
        */
        private void addGlobalTypesRootToPreviousLeafItemQueue() {
            // Pushes onto the queue the current level flushes next, so the root is replaced by its
            // child packages.
            if (persistentDataModel.DomainPackageRoot != null) {
                previousLeafItemQueue.push(persistentDataModel.DomainPackageRoot);
            }
        }

        /// <summary>
        /// previousLeafItemQueue becomes the queue just filled, and currentLeafItemQueue gets a
        /// fresh empty queue. The two are never the same object, so a flush never pushes into the
        /// queue it is draining.
        /// </summary>
        private void finalizeQueues() {
            previousLeafItemQueue = currentLeafItemQueue;
            currentLeafItemQueue = new DMItemQueue(this);
        }

        private void addToCurrentLeafItemQueue(IDMItem dmItem) {
            IDMItem[] DMItems = new IDMItem[1];
            DMItems[0] = dmItem;
            addToCurrentLeafItemQueue(DMItems);
        }

        /// <summary>
        /// Pushes each item in array order; an empty array queues nothing.
        /// </summary>
        private void addToCurrentLeafItemQueue(IDMItem[] DMItems) {
            for (int index = 0; index < DMItems.Length; index++) {
                currentLeafItemQueue.push(DMItems[index]);
            }
        }

        /// <summary>
        /// Returns the last entry. buildFocalPath always stores the focal item first, so the vector
        /// is never empty when the recursion reads it.
        /// </summary>
        private IDMItem getMostRecentFocalPathItem(sbyte focalObjectIndex) {
            return (IDMItem) currentFocalPathItemVectors[focalObjectIndex].elementAt(currentFocalPathItemVectors[focalObjectIndex].size() - 1);
        }

        private void addFocalPathItemFromPersistentModelStore(sbyte focalObjectIndex) {
            // Stores the focal object itself as entry 0 of its path.
            addFocalPathItem(focalObjectIndex, focalItems[focalObjectIndex]);
        }

        private void addFocalPathItem(sbyte focalObjectIndex,
                                      IDMItem DMItem) {
            currentFocalPathItemVectors[focalObjectIndex].addItem(DMItem);
        }

        /**
        Reset focus from domain column to domain.
        */
        private void resetFocusFromDomainColumnToDomain() {
            // Uses only the first focal object, cast to IDMColumn. The focus is then reset to that
            // column's domain alone, and focalItems is reloaded from the persistent model, so
            // later code sees the domain.
            IDMColumn column = persistentDataModel.getColumn((IDMColumn) persistentDataModel.getFocalObjects()[0]);

            IDMDomain dmOwningDomain = column.Domain;
            persistentDataModel.resetFocalObjectsTo(new IDMItem[]{dmOwningDomain});

            focalItems = persistentDataModel.getFocalObjects();
        }

        /**
        Re-order column ordinal position.

        @param dmColumns {@link com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMColumn[]}
        */
        private void reOrderColumnOrdinalPosition(IDMColumn [] dmColumns) {
            // Ordinals follow array order starting at 1, so columns [A, B, C] become 1, 2, 3.
            // setOrdinal is called on the persistent column objects before they are added to the
            // transitory model.
            for (int index = 0; index < dmColumns.Length; index++) {
                dmColumns[index].setOrdinal(index + 1);
            }
        }
        #endregion

        #region Inner Classes

        /// <summary>
        /// Callback for DMItemQueue.flush. Each level has its own subclass, which receives one
        /// popped item at a time.
        /// </summary>
        private abstract class DMItemConsumer {
            internal abstract void consume(IDMItem DMItem);
        }

        /// <summary>
        /// Consumer for the global types level; the item is a domain package, normally the root.
        /// </summary>
        private class AnonymousClassDMItemConsumer : DMItemConsumer {
            public AnonymousClassDMItemConsumer(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                IDMDomainPackage[] packages = ((IDMDomainPackage) dmItem).DomainPackages;
                // The package array is cast to IDMItem[] through array covariance so that it can
                // be queued item by item; the packages themselves go to the next level.
                Enclosing_Instance.addToCurrentLeafItemQueue((IDMItem[]) packages);
                Enclosing_Instance.manipulateTransitoryDataModel.addDomainPackages(packages);
            }
        }

        private class AnonymousClassDMItemConsumer1 : DMItemConsumer {
            public AnonymousClassDMItemConsumer1(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                // The cast assumes the domain level receives only domain packages, which is what
                // the global types level queues.
                IDMDomain[] dmDomains = ((IDMDomainPackage) dmItem).Domains;
                Enclosing_Instance.addToCurrentLeafItemQueue((IDMItem[]) dmDomains);
                Enclosing_Instance.manipulateTransitoryDataModel.addDomains(dmDomains);
            }
        }

        private class AnonymousClassDMItemConsumer2 : DMItemConsumer {
            public AnonymousClassDMItemConsumer2(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            /// <summary>
            /// Called once per queued item. The item is ignored, and the full database list is
            /// fetched and added each time. Nothing is queued, so the next level finds an empty
            /// queue.
            /// </summary>
            internal override void consume(IDMItem dmItem) {
                IDMDatabase[] databases = Enclosing_Instance.persistentDataModel.getDatabases();
                Enclosing_Instance.manipulateTransitoryDataModel.addDatabases(databases);
            }
        }

        private class AnonymousClassDMItemConsumer3 : DMItemConsumer {
            public AnonymousClassDMItemConsumer3(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            /// <summary>
            /// Passes the item on and adds all table spaces. Then, for each table space, it adds
            /// the dependencies of that table space's database whose TableSpaceDependency flag is
            /// set. Table spaces that share a database offer the same dependencies once per table
            /// space, and the whole step repeats for each queued item.
            /// </summary>
            internal override void consume(IDMItem dmItem) {
                IDMTableSpace[] tableSpaces = Enclosing_Instance.persistentDataModel.getTableSpaces();

                Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);

                Enclosing_Instance.manipulateTransitoryDataModel.addTableSpaces(tableSpaces);
                for (int index = 0; index < tableSpaces.Length; index++) {
                    IDMTableSpaceDependency[] tableSpaceDependencies = tableSpaces[index].Database.TableSpaceDependencies;
                    for (int dependencyIndex = 0; dependencyIndex < tableSpaceDependencies.Length; dependencyIndex++) {
                        if (tableSpaceDependencies[dependencyIndex].TableSpaceDependency) {
                            Enclosing_Instance.manipulateTransitoryDataModel.addTableSpaceDependency(tableSpaceDependencies[dependencyIndex]);
                        }
                    }
                }
            }
        }

        private class AnonymousClassDMItemConsumer4 : DMItemConsumer {
            public AnonymousClassDMItemConsumer4(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                IDMPackage[] schemata;
                // A database, as queued by buildMultipleUsingFocalPath, yields its schemas. Any
                // other item is taken as a package, such as the schema root, and yields its
                // sub-packages. The results take the item's place in the queue.
                if (dmItem is IDMDatabase) {
                    schemata = ((IDMDatabase) dmItem).Schemas;
                } else {
                    schemata = ((IDMPackage) dmItem).Packages;
                }

                Enclosing_Instance.addToCurrentLeafItemQueue((IDMItem[]) schemata);

                Enclosing_Instance.manipulateTransitoryDataModel.addSchemata(schemata);
            }
        }

        private class AnonymousClassDMItemConsumer5 : DMItemConsumer {
            public AnonymousClassDMItemConsumer5(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                IDMStoredProcedurePackage[] storedProcedurePackages = ((IDMPackage) dmItem).StoredProcedurePackages;

                // The package is passed on rather than its stored procedure packages, so the next
                // level still works from the schema.
                Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);

                Enclosing_Instance.manipulateTransitoryDataModel.addStoredProcedurePackages(storedProcedurePackages);
                for (int index = 0; index < storedProcedurePackages.Length; index++) {
                    IDMStoredProcedure[] storedProcedures = storedProcedurePackages[index].StoredProcedures;
                    Enclosing_Instance.manipulateTransitoryDataModel.addStoredProcedures(storedProcedures);
                    for (int storedProcedureIndex = 0; storedProcedureIndex < storedProcedures.Length; storedProcedureIndex++) {
                        Enclosing_Instance.manipulateTransitoryDataModel.addStoredProcedureParameters(storedProcedures[storedProcedureIndex].Parameters);
                    }
                }
            }
        }

        private class AnonymousClassDMItemConsumer6 : DMItemConsumer {
            public AnonymousClassDMItemConsumer6(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                IDMTable[] tables;
                // A view item, left by a view level that found views, is replaced by all tables of
                // its schema; a package yields its own tables. Several views of one schema each
                // queue that schema's tables again.
                if (dmItem is IDMView) {
                    tables = ((IDMView) dmItem).Schema.Tables;
                } else {
                    tables = ((IDMPackage) dmItem).Tables;
                }

                Enclosing_Instance.addToCurrentLeafItemQueue((IDMItem[]) tables);
                Enclosing_Instance.manipulateTransitoryDataModel.addTables(tables);
            }
        }

        private class AnonymousClassDMItemConsumer7 : DMItemConsumer {
            public AnonymousClassDMItemConsumer7(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                IDMColumn[] dmColumns = ((IDMTable) dmItem).Columns;
                // Renumbering happens before addColumns, so the transitory model receives ordinals
                // 1 to n in array order.
                Enclosing_Instance.reOrderColumnOrdinalPosition(dmColumns);
                // The table rather than its columns is queued, so the trigger and constraint
                // levels that read tables can run next.
                Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);
                Enclosing_Instance.manipulateTransitoryDataModel.addColumns(dmColumns);
            }
        }

        private class AnonymousClassDMItemConsumer8 : DMItemConsumer {
            public AnonymousClassDMItemConsumer8(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                // Adds the table's triggers and passes the table on unchanged.
                IDMTrigger[] dmTriggers = ((IDMTable) dmItem).Triggers;

                Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);

                Enclosing_Instance.manipulateTransitoryDataModel.addTriggers(dmTriggers);
            }
        }

        private class AnonymousClassDMItemConsumer9 : DMItemConsumer {
            public AnonymousClassDMItemConsumer9(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                // Adds the table's check constraints and passes the table on unchanged.
                IDMConstraint[] dmValueConstraints = ((IDMTable) dmItem).CheckConstraints;

                Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);

                Enclosing_Instance.manipulateTransitoryDataModel.addValueConstraints(dmValueConstraints);
            }
        }

        private class AnonymousClassDMItemConsumer10 : DMItemConsumer {
            public AnonymousClassDMItemConsumer10(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                // Reads check constraints from a domain, so this level expects the domains queued
                // by the domain level.
                IDMConstraint[] dmDomainValueConstraints = ((IDMDomain) dmItem).CheckConstraints;

                Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);

                Enclosing_Instance.manipulateTransitoryDataModel.addDomainValueConstraints(dmDomainValueConstraints);
            }
        }

        /// <summary>
        /// Only consumer whose flag governs whether it can change the focus while the flush runs;
        /// it keeps the flag given at construction.
        /// </summary>
        private class AnonymousClassDMItemConsumer11 : DMItemConsumer {
            public AnonymousClassDMItemConsumer11(bool resolveReferencesUpward, DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(resolveReferencesUpward, enclosingInstance);
            }

            private void InitBlock(bool resolveReferencesUpward, DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.resolveReferencesUpward = resolveReferencesUpward;
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            private bool resolveReferencesUpward;

            internal override void consume(IDMItem dmItem) {
                // Unique and primary key constraints are both added through addUniqueConstraints,
                // and both arrays are scanned for related tables below.
                IDMConstraint[] dmUniqueConstraints = ((IDMTable) dmItem).UniqueConstraints;
                IDMConstraint[] dmPrimaryKeyUniqueConstraints = ((IDMTable) dmItem).PrimaryKeyConstraints;

                Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);

                Enclosing_Instance.manipulateTransitoryDataModel.addUniqueConstraints(dmUniqueConstraints);
                Enclosing_Instance.manipulateTransitoryDataModel.addUniqueConstraints(dmPrimaryKeyUniqueConstraints);

                if (resolveReferencesUpward) {
                    // The focal depth picks the refocus target: the related table for table,
                    // trigger, constraint and relationship foci, and the table's first column for
                    // a column focus. Other focal depths refocus on nothing. Each match resets the
                    // persistent focus and calls the retrigger, so several matches do so once
                    // each.
                    switch (Enclosing_Instance.focalClassDepth) {
                        case (sbyte) 15: // table
                        {
                            for (int uniqueConstraintIndex = 0;
                                    uniqueConstraintIndex < dmUniqueConstraints.Length;
                                    uniqueConstraintIndex++) {
                                IDMTable[] relatedTables = dmUniqueConstraints[uniqueConstraintIndex].RelatedTables;
                                for (int tableIndex = 0; tableIndex < relatedTables.Length; tableIndex++) {
                                    // A table already in the transitory model is skipped, and so
                                    // is one whose owning package's Schema flag is false.
                                    if ((Enclosing_Instance.manipulateTransitoryDataModel.containsTable(relatedTables[tableIndex]) != true) &&
                                        (relatedTables[tableIndex].Schema.Schema)) {
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = relatedTables[tableIndex];
                                    }
                                }
                            }

                            for (int primaryKeyConstraintIndex = 0;
                                    primaryKeyConstraintIndex < dmPrimaryKeyUniqueConstraints.Length;
                                    primaryKeyConstraintIndex++) {
                                IDMTable[] relatedTables =
                                    dmPrimaryKeyUniqueConstraints[primaryKeyConstraintIndex].RelatedTables;
                                for (int tableIndex = 0; tableIndex < relatedTables.Length; tableIndex++) {
                                    if ((Enclosing_Instance.manipulateTransitoryDataModel.containsTable(relatedTables[tableIndex]) != true) &&
                                        (relatedTables[tableIndex].Schema.Schema)) {
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = relatedTables[tableIndex];
                                    }
                                }
                            }
                        }
                        break;

                        case (sbyte) 16: // column
                        {
                            for (int uniqueConstraintIndex = 0;
                                    uniqueConstraintIndex < dmUniqueConstraints.Length;
                                    uniqueConstraintIndex++) {
                                IDMTable[] relatedTables = dmUniqueConstraints[uniqueConstraintIndex].RelatedTables;
                                for (int tableIndex = 0; tableIndex < relatedTables.Length; tableIndex++) {
                                    if ((Enclosing_Instance.manipulateTransitoryDataModel.containsTable(relatedTables[tableIndex]) != true) &&
                                        (relatedTables[tableIndex].Schema.Schema)) {
                                        // Columns[0] requires the related table to have at least
                                        // one column.
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation =
                                            relatedTables[tableIndex].Columns[0];
                                    }
                                }
                            }

                            for (int primaryKeyConstraintIndex = 0;
                                    primaryKeyConstraintIndex < dmPrimaryKeyUniqueConstraints.Length;
                                    primaryKeyConstraintIndex++) {
                                IDMTable[] relatedTables =
                                    dmPrimaryKeyUniqueConstraints[primaryKeyConstraintIndex].RelatedTables;
                                for (int tableIndex = 0; tableIndex < relatedTables.Length; tableIndex++) {
                                    if ((Enclosing_Instance.manipulateTransitoryDataModel.containsTable(relatedTables[tableIndex]) != true) &&
                                        (relatedTables[tableIndex].Schema.Schema)) {
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation =
                                            relatedTables[tableIndex].Columns[0];
                                    }
                                }
                            }
                        }
                        break;

                        case (sbyte) 17: // trigger
                        case (sbyte) 18: // valueConstraint
                        case (sbyte) 19: // uniqueConstraint
                        case (sbyte) 20: // referenceConstraint
                        case (sbyte) 21: // relationship
                        case (sbyte) 22: // indexConstraint
                        case (sbyte) 23: // implicitRelationship
                        {
                            for (int uniqueConstraintIndex = 0;
                                    uniqueConstraintIndex < dmUniqueConstraints.Length;
                                    uniqueConstraintIndex++) {
                                IDMTable[] relatedTables = dmUniqueConstraints[uniqueConstraintIndex].RelatedTables;
                                for (int tableIndex = 0; tableIndex < relatedTables.Length; tableIndex++) {
                                    if ((Enclosing_Instance.manipulateTransitoryDataModel.containsTable(relatedTables[tableIndex]) != true) &&
                                        (relatedTables[tableIndex].Schema.Schema)) {
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = relatedTables[tableIndex];
                                    }
                                }
                            }

                            for (int primaryKeyConstraintIndex = 0;
                                    primaryKeyConstraintIndex < dmPrimaryKeyUniqueConstraints.Length;
                                    primaryKeyConstraintIndex++) {
                                IDMTable[] relatedTables =
                                    dmPrimaryKeyUniqueConstraints[primaryKeyConstraintIndex].RelatedTables;
                                for (int tableIndex = 0; tableIndex < relatedTables.Length; tableIndex++) {
                                    if ((Enclosing_Instance.manipulateTransitoryDataModel.containsTable(relatedTables[tableIndex]) != true) &&
                                        (relatedTables[tableIndex].Schema.Schema)) {
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = relatedTables[tableIndex];
                                    }
                                }
                            }}break;
                    }
                }
            }
        }

        /// <summary>
        /// Consumer for the reference-constraint level. It can either refocus on a referenced table
        /// or add that table directly, depending on whether its schema is already in the transitory
        /// model.
        /// </summary>
        private class AnonymousClassDMItemConsumer12 : DMItemConsumer {
            public AnonymousClassDMItemConsumer12(bool resolveReferencesUpward, DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(resolveReferencesUpward, enclosingInstance);
            }

            private void InitBlock(bool resolveReferencesUpward, DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.resolveReferencesUpward = resolveReferencesUpward;
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            private bool resolveReferencesUpward;

            /// <summary>
            /// For each foreign key with a referenced unique constraint, the referenced table is
            /// checked. If that table is missing from the transitory model and its Schema flag is
            /// true, the builder refocuses on it when its schema is also missing. When the schema
            /// is present, the table, its columns and the needed constraints are added directly.
            /// All foreign keys are added at the end, after those targets.
            /// </summary>
            internal override void consume(IDMItem dmItem) {
                IDMConstraint[] dmReferenceConstraints = ((IDMTable) dmItem).ForeignKeyConstraints;

                Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);

                // The focal depth chooses the refocus target as in the unique-constraint consumer,
                // with the first column for a column focus. Focal depths not listed add only the
                // foreign keys.
                switch (Enclosing_Instance.focalClassDepth) {
                    case (sbyte) 15: // table
                    {
                        for (int referenceConstraintIndex = 0;
                                referenceConstraintIndex < dmReferenceConstraints.Length;
                                referenceConstraintIndex++) {
                            IDMConstraint referencedUniqueConstraint = dmReferenceConstraints[referenceConstraintIndex].ReferencedUniqueConstraint;
                            // Foreign keys without a referenced unique constraint are skipped here
                            // but still added at the end.
                            if (referencedUniqueConstraint != null) {
                                IDMTable referencedTable = referencedUniqueConstraint.Table;
                                if ((Enclosing_Instance.manipulateTransitoryDataModel.containsTable(referencedTable) != true) &&
                                    (referencedTable.Schema.Schema)) {
                                    if (Enclosing_Instance.manipulateTransitoryDataModel.containsSchema(referencedTable.Schema) != true) {
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = referencedTable;
                                    } else {
                                        Enclosing_Instance.manipulateTransitoryDataModel.addTable(referencedTable);
                                        Enclosing_Instance.manipulateTransitoryDataModel.addColumns(referencedTable.Columns);
                                        Enclosing_Instance.manipulateTransitoryDataModel.addUniqueConstraint(referencedUniqueConstraint);
                                    }
                                }
                            }
                        }
                    }
                    break;

                    case (sbyte) 16: // column
                    {
                        for (int referenceConstraintIndex = 0;
                                referenceConstraintIndex < dmReferenceConstraints.Length;
                                referenceConstraintIndex++) {
                            IDMConstraint referencedUniqueConstraint = dmReferenceConstraints[referenceConstraintIndex].ReferencedUniqueConstraint;
                            if (referencedUniqueConstraint != null) {
                                IDMTable referencedTable = referencedUniqueConstraint.Table;
                                if ((Enclosing_Instance.manipulateTransitoryDataModel.containsTable(referencedTable) != true) &&
                                    (referencedTable.Schema.Schema)) {
                                    if (Enclosing_Instance.manipulateTransitoryDataModel.containsSchema(referencedTable.Schema) != true) {
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = referencedTable.Columns[0];
                                    } else {
                                        Enclosing_Instance.manipulateTransitoryDataModel.addTable(referencedTable);
                                        Enclosing_Instance.manipulateTransitoryDataModel.addColumns(referencedTable.Columns);
                                        Enclosing_Instance.manipulateTransitoryDataModel.addUniqueConstraint(referencedUniqueConstraint);
                                    }
                                }
                            }
                        }
                    }
                    break;

                    case (sbyte) 17: // trigger
                    case (sbyte) 18: // valueConstraint
                    case (sbyte) 19: // uniqueConstraint
                    case (sbyte) 20: // referenceConstraint
                    case (sbyte) 22: // indexConstraint
                    {
                        for (int referenceConstraintIndex = 0;
                                referenceConstraintIndex < dmReferenceConstraints.Length;
                                referenceConstraintIndex++) {
                            IDMConstraint referencedUniqueConstraint = dmReferenceConstraints[referenceConstraintIndex].ReferencedUniqueConstraint;
                            if (referencedUniqueConstraint != null) {
                                IDMTable referencedTable = referencedUniqueConstraint.Table;
                                if ((Enclosing_Instance.manipulateTransitoryDataModel.containsTable(referencedTable) != true) &&
                                    (referencedTable.Schema.Schema)) {
                                    if (Enclosing_Instance.manipulateTransitoryDataModel.containsSchema(referencedTable.Schema) != true) {
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = referencedTable;
                                    } else {
                                        Enclosing_Instance.manipulateTransitoryDataModel.addTable(referencedTable);
                                        Enclosing_Instance.manipulateTransitoryDataModel.addColumns(referencedTable.Columns);
                                        Enclosing_Instance.manipulateTransitoryDataModel.addUniqueConstraint(referencedUniqueConstraint);
                                    }
                                }
                            }
                        }
                    }
                    break;

                    case (sbyte) 21: // relationship
                    case (sbyte) 23: // implicitRelationship
                    {
                        for (int referenceConstraintIndex = 0;
                                referenceConstraintIndex < dmReferenceConstraints.Length;
                                referenceConstraintIndex++) {
                            IDMConstraint referencedUniqueConstraint = dmReferenceConstraints[referenceConstraintIndex].ReferencedUniqueConstraint;
                            if (referencedUniqueConstraint != null) {
                                IDMTable referencedTable = referencedUniqueConstraint.Table;
                                if ((Enclosing_Instance.manipulateTransitoryDataModel.containsTable(referencedTable) != true) &&
                                    (referencedTable.Schema.Schema)) {
                                    if (Enclosing_Instance.manipulateTransitoryDataModel.containsSchema(referencedTable.Schema) != true) {
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = referencedTable;
                                    } else {
                                        Enclosing_Instance.manipulateTransitoryDataModel.addTable(referencedTable);
                                        Enclosing_Instance.manipulateTransitoryDataModel.addColumns(referencedTable.Columns);
                                        // For relationship foci, the referenced table's whole set
                                        // of unique and primary key constraints is added instead
                                        // of only the referenced constraint.
                                        Enclosing_Instance.manipulateTransitoryDataModel.addUniqueConstraints(referencedTable.UniqueConstraints);

                                        Enclosing_Instance.manipulateTransitoryDataModel.addUniqueConstraints(referencedTable.PrimaryKeyConstraints);
                                    }
                                }
                            }
                        }
                    }break;
                }

                // Runs after any referenced tables were placed in the transitory model by the
                // branches above.
                Enclosing_Instance.manipulateTransitoryDataModel.addReferenceConstraints(dmReferenceConstraints);
            }
        }

        private class AnonymousClassDMItemConsumer13 : DMItemConsumer {
            public AnonymousClassDMItemConsumer13(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                // Adds the table's indexes and passes the table on unchanged.
                IDMIndex[] dmIndexConstraints = ((IDMTable) dmItem).Indexes;

                Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);

                Enclosing_Instance.manipulateTransitoryDataModel.addIndexConstraints(dmIndexConstraints);
            }
        }

        private class AnonymousClassDMItemConsumer14 : DMItemConsumer {
            public AnonymousClassDMItemConsumer14(bool resolveReferencesUpward, DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(resolveReferencesUpward, enclosingInstance);
            }

            private void InitBlock(bool resolveReferencesUpward, DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.resolveReferencesUpward = resolveReferencesUpward;
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            private bool resolveReferencesUpward;

            /// <summary>
            /// Adds the table's implicit relationships. When resolving upward, each related table
            /// not yet in the transitory model and with a Schema flag of true becomes the new
            /// focus, and the retrigger is called per match.
            /// </summary>
            internal override void consume(IDMItem dmItem) {
                IDMRelationship[] implicitRelationships = ((IDMTable) dmItem).ImplicitRelationships;

                Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);

                if (resolveReferencesUpward) {
                    switch (Enclosing_Instance.focalClassDepth) {
                        case (sbyte) 15: // table
                        {
                            for (int index = 0; index < implicitRelationships.Length; index++) {
                                IDMTable relatedTable = implicitRelationships[index].getRelatedTable((IDMTable) dmItem);
                                // Null is a flag on the related table object and is tested before
                                // the table's schema is read.
                                if ((relatedTable.Null != true) &&
                                    (Enclosing_Instance.manipulateTransitoryDataModel.containsTable(relatedTable) != true) &&
                                    (relatedTable.Schema.Schema)) {
                                    Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = relatedTable;
                                }
                            }
                        }
                        break;

                        case (sbyte) 16: // column
                        {
                            // For a column focus, the related table's first column becomes the
                            // focus, or the table itself when it has no columns.
                            for (int index = 0; index < implicitRelationships.Length; index++) {
                                IDMTable relatedTable = implicitRelationships[index].getRelatedTable((IDMTable) dmItem);
                                if ((Enclosing_Instance.manipulateTransitoryDataModel.containsTable(relatedTable) != true) &&
                                    (relatedTable.Schema.Schema)) {
                                    IDMColumn[] relatedColumns = relatedTable.Columns;
                                    if (relatedColumns.Length == 0) {
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = relatedTable;
                                    } else {
                                        Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = relatedTable.Columns[0];
                                    }
                                }
                            }
                        }
                        break;

                        case (sbyte) 17: // trigger
                        case (sbyte) 18: // valueConstraint
                        case (sbyte) 19: // uniqueConstraint
                        case (sbyte) 20: // referenceConstraint
                        case (sbyte) 21: // relationship
                        case (sbyte) 22: // indexConstraint
                        case (sbyte) 23: // implicitRelationship
                        {
                            for (int index = 0; index < implicitRelationships.Length; index++) {
                                IDMTable relatedTable = implicitRelationships[index].getRelatedTable((IDMTable) dmItem);
                                if ((relatedTable.Null != true) &&
                                    (Enclosing_Instance.manipulateTransitoryDataModel.containsTable(relatedTable) != true) &&
                                    (relatedTable.Schema.Schema)) {
                                    Enclosing_Instance.FocalObjectAndSpawnRetriggerMediation = relatedTable;
                                }
                            }
                        }break;
                    }
                }

                // The relationships are added whether or not any refocus happened.
                Enclosing_Instance.manipulateTransitoryDataModel.addImplicitRelationships(implicitRelationships);
            }
        }

        private class AnonymousClassDMItemConsumer15 : DMItemConsumer {
            public AnonymousClassDMItemConsumer15(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                // A schema with views queues its views; one without queues itself, so the view
                // levels that follow receive either views or packages.
                IDMView[] dmViews = ((IDMPackage) dmItem).Views;
                if (dmViews.Length > 0) {
                    Enclosing_Instance.addToCurrentLeafItemQueue((IDMItem[]) dmViews);
                    Enclosing_Instance.manipulateTransitoryDataModel.addViews(dmViews);
                } else {
                    Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);
                }
            }
        }

        private class AnonymousClassDMItemConsumer16 : DMItemConsumer {
            public AnonymousClassDMItemConsumer16(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            /// <summary>
            /// For a view, queues it and pulls in each supplier table (with its columns) or
            /// supplier view that is not null, not yet present and whose schema has the Schema flag
            /// set. It then adds the view's dependencies. Other items are passed on.
            /// </summary>
            internal override void consume(IDMItem dmItem) {
                if (dmItem is IDMView) {
                    IDMViewDependency[] viewDependencies = ((IDMView) dmItem).ViewDependencies;

                    Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);

                    for (int index = 0; index < viewDependencies.Length; index++) {
                        // TableSupplier selects between a table supplier and a view supplier for
                        // each dependency.
                        if (viewDependencies[index].TableSupplier) {
                            IDMTable dmTable = viewDependencies[index].SupplierTable;
                            if ((dmTable.Null != true) &&
                                (Enclosing_Instance.manipulateTransitoryDataModel.containsTable(dmTable) != true) &&
                                (dmTable.Schema.Schema) != false) {
                                Enclosing_Instance.manipulateTransitoryDataModel.addTable(dmTable);
                                Enclosing_Instance.manipulateTransitoryDataModel.addColumns(dmTable.Columns);
                            }
                        } else {
                            IDMView dmView = viewDependencies[index].SupplierView;
                            if ((dmView.Null != true) &&
                                (Enclosing_Instance.manipulateTransitoryDataModel.containsView(dmView) != true) &&
                                (dmView.Schema.Schema) != false) {
                                Enclosing_Instance.manipulateTransitoryDataModel.addView(dmView);
                            }
                        }
                    }

                    Enclosing_Instance.manipulateTransitoryDataModel.addImplicitViewDependencies(viewDependencies);
                } else {
                    Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);
                }
            }
        }
        private class AnonymousClassDMItemConsumer17 : DMItemConsumer {
            public AnonymousClassDMItemConsumer17(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                // Adds a view's columns and passes the view on; non-views pass through unchanged.
                if (dmItem is IDMView) {
                    IDMColumn[] viewColumns = ((IDMView) dmItem).Columns;
                    Enclosing_Instance.manipulateTransitoryDataModel.addViewColumns(viewColumns);
                    Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);
                } else {
                    Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);
                }            }
        }

        private class AnonymousClassDMItemConsumer18 : DMItemConsumer {
            public AnonymousClassDMItemConsumer18(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            internal override void consume(IDMItem dmItem) {
                // Adds a view's triggers and queues the view's schema rather than the view. The
                // schema is pushed when the current queue is empty, or when peek returns a package
                // whose UniqueId.Identifier differs from it. When peek returns something other
                // than a package, nothing is pushed for this view.
                if (dmItem is IDMView) {
                    IDMTrigger[] viewTriggers = ((IDMView) dmItem).Triggers;
                    Enclosing_Instance.manipulateTransitoryDataModel.addViewTriggers(viewTriggers);
                    IDMPackage dmPackage = ((IDMView) dmItem).Schema;
                    if (Enclosing_Instance.currentLeafItemQueue.Empty) {
                        Enclosing_Instance.addToCurrentLeafItemQueue(dmPackage);
                    } else {
                        if ((Enclosing_Instance.currentLeafItemQueue.peek() is IDMPackage) &&
                            (!Enclosing_Instance.currentLeafItemQueue.peek().UniqueId.Identifier.Equals(
                            dmPackage.UniqueId.Identifier))) {
                            Enclosing_Instance.addToCurrentLeafItemQueue(dmPackage);
                        }
                    }
                } else {
                    Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);
                }            }
        }

        private class AnonymousClassDMItemConsumer19 : DMItemConsumer {
            public AnonymousClassDMItemConsumer19(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            /// <summary>
            /// Pass-through used by unhandled levels; it queues the item unchanged.
            /// </summary>
            internal override void consume(IDMItem dmItem) {
                Enclosing_Instance.addToCurrentLeafItemQueue(dmItem);
            }
        }
        #endregion

        #region Utility Classes

        /// <summary>
        /// Typed wrapper over the inherited queue field. flush pops until NotEmpty is false and
        /// hands each item to the consumer. The consumers push into currentLeafItemQueue, a
        /// separate object, so the drained queue only shrinks.
        /// </summary>
        private class DMItemQueue : AbstractQueue {
            public DMItemQueue(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            public virtual void push(IDMItem DMItem) {
                queue.push(DMItem);
            }

            public virtual IDMItem pop() {
                return (IDMItem) queue.pop();
            }

            public virtual IDMItem peek() {
                return (IDMItem) queue.peek();
            }

            /// <summary>
            /// Drains the queue completely; the consumer decides what reaches the next level.
            /// </summary>
            public virtual void flush(DMItemConsumer DMItemConsumer) {
                while (NotEmpty) {
                    DMItemConsumer.consume(pop());
                }
            }
        }

        /// <summary>
        /// Typed wrapper over the inherited vector field. addItem appends at the end and elementAt
        /// reads by position, which gives the path vectors their depth order.
        /// </summary>
        private class DMItemVector : AbstractVector {
            public DMItemVector(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                InitBlock(enclosingInstance);
            }

            private void InitBlock(DataModelPersistentTransitoryMediationBuilder enclosingInstance) {
                this.enclosingInstance = enclosingInstance;
            }

            private DataModelPersistentTransitoryMediationBuilder enclosingInstance;
            public DataModelPersistentTransitoryMediationBuilder Enclosing_Instance {
                get {
                    return enclosingInstance;
                }

            }

            public virtual void addItem(IDMItem DMItem) {
                vector.Add(DMItem);
            }

            public virtual IDMItem elementAt(int index) {
                return (IDMItem) vector[index];
            }
        }
        #endregion
    }
}
