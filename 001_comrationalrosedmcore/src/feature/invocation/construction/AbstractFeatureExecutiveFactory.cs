/*
 * Builds the feature executive that carries out one data-model operation, such as adding a
 * relationship or relocating a column. Each operation is an abstract method that a subclass
 * implements, and the subclass can use the protected helpers here. The helpers work as a chain:
 * four sbyte values become a transitory seed, a new ModelStoreConnectionFactory combines that seed
 * with the shared persistent seed into a connection, a services object wraps the connection and
 * the user-interaction connection, and that services object creates the executive. The relocate
 * helpers first record the removed object and its previous owner on the persistent seed. Some of
 * them also attach a finalizer that converts the first focal object to a trigger.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
	using com.rational.rose.dm.core.collaboration.model.store.connection;
	using com.rational.rose.dm.core.engine;
	using com.rational.rose.dm.core.feature.invocation.construction;
	using com.rational.rose.dm.core.feature.services;
	using com.rational.rose.dm.core.feature.services.compare;
	using com.rational.rose.dm.core.feature.services.editing;
	using com.rational.rose.dm.core.feature.services.engineering;
	using com.rational.rose.dm.core.feature.services.traceability;
	using com.rational.rose.dm.core.feature.services.transformation;

    public abstract class AbstractFeatureExecutiveFactory
	{
		/// <summary>
		/// Read by relocateRelationship and by the relocate helpers, which take the previous owner
		/// from it through ContextChangedOwner.
		/// </summary>
		protected internal IActionContext actionContext;
		/// <summary>
		/// Every connection that the helpers create is built from this seed. The relocate helpers
		/// also write RemovedObject and RemovedObjectOwner on it, so one factory instance carries
		/// that state from one call to the next.
		/// </summary>
		protected internal IPersistentModelStoreSeed persistentModelStoreSeed;
		protected internal IUserInteractionConnection userInteractionConnection;
		/// <summary>
		/// Handles every element-level query and change made here: the cross-model checks,
		/// entity-type lookup, clearing the key icon and conversion to a trigger.
		/// </summary>
		protected internal IElementIdentifier elementIdentifier;
		protected internal int[] operandEntityTypes;

		public virtual IActionContext ActionContext
		{
			get
			{
				return actionContext;
			}
		}

		public virtual IPersistentModelStoreSeed PersistentModelStoreSeed
		{
			get
			{
				return persistentModelStoreSeed;
			}
		}


		/// <summary>
		/// Stores the references without checking them. A null argument only fails later, when a
		/// helper first uses that field.
		/// </summary>
		public AbstractFeatureExecutiveFactory(IActionContext actionContext, IPersistentModelStoreSeed persistentModelStoreSeed, IUserInteractionConnection userInteractionConnection, IElementIdentifier elementIdentifier)
		{
			this.actionContext = actionContext;
			this.persistentModelStoreSeed = persistentModelStoreSeed;
			this.userInteractionConnection = userInteractionConnection;
			this.elementIdentifier = elementIdentifier;
		}


		/// <summary>
		/// Each operation has its own factory method. An implementation can return a working
		/// executive, the do-nothing executive from createVoidFeatureExecutive, or the throwing
		/// createFeatureNotImplementedExecutive.
		/// </summary>
		public abstract IFeatureExecutive addDatabaseFeatureExecutive();

		public abstract IFeatureExecutive editDatabaseFeatureExecutive();

		public abstract IFeatureExecutive deleteDatabaseFeatureExecutive();

		public abstract IFeatureExecutive reverseEngineerDatabaseFeatureExecutive();

		public abstract IFeatureExecutive forwardEngineerDatabaseFeatureExecutive();

		public abstract IFeatureExecutive compareDBDatabaseFeatureExecutive();

		public abstract IFeatureExecutive addSchemaFeatureExecutive();

		public abstract IFeatureExecutive editSchemaFeatureExecutive();

		public abstract IFeatureExecutive updateSchemaFeatureExecutive();

		public abstract IFeatureExecutive deleteSchemaFeatureExecutive();

		public abstract IFeatureExecutive transformDM2OMSchemaFeatureExecutive();

		public abstract IFeatureExecutive forwardEngineerSchemaFeatureExecutive();

		public abstract IFeatureExecutive compareDBSchemaFeatureExecutive();

		public abstract IFeatureExecutive compareDM2OMSchemaFeatureExecutive();

		public abstract IFeatureExecutive reportSchemaFeatureExecutive();

		public abstract IFeatureExecutive addDomainPackageFeatureExecutive();

		public abstract IFeatureExecutive editDomainPackageFeatureExecutive();

		public abstract IFeatureExecutive addDomainFeatureExecutive();

		public abstract IFeatureExecutive editDomainFeatureExecutive();

		public abstract IFeatureExecutive editDomainColumnFeatureExecutive();

		public abstract IFeatureExecutive editDomainCheckConstraintFeatureExecutive();

		public abstract IFeatureExecutive deleteDomainCheckConstraintFeatureExecutive();

		public abstract IFeatureExecutive addTableFeatureExecutive();

		public abstract IFeatureExecutive editTableFeatureExecutive();

		public abstract IFeatureExecutive deleteTableFeatureExecutive();

		public abstract IFeatureExecutive updateTableFeatureExecutive();

		public abstract IFeatureExecutive transformDM2OMTableFeatureExecutive();

		public abstract IFeatureExecutive addTriggerFeatureExecutive();

		public abstract IFeatureExecutive editTriggerFeatureExecutive();

		public abstract IFeatureExecutive deleteTriggerFeatureExecutive();

		public abstract IFeatureExecutive editCheckConstraintFeatureExecutive();

		public abstract IFeatureExecutive deleteCheckConstraintFeatureExecutive();

		public abstract IFeatureExecutive updateCheckConstraintFeatureExecutive();

		public abstract IFeatureExecutive addColumnFeatureExecutive();

		public abstract IFeatureExecutive editColumnFeatureExecutive();

		public abstract IFeatureExecutive deleteColumnFeatureExecutive();

		public abstract IFeatureExecutive updateColumnFeatureExecutive();

		public abstract IFeatureExecutive editUniqueConstraintFeatureExecutive();

		public abstract IFeatureExecutive deleteUniqueConstraintFeatureExecutive();

		public abstract IFeatureExecutive updateUniqueConstraintFeatureExecutive();

		public abstract IFeatureExecutive editForeignKeyFeatureExecutive();

		public abstract IFeatureExecutive deleteForeignKeyFeatureExecutive();

		public abstract IFeatureExecutive updateForeignKeyFeatureExecutive();

		public abstract IFeatureExecutive editIndexFeatureExecutive();

		public abstract IFeatureExecutive deleteIndexFeatureExecutive();

		public abstract IFeatureExecutive updateIndexFeatureExecutive();

		public abstract IFeatureExecutive editRelationshipRoleFeatureExecutive();

		public abstract IFeatureExecutive updateRelationshipRoleFeatureExecutive();

		public abstract IFeatureExecutive editRelationshipFeatureExecutive();

		public abstract IFeatureExecutive deleteRelationshipFeatureExecutive();

		public abstract IFeatureExecutive addNonIdentifyingRelationshipFeatureExecutive();

		public abstract IFeatureExecutive deleteNonIdentifyingRelationshipFeatureExecutive();

		public abstract IFeatureExecutive editNonIdentifyingRelationshipFeatureExecutive();

		public abstract IFeatureExecutive addIdentifyingRelationshipFeatureExecutive();

		public abstract IFeatureExecutive deleteIdentifyingRelationshipFeatureExecutive();

		public abstract IFeatureExecutive editIdentifyingRelationshipFeatureExecutive();

		public abstract IFeatureExecutive addViewDependencyFeatureExecutive();

		public abstract IFeatureExecutive deleteViewDependencyFeatureExecutive();

		public abstract IFeatureExecutive editViewDependencyFeatureExecutive();

		public abstract IFeatureExecutive updateViewDependencyFeatureExecutive();

		public abstract IFeatureExecutive addStoredProcedurePackageFeatureExecutive();

		public abstract IFeatureExecutive editStoredProcedurePackageFeatureExecutive();

		public abstract IFeatureExecutive addStoredProcedureFeatureExecutive();

		public abstract IFeatureExecutive editStoredProcedureFeatureExecutive();

		public abstract IFeatureExecutive addViewFeatureExecutive();

		public abstract IFeatureExecutive editViewFeatureExecutive();

		public abstract IFeatureExecutive deleteViewFeatureExecutive();

		public abstract IFeatureExecutive deleteViewColumnFeatureExecutive();

		public abstract IFeatureExecutive editViewColumnFeatureExecutive();

		public abstract IFeatureExecutive deleteViewTriggerFeatureExecutive();

		public abstract IFeatureExecutive editViewTriggerFeatureExecutive();

		public abstract IFeatureExecutive addTableSpaceFeatureExecutive();

		public abstract IFeatureExecutive editTableSpaceFeatureExecutive();

		public abstract IFeatureExecutive deleteTableSpaceDependencyFeatureExecutive();

		public abstract IFeatureExecutive reverseEngineerScriptFeatureExecutive();

		public abstract IFeatureExecutive transformOM2DMObjectModelClassFeatureExecutive();

		public abstract IFeatureExecutive transformOM2DMObjectModelPackageFeatureExecutive();

		/// <summary>
		/// These three members return void, unlike the other operation methods, so any effect they
		/// have happens inside the call itself and not in a later execute.
		/// </summary>
		public abstract void setAttributeAsObjectIdentityFeatureExecutive();

		public abstract void setAttributeAsNotObjectIdentityFeatureExecutive();

		public abstract void setShortenNameEngine();

		public abstract IFeatureExecutive forwardEngineerMultipleTypesFeatureExecutive();

		/// <summary>
		/// Returns a new instance on each call. Its execute does nothing, which lets an operation
		/// succeed without changing the model.
		/// </summary>
		public virtual IFeatureExecutive createVoidFeatureExecutive()
		{
			return new AnonymousClassIFeatureExecutive(this);
		}

		/// <summary>
		/// Never returns a value: each call throws a SystemException, so the failure shows up as
		/// soon as the executive is requested, not when it runs.
		/// </summary>
		public virtual IFeatureExecutive createFeatureNotImplementedExecutive()
		{
            throw new System.SystemException("Feature Not Implemented");

        }

		/// <summary>
		/// The four values go straight into one transitory seed, in the order the parameters are
		/// named. The int focalEntityType is narrowed to sbyte for the seed.
		/// </summary>
		protected internal virtual IModelEditingServices createModelEditingServices(sbyte graphConfigurationType, sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, int focalEntityType)
		{
			return new ModelEditingServices(createModelStoreDataModelConnection(createTransitoryModelStoreSeed(graphConfigurationType, focalGraphVertexClass, graphConfigurationClassDepth, (sbyte)focalEntityType)), userInteractionConnection);
		}

		/// <summary>
		/// Use this overload when the caller has already built a transitory seed, for example one
		/// made from arrays.
		/// </summary>
		protected internal virtual IModelEditingServices createModelEditingServices(ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			return new ModelEditingServices(createModelStoreDataModelConnection(transitoryModelStoreSeed), userInteractionConnection);
		}

		/// <summary>
		/// Fixes the graph configuration type at 1 and passes the other three values through
		/// unchanged.
		/// </summary>
		protected internal virtual IModelEditingServices createModelEditingServicesWithGraphConfigurationComplete(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, int focalEntityType)
		{
			// Casting to sbyte and then back to int keeps values from -128 to 127. In the default
			// unchecked context, larger values wrap around; for example, 300 becomes 44.
			return createModelEditingServices((sbyte)1, focalGraphVertexClass, graphConfigurationClassDepth, (int)(sbyte)focalEntityType);
		}

		protected internal virtual IModelEditingServices createModelEditingServicesWithGraphConfigurationCompleteToFullDepth(sbyte focalGraphVertexClass, int focalEntityType)
		{
			// Fixes the depth at 26, the same depth value that most of the relocate and update
			// helpers below pass.
			return createModelEditingServicesWithGraphConfigurationComplete(focalGraphVertexClass, (sbyte)26, (sbyte)focalEntityType);
		}

		/// <summary>
		/// Same as the four-value overload, but the data-model connection also receives a
		/// finalizer, which the relocate constraint helpers use to convert the focal object to a
		/// trigger.
		/// </summary>
		protected internal virtual IModelEditingServices createModelEditingServices(sbyte graphConfigurationType, sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, int focalEntityType, IModelStoreConnectionFinalizer modelStoreConnectionFinalizer)
		{
			return new ModelEditingServices(createModelStoreDataModelConnection(createTransitoryModelStoreSeed(graphConfigurationType, focalGraphVertexClass, graphConfigurationClassDepth, (sbyte)focalEntityType), modelStoreConnectionFinalizer), userInteractionConnection);
		}

		/// <summary>
		/// Follows the same seed-to-connection chain, but wraps the result in engineering services.
		/// </summary>
		protected internal virtual IEngineeringServices createEngineeringServices(sbyte graphConfigurationType, sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, int focalEntityType)
		{
			return new EngineeringServices(createModelStoreDataModelConnection(createTransitoryModelStoreSeed(graphConfigurationType, focalGraphVertexClass, graphConfigurationClassDepth, (sbyte)focalEntityType)), userInteractionConnection);
		}

		protected internal virtual IEngineeringServices createEngineeringServices(ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			return new EngineeringServices(createModelStoreDataModelConnection(transitoryModelStoreSeed), userInteractionConnection);
		}

		/// <summary>
		/// Builds two connections: a data-model connection from the given values and an
		/// object-model connection from a seed whose four values are all zero. Both are passed on
		/// together with the user-interaction connection.
		/// </summary>
		protected internal virtual ITransformationAndSynchronizationServices createTransformationAndSynchronizationServices(sbyte graphConfigurationType, sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, int focalEntityType)
		{
			return new TransformationAndSynchronizationServices(createModelStoreDataModelConnection(createTransitoryModelStoreSeed(graphConfigurationType, focalGraphVertexClass, graphConfigurationClassDepth, (sbyte)focalEntityType)), createModelStoreObjectModelConnection(createTransitoryModelStoreSeed((sbyte)0, (sbyte)0, (sbyte)0, (sbyte)0)), userInteractionConnection);
		}

		protected internal virtual ITransformationAndSynchronizationServices createTransformationAndSynchronizationServices(ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			return new TransformationAndSynchronizationServices(createModelStoreDataModelConnection(transitoryModelStoreSeed), createModelStoreObjectModelConnection(createTransitoryModelStoreSeed((sbyte)0, (sbyte)0, (sbyte)0, (sbyte)0)), userInteractionConnection);
		}

		protected internal virtual ICompareServices createCompareServices(sbyte graphConfigurationType, sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, int focalEntityType)
		{
			return new CompareServices(createModelStoreDataModelConnection(createTransitoryModelStoreSeed(graphConfigurationType, focalGraphVertexClass, graphConfigurationClassDepth, (sbyte)focalEntityType)), userInteractionConnection);
		}

		/// <summary>
		/// Like the transformation services, this pairs a data-model connection with an
		/// object-model connection built from an all-zero seed.
		/// </summary>
		protected internal virtual ICompareModelServices createCompareModelServices(sbyte graphConfigurationType, sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, int focalEntityType)
		{
			return new CompareModelServices(createModelStoreDataModelConnection(createTransitoryModelStoreSeed(graphConfigurationType, focalGraphVertexClass, graphConfigurationClassDepth, (sbyte)focalEntityType)), createModelStoreObjectModelConnection(createTransitoryModelStoreSeed((sbyte)0, (sbyte)0, (sbyte)0, (sbyte)0)), userInteractionConnection);
		}

		protected internal virtual ICompareModelServices createCompareModelServices(ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			return new CompareModelServices(createModelStoreDataModelConnection(transitoryModelStoreSeed), createModelStoreObjectModelConnection(createTransitoryModelStoreSeed((sbyte)0, (sbyte)0, (sbyte)0, (sbyte)0)), userInteractionConnection);
		}

		/// <summary>
		/// Always uses graph configuration type 1 for the data-model side; only the other three
		/// values come from the caller.
		/// </summary>
		protected internal virtual ITraceabilityAndReportingServices createReportingServices(sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, int focalEntityType)
		{
			return new TraceabilityAndReportingServices(createModelStoreDataModelConnection(createTransitoryModelStoreSeed((sbyte)1, focalGraphVertexClass, graphConfigurationClassDepth, (sbyte)focalEntityType)), createModelStoreObjectModelConnection(createTransitoryModelStoreSeed((sbyte)0, (sbyte)0, (sbyte)0, (sbyte)0)), userInteractionConnection);
		}

		/// <summary>
		/// Builds a seed from one value of each kind.
		/// </summary>
		protected internal virtual ITransitoryModelStoreSeed createTransitoryModelStoreSeed(sbyte graphConfigurationType, sbyte focalGraphVertexClass, sbyte graphConfigurationClassDepth, sbyte focalEntityType)
		{
			return new TransitoryModelStoreSeed(graphConfigurationType, focalGraphVertexClass, graphConfigurationClassDepth, focalEntityType);
		}

		/// <summary>
		/// Builds a seed from parallel arrays, one entry of each kind per position, for connections
		/// that span several configurations.
		/// </summary>
		protected internal virtual ITransitoryModelStoreSeed createTransitoryModelStoreSeed(sbyte[] graphConfigurationTypes, sbyte[] focalGraphVertexClasses, sbyte[] graphConfigurationClassDepths, sbyte[] focalEntityTypes)
		{
			return new TransitoryModelStoreSeed(graphConfigurationTypes, focalGraphVertexClasses, graphConfigurationClassDepths, focalEntityTypes);
		}

		protected internal virtual IModelStoreDataModelConnection createModelStoreDataModelConnection(ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			// Creates a new ModelStoreConnectionFactory on each call, so two calls share only the
			// persistent seed, not a factory.
			return (new ModelStoreConnectionFactory()).createModelStoreDataModelConnection(persistentModelStoreSeed, transitoryModelStoreSeed);
		}

		protected internal virtual IModelStoreDataModelConnection createModelStoreDataModelConnection(ITransitoryModelStoreSeed transitoryModelStoreSeed, IModelStoreConnectionFinalizer modelStoreConnectionFinalizer)
		{
			return (new ModelStoreConnectionFactory()).createModelStoreDataModelConnection(persistentModelStoreSeed, transitoryModelStoreSeed, modelStoreConnectionFinalizer);
		}

		protected internal virtual IModelStoreObjectModelConnection createModelStoreObjectModelConnection(ITransitoryModelStoreSeed transitoryModelStoreSeed)
		{
			return (new ModelStoreConnectionFactory()).createModelStoreObjectModelConnection(persistentModelStoreSeed, transitoryModelStoreSeed);
		}

		/// <summary>
		/// Both add-relationship executives come from the same services, which
		/// createModelEditingServicesForAddRelationship builds after the cross-model check.
		/// </summary>
		protected internal virtual IFeatureExecutive addNonIdentifyingRelationship()
		{
			return createModelEditingServicesForAddRelationship().createAddNonIdentifyingRelationshipExecutive();
		}

		protected internal virtual IFeatureExecutive addIdentifyingRelationship()
		{
			return createModelEditingServicesForAddRelationship().createAddIdentifyingRelationshipExecutive();
		}

		protected internal virtual IFeatureExecutive addViewDependency()
		{
			return createModelEditingServicesForAddViewDependency().createAddViewDependencyExecutive();
		}

		protected internal virtual IFeatureExecutive relocateColumn()
		{
			return createModelEditingServicesForRelocateColumn().createRelocateColumnExecutive();
		}

		/// <summary>
		/// Relocating a table makes no model change here; it yields the do-nothing executive.
		/// </summary>
		protected internal virtual IFeatureExecutive relocateTable()
		{
			return createVoidFeatureExecutive();
		}

		protected internal virtual void convertElementToTrigger(object roseElement)
		{
			elementIdentifier.convertElementToTrigger(roseElement, persistentModelStoreSeed);
        }

		/// <summary>
		/// The trigger conversion happens right away, while the executive is being built, not when
		/// it runs. The returned executive does nothing. An empty focal-object array makes the
		/// index read throw IndexOutOfRangeException.
		/// </summary>
		protected internal virtual IFeatureExecutive relocateIndexConstraint()
		{
			convertElementToTrigger(persistentModelStoreSeed.getFocalObjects()[0]);
			return createVoidFeatureExecutive();
		}

		protected internal virtual IFeatureExecutive relocateCheckConstraint()
		{
			convertElementToTrigger(persistentModelStoreSeed.getFocalObjects()[0]);
			return createVoidFeatureExecutive();
		}

		protected internal virtual IFeatureExecutive relocateUniqueConstraint()
		{
			return createModelEditingServicesForRelocateUniqueConstraint().createRelocateUniqueConstraintExecutive();
		}

		protected internal virtual IFeatureExecutive relocateForeignKeyConstraint()
		{
			return createModelEditingServicesForRelocateReferenceConstraint().createRelocateReferenceConstraintExecutive();
		}

		/// <summary>
		/// A null previous owner means there is nothing to relocate, so the do-nothing executive is
		/// returned. ContextChangedOwner throws when the invocation info is not an IContextChanged.
		/// </summary>
		protected internal virtual IFeatureExecutive relocateRelationship()
		{
			if (actionContext.ContextChangedOwner == null)
				return createVoidFeatureExecutive();
			else
				return createModelEditingServicesForRelocateRelationship().createRelocateRelationshipExecutive();
		}

		protected internal virtual IFeatureExecutive updateColumn()
		{
			return createModelEditingServicesForUpdateColumn().createUpdateColumnExecutive();
		}


		protected internal virtual IModelEditingServices createModelEditingServicesForAddRelationship()
		{
			// Needs at least two focal objects, because it reads index 1. The second one is handed
			// to the element identifier, together with the persistent seed, for the cross-model
			// check. If the check fails, a CrossModelRelationshipException is created and thrown
			// instead of a services object being returned.
			if (elementIdentifier.areRelationshipEndItemsDataModelElements(persistentModelStoreSeed.getFocalObjects()[1], persistentModelStoreSeed))
				return createModelEditingServices((sbyte)1, (sbyte)23, (sbyte)26, 1);
			else
				throw createCrossModelRelationshipException();
		}

		/// <summary>
		/// Runs the same cross-model check as createModelEditingServicesForAddRelationship, but
		/// builds the seed with configuration type 6, depth 24 and entity type 8. The identifying
		/// variant below differs only in entity type 5.
		/// </summary>
		protected internal virtual IModelEditingServices createModelEditingServicesForAddNonIdentifyingRelationship()
		{
			if (elementIdentifier.areRelationshipEndItemsDataModelElements(persistentModelStoreSeed.getFocalObjects()[1], persistentModelStoreSeed))
				return createModelEditingServices((sbyte)6, (sbyte)23, (sbyte)24, 8);
			else
				throw createCrossModelRelationshipException();
		}

		protected internal virtual IModelEditingServices createModelEditingServicesForAddIdentifyingRelationship()
		{
			if (elementIdentifier.areRelationshipEndItemsDataModelElements(persistentModelStoreSeed.getFocalObjects()[1], persistentModelStoreSeed))
				return createModelEditingServices((sbyte)6, (sbyte)23, (sbyte)24, 5);
			else
				throw createCrossModelRelationshipException();
		}

		/// <summary>
		/// Checks the second focal object against the view-dependency rule and throws
		/// CrossModelViewDependencyException when the check fails. It uses the same four values as
		/// createModelEditingServicesForUpdateViewDependency.
		/// </summary>
		protected internal virtual IModelEditingServices createModelEditingServicesForAddViewDependency()
		{
			if (elementIdentifier.areViewDependencyEndItemsDataModelElements(persistentModelStoreSeed.getFocalObjects()[1], persistentModelStoreSeed))
				return createModelEditingServices((sbyte)1, (sbyte)12, (sbyte)15, 31);
			else
				throw createCrossModelViewDependencyException();
		}

		protected internal virtual IModelEditingServices createModelEditingServicesForRelocateColumn()
		{ //GraphConfiguration -FocalGraphVertex-Depth-FocalEntityType
			// The removed object and owner are written to the persistent seed before the
			// connection that receives that seed is created.
			setRemovedObjectAndRemovedObjectOwnerForContextChanged();
			// Clears the key icon on the first focal object before any services exist, so this
			// happens even if building the services fails afterwards.
			elementIdentifier.clearKeyIcon(persistentModelStoreSeed.getFocalObjects()[0], persistentModelStoreSeed);
			return createModelEditingServices((sbyte)1, (sbyte)16, (sbyte)26, 3);
		}

		protected internal virtual IModelEditingServices createModelEditingServicesForRelocateRelationship()
		{ //GraphConfiguration -FocalGraphVertex-Depth-FocalEntityType
			setRemovedObjectAndRemovedObjectOwnerForContextChanged();
			return createModelEditingServices((sbyte)1, (sbyte)21, (sbyte)26, 10);
		}

		protected internal virtual IModelEditingServices createModelEditingServicesForRelocateUniqueConstraint()
		{ //GraphConfiguration -FocalGraphVertex-Depth-FocalEntityType
			setRemovedObjectAndRemovedObjectOwnerForContextChanged();
			// Unlike relocateIndexConstraint, the conversion to a trigger is deferred: it goes
			// into a finalizer that the connection receives.
			return createModelEditingServices((sbyte)1, (sbyte)19, (sbyte)26, 16, createModelStoreConnectionFinalizerForFocalObjectConvertToTrigger());
		}

		protected internal virtual IModelEditingServices createModelEditingServicesForRelocateReferenceConstraint()
		{ //GraphConfiguration -FocalGraphVertex-Depth-FocalEntityType
			setRemovedObjectAndRemovedObjectOwnerForContextChanged();
			return createModelEditingServices((sbyte)1, (sbyte)20, (sbyte)26, 6, createModelStoreConnectionFinalizerForFocalObjectConvertToTrigger());
		}

		protected internal virtual IModelEditingServices createModelEditingServicesForUpdateColumn()
		{ //GraphConfiguration -FocalGraphVertex-Depth-FocalEntityType
			// Uses the same values as the relocate-column helper, but leaves the removed-object
			// state and the key icon untouched.
			return createModelEditingServices((sbyte)1, (sbyte)16, (sbyte)26, 3);
		}

		protected internal virtual IModelEditingServices createModelEditingServicesForUpdateViewDependency()
		{ //GraphConfiguration -FocalGraphVertex-Depth-FocalEntityType
			return createModelEditingServices((sbyte)1, (sbyte)12, (sbyte)15, 31);
		}

		protected internal virtual void setRemovedObjectAndRemovedObjectOwnerForContextChanged()
		{
			// Overwrites any earlier values on each call. The first focal object becomes the
			// removed object, and the previous context owner becomes its owner.
			persistentModelStoreSeed.RemovedObject = persistentModelStoreSeed.getFocalObjects()[0];
			persistentModelStoreSeed.RemovedObjectOwner = actionContext.ContextChangedOwner;
		}

		protected internal virtual IModelStoreConnectionFinalizer createModelStoreConnectionFinalizerForFocalObjectConvertToTrigger()
		{
			// Returns a new finalizer bound to this factory. It reads the focal objects only when
			// execute is called, not when it is created.
			return new AnonymousClassIModelStoreConnectionFinalizer(this);
		}


		protected internal virtual CrossModelRelationshipException createCrossModelRelationshipException()
		{
			return new CrossModelRelationshipException();
		}

		protected internal virtual CrossModelViewDependencyException createCrossModelViewDependencyException()
		{
			return new CrossModelViewDependencyException();
		}

		/// <summary>
		/// Returns one entity type per focal object, in the same order. For example, three focal
		/// objects give an array of length 3 whose entry i comes from focal object i. No focal
		/// objects give an empty array.
		/// </summary>
		protected internal virtual int[] identityRoseElements(IPersistentModelStoreSeed persistentModelStoreSeed)
		{
			object[] roseElements = persistentModelStoreSeed.getFocalObjects();
			int[] entityTypes = new int[roseElements.Length];
			for (int i = 0; i < entityTypes.Length; i++)
				entityTypes[i] = elementIdentifier.getEntityType(roseElements[i], persistentModelStoreSeed);
			return entityTypes;
		}

		/// <summary>
		/// The do-nothing executive. It keeps a reference to the factory, but execute never uses
		/// it.
		/// </summary>
		private class AnonymousClassIFeatureExecutive : IFeatureExecutive
		{
			public AnonymousClassIFeatureExecutive(AbstractFeatureExecutiveFactory enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
            private void InitBlock(AbstractFeatureExecutiveFactory enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			private AbstractFeatureExecutiveFactory enclosingInstance;
			public AbstractFeatureExecutiveFactory Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}

			public virtual void execute()
			{
			}
		}

		private class AnonymousClassIModelStoreConnectionFinalizer : IModelStoreConnectionFinalizer
		{
			public AnonymousClassIModelStoreConnectionFinalizer(AbstractFeatureExecutiveFactory enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
            private void InitBlock(AbstractFeatureExecutiveFactory enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			private AbstractFeatureExecutiveFactory enclosingInstance;
			public AbstractFeatureExecutiveFactory Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}

			/// <summary>
			/// Converts the first focal object, as it stands at finalization time, to a trigger,
			/// using the factory's element identifier and persistent seed.
			/// </summary>
			public virtual void execute()
			{
				Enclosing_Instance.convertElementToTrigger(Enclosing_Instance.persistentModelStoreSeed.getFocalObjects()[0]);
			}
		}
	}
}
