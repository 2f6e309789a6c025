/*
 * Connects callers in the modelling core to an IUserInteraction by turning each request into a
 * call on that one object, which the constructor stores and no later code replaces. For model
 * elements, a method wraps the element, an IModelStoreInteractionAdvisor and this connection in an
 * adapter, passes the adapter to the matching interactWith method, and wraps the returned int in a
 * UserInteractionReturnResult. Message and log methods are overloaded on service interface types.
 * Each overload picks a feature identity from FeatureID_Fields and ends in a private int-keyed
 * method, or in writeLogMessage for logs. Overloads without an advisor supply a new
 * OptimisticModelStoreInteractionAdvisor on each call, and overloads without parameters supply a
 * new empty string array.
 */
using System;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	using DatabaseInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.DatabaseInteractionTransitoryAdapter;

	using SchemaInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.SchemaInteractionTransitoryAdapter;

	using DomainPackageInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.DomainPackageInteractionTransitoryAdapter;

	using StoredProcedurePackageInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.StoredProcedurePackageInteractionTransitoryAdapter;

	using StoredProcedureInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.StoredProcedureInteractionTransitoryAdapter;

	using IDomainInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction;

	using DomainInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.DomainInteractionTransitoryAdapter;

	using TriggerInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.TriggerInteractionTransitoryAdapter;

	using ViewInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.ViewInteractionTransitoryAdapter;

	using ColumnInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.ColumnInteractionTransitoryAdapter;

	/// <summary>
	/// Adapts IUserInteraction to IUserInteractionConnection. Apart from the userInteraction field
	/// it keeps no state between calls, so each public method can be called in any order.
	/// </summary>
	public class UserInteractionConnection : IUserInteractionConnection
	{
		/// <summary>
		/// The single collaborator that every forwarding method calls. It is set only in the
		/// constructor. Nothing checks it for null, so a null value shows up as a
		/// NullReferenceException on the first call that reaches it, not at construction.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.interaction.IUserInteraction userInteraction;

		/// <summary>
		/// Stores the reference as given, without validation or copying. The adapters and advisors
		/// built later get this connection rather than the raw IUserInteraction.
		/// </summary>
		public UserInteractionConnection(com.rational.rose.dm.core.collaboration.interaction.IUserInteraction userInteraction)
		{
			this.userInteraction = userInteraction;
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90EF00138 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database)
		{
			// Uses a fresh optimistic advisor, whose commit and abort both report success, and
			// then takes the same path as the two-argument overload.
			return this.interact(database, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA91BB603BF </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Builds a DatabaseInteractionTransitoryAdapter over the database, passes it to
			// interactWithDatabase, and wraps the int that comes back. For example, a returned 1
			// becomes new UserInteractionReturnResult(1).
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithDatabase(this.createDatabaseInteractionTransitoryAdapter(database, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F0D02A5 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema)
		{
			// Supplies a new optimistic advisor for the schema, so a caller that has no advisor of
			// its own still reaches interactWithSchema.
			return this.interact(schema, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAAE068037A </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// The schema is wrapped together with the advisor and this connection, so the adapter
			// can call back into the connection. The int from interactWithSchema is then wrapped
			// as the result.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithSchema(this.createSchemaInteractionTransitoryAdapter(schema, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FADE84700B2 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage domainPackage)
		{
			// Defaults the advisor for a domain package to a new optimistic one. Each call creates
			// its own advisor instance.
			return this.interact(domainPackage, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FADE84700BA </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage domainPackage, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Sends the domain package through a DomainPackageInteractionTransitoryAdapter to
			// interactWithDomainPackage and wraps the int it returns.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithDomainPackage(this.createDomainPackageInteractionTransitoryAdapter(domainPackage, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F12038F </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable table)
		{
			// Delegates to the table overload with a new optimistic advisor. Because the static
			// type is ITable, overload resolution picks the ITable two-argument method.
			return this.interact(table, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F130238 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable table, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Wraps the table in a TableInteractionTransitoryAdapter that holds the advisor and
			// this connection, then forwards it to interactWithTable.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithTable(this.createTableInteractionTransitoryAdapter(table, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAACEDF0265 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace tableSpace)
		{
			// Supplies a new optimistic advisor for the table space and continues with the
			// two-argument overload.
			return this.interact(tableSpace, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAAEE810286 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace tableSpace, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// The table space adapter is typed as ITablespaceInteraction, with a lower-case s,
			// which is what interactWithTableSpace takes. The int result is wrapped in a new
			// return result.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithTableSpace(this.createTableSpaceInteractionTransitoryAdapter(tableSpace, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F1402EE </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage storedProcedurePackage)
		{
			// Uses a default optimistic advisor for the stored procedure package.
			return this.interact(storedProcedurePackage, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F150396 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage storedProcedurePackage, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// A stored procedure package is presented to the user interaction as an
			// IStoredProcedureContainerInteraction, built by
			// createStoredProcedurePackageInteractionTransitoryAdapter.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithStoredProcedurePackage(this.createStoredProcedurePackageInteractionTransitoryAdapter(storedProcedurePackage, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F170009 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure storedProcedure)
		{
			// Supplies a new optimistic advisor for the stored procedure and takes the
			// two-argument path.
			return this.interact(storedProcedure, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F180016 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure storedProcedure, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Wraps the stored procedure with the advisor and this connection, forwards it to
			// interactWithStoredProcedure, and wraps the int result.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithStoredProcedure(this.createStoredProcedureInteractionTransitoryAdapter(storedProcedure, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F1C00AF </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain domain)
		{
			// Gives the domain a new optimistic advisor before adapting it.
			return this.interact(domain, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F1D033F </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain domain, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Builds a DomainInteractionTransitoryAdapter over the domain and forwards it to
			// interactWithDomain. The int result becomes a new UserInteractionReturnResult.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithDomain(this.createDomainInteractionTransitoryAdapter(domain, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F210016 </returns>
		public virtual IUserInteractionReturnResult interactWithDomain(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint domainValueConstraint)
		{
			// Carries a distinct name so that a domain value constraint reaches
			// interactWithDomainCheckConstraint, not the interactWithCheckConstraint that
			// interact(IValueConstraint) uses. It supplies a new optimistic advisor.
			return this.interactWithDomain(domainValueConstraint, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F210025 </returns>
		public virtual IUserInteractionReturnResult interactWithDomain(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint domainValueConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// The value constraint is cast to ICheckConstraint, so anything that does not
			// implement ICheckConstraint throws InvalidCastException before the user interaction
			// is called. createValueConstraintInteractionTransitoryAdapter yields the same
			// CheckConstraintInteractionTransitoryAdapter that interact(IValueConstraint) builds,
			// so only the target method differs.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithDomainCheckConstraint(this.createValueConstraintInteractionTransitoryAdapter((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ICheckConstraint) domainValueConstraint, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F23014A </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger trigger)
		{
			// Supplies a new optimistic advisor for a table trigger and continues with the
			// two-argument overload.
			return this.interact(trigger, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F240169 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger trigger, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Table triggers go to interactWithTrigger. interactWithView(ITrigger) builds the same
			// kind of adapter but sends it to interactWithViewTrigger, so which method is called
			// decides how the trigger is treated.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithTrigger(this.createTriggerInteractionTransitoryAdapter(trigger, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F280261 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column)
		{
			// Defaults the advisor for a column to a new optimistic one.
			return this.interact(column, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F29011C </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Wraps the column in a ColumnInteractionTransitoryAdapter with the advisor and this
			// connection, then forwards it to interactWithColumn.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithColumn(this.createColumnInteractionTransitoryAdapter(column, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F2E0265 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueConstraint uniqueConstraint)
		{
			// Supplies a new optimistic advisor for the unique constraint.
			return this.interact(uniqueConstraint, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F2F026C </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueConstraint uniqueConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Unique constraints are adapted as key constraints and sent to
			// interactWithKeyConstraint, the same target used for reference constraints.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithKeyConstraint(this.createUniqueConstraintInteractionTransitoryAdapter(uniqueConstraint, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F33025C </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IReferenceConstraint referenceConstraint)
		{
			// Supplies a new optimistic advisor for the reference constraint and takes the
			// two-argument path.
			return this.interact(referenceConstraint, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F34016A </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IReferenceConstraint referenceConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Like the unique constraint path, this builds a
			// KeyConstraintInteractionTransitoryAdapter. From here on the user interaction sees
			// only an IKeyConstraintInteraction.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithKeyConstraint(this.createReferenceConstraintInteractionTransitoryAdapter(referenceConstraint, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAACA2E00BA </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint indexConstraint)
		{
			// Defaults the advisor for an index constraint.
			return this.interact(indexConstraint, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAACA5A0123 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint indexConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Index constraints get their own IndexInteractionTransitoryAdapter and are forwarded
			// to interactWithIndexConstraint, not to the key constraint path.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithIndexConstraint(this.createIndexConstraintInteractionTransitoryAdapter(indexConstraint, modelStoreInteractionAdvisor)));
		}
		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F37007D </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint valueConstraint)
		{
			// Supplies a new optimistic advisor. Because the static type is IValueConstraint, this
			// call resolves to the IValueConstraint overload and not to interactWithDomain.
			return this.interact(valueConstraint, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F380138 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint valueConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Requires the value constraint to be an ICheckConstraint, since the cast throws
			// InvalidCastException otherwise. The adapter goes to interactWithCheckConstraint.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithCheckConstraint(this.createCheckConstraintInteractionTransitoryAdapter((com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ICheckConstraint) valueConstraint, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F3B009B </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship relationship)
		{
			// Supplies a new optimistic advisor for the relationship.
			return this.interact(relationship, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F3C03C5 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship relationship, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Wraps the relationship in a RelationshipInteractionTransitoryAdapter and forwards it
			// to interactWithRelationship. The int result is wrapped.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithRelationship(this.createRelationshipInteractionTransitoryAdapter(relationship, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F3F02B2 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view)
		{
			// Defaults the advisor for a view and continues with the two-argument overload.
			return this.interact(view, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F41021B </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Builds a ViewInteractionTransitoryAdapter and passes it to interactWithView on the
			// user interaction.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithView(this.createViewInteractionTransitoryAdapter(view, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F000339 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn viewColumn)
		{
			// Supplies a new optimistic advisor for a view column.
			return this.interact(viewColumn, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAACA640189 </returns>
		public virtual IUserInteractionReturnResult interact(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn viewColumn, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// View columns get a ViewColumnInteractionTransitoryAdapter and go to
			// interactWithViewColumn, separate from the table column path.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithViewColumn(this.createViewColumnInteractionTransitoryAdapter(viewColumn, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAADA8C0203 </returns>
		public virtual IUserInteractionReturnResult interactWithView(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger viewTrigger)
		{
			// Named interactWithView so that a trigger passed here is treated as a view trigger,
			// not a table trigger. It supplies a new optimistic advisor.
			return this.interactWithView(viewTrigger, this.createOptimisticModelStoreInteractionAdvisor());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAADAA403CE </returns>
		public virtual IUserInteractionReturnResult interactWithView(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger viewTrigger, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Reuses createTriggerInteractionTransitoryAdapter, the same factory the table trigger
			// path uses, but calls interactWithViewTrigger.
			return this.createUserInteractionReturnResult(this.userInteraction.interactWithViewTrigger(this.createTriggerInteractionTransitoryAdapter(viewTrigger, modelStoreInteractionAdvisor)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F440167 </returns>
		public virtual IUserInteractionReturnResult showError(com.rational.rose.dm.core.feature.services.engineering.language.ILanguageTranslationServices featureIdentity, int errorMessageIdentity)
		{
			// Supplies a new zero-length parameter array so the message is formatted with no
			// substitutions. The featureIdentity value itself is only passed on.
			return this.showError(featureIdentity, errorMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F460152 </returns>
		public virtual IUserInteractionReturnResult showError(com.rational.rose.dm.core.feature.services.engineering.language.ILanguageTranslationServices featureIdentity, int errorMessageIdentity, string[] errorMessageParameters)
		{
			// The ILanguageTranslationServices parameter only selects this overload and its value
			// is never read, so null is accepted. The feature identity actually sent is
			// FeatureID_Fields.languageFeature.
			return this.showError(com.rational.rose.dm.core.engine.FeatureID_Fields.languageFeature, errorMessageIdentity, errorMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F490187 </returns>
		public virtual IUserInteractionReturnResult showNotification(com.rational.rose.dm.core.feature.services.engineering.language.ILanguageTranslationServices featureIdentity, int notificationMessageIdentity)
		{
			// Calls the three-argument language overload with an empty parameter array.
			return this.showNotification(featureIdentity, notificationMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F4B0179 </returns>
		public virtual IUserInteractionReturnResult showNotification(com.rational.rose.dm.core.feature.services.engineering.language.ILanguageTranslationServices featureIdentity, int notificationMessageIdentity, string[] notificationMessageParameters)
		{
			// Replaces the typed feature argument with FeatureID_Fields.languageFeature and ends
			// in the private showNotification, which calls userInteraction.showNotification.
			return this.showNotification(com.rational.rose.dm.core.engine.FeatureID_Fields.languageFeature, notificationMessageIdentity, notificationMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F4D01C3 </returns>
		public virtual IUserInteractionReturnResult showWarning(com.rational.rose.dm.core.feature.services.engineering.language.ILanguageTranslationServices featureIdentity, int warningMessageIdentity)
		{
			// Supplies an empty parameter array for a language warning.
			return this.showWarning(featureIdentity, warningMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F4E00DB </returns>
		public virtual IUserInteractionReturnResult showWarning(com.rational.rose.dm.core.feature.services.engineering.language.ILanguageTranslationServices featureIdentity, int warningMessageIdentity, string[] warningMessageParameters)
		{
			// Sends the warning under FeatureID_Fields.languageFeature through the private
			// int-keyed showWarning. The typed argument is not read.
			return this.showWarning(com.rational.rose.dm.core.engine.FeatureID_Fields.languageFeature, warningMessageIdentity, warningMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAAEC3702AF </returns>
		public virtual IUserInteractionReturnResult requestConfirmation(com.rational.rose.dm.core.feature.services.engineering.language.ILanguageTranslationServices featureIdentity, int confirmationMessageIdentity)
		{
			// Supplies an empty parameter array and continues with the three-argument confirmation
			// overload.
			return this.requestConfirmation(featureIdentity, confirmationMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FACB46603B6 </returns>
		public virtual IUserInteractionReturnResult requestConfirmation(com.rational.rose.dm.core.feature.services.engineering.language.ILanguageTranslationServices featureIdentity, int confirmationMessageIdentity, string[] confirmationMessageParameters)
		{
			// Maps the language service type to FeatureID_Fields.languageFeature. The private
			// requestConfirmation returns the user's answer wrapped as a
			// UserInteractionReturnResult.
			return this.requestConfirmation(com.rational.rose.dm.core.engine.FeatureID_Fields.languageFeature, confirmationMessageIdentity, confirmationMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F540171 </returns>
		public virtual IUserInteractionReturnResult showError(com.rational.rose.dm.core.feature.services.editing.IModelEditingServices featureIdentity, int errorMessageIdentity)
		{
			// Supplies an empty parameter array for an editing error.
			return this.showError(featureIdentity, errorMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F560118 </returns>
		public virtual IUserInteractionReturnResult showError(com.rational.rose.dm.core.feature.services.editing.IModelEditingServices featureIdentity, int errorMessageIdentity, string[] errorMessageParameters)
		{
			// The IModelEditingServices type selects FeatureID_Fields.editingFeature. The
			// argument's value is never read.
			return this.showError(com.rational.rose.dm.core.engine.FeatureID_Fields.editingFeature, errorMessageIdentity, errorMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F580103 </returns>
		public virtual IUserInteractionReturnResult showNotification(com.rational.rose.dm.core.feature.services.editing.IModelEditingServices featureIdentity, int notificationMessageIdentity)
		{
			// Supplies an empty parameter array for an editing notification.
			return this.showNotification(featureIdentity, notificationMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F5C01E2 </returns>
		public virtual IUserInteractionReturnResult showNotification(com.rational.rose.dm.core.feature.services.editing.IModelEditingServices featureIdentity, int notificationMessageIdentity, string[] notificationMessageParameters)
		{
			// Forwards under FeatureID_Fields.editingFeature to the private showNotification.
			return this.showNotification(com.rational.rose.dm.core.engine.FeatureID_Fields.editingFeature, notificationMessageIdentity, notificationMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAADB0E02A1 </returns>
		public virtual IUserInteractionReturnResult showWarningForModelEditingServices(int warningMessageIdentity, string[] warningMessageParameters)
		{
			// Takes no typed feature argument and always uses FeatureID_Fields.editingFeature. The
			// parameters array is passed on unchanged, including null.
			return this.showWarning(com.rational.rose.dm.core.engine.FeatureID_Fields.editingFeature, warningMessageIdentity, warningMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F5E02CA </returns>
		public virtual IUserInteractionReturnResult showWarning(com.rational.rose.dm.core.feature.services.editing.IModelEditingServices featureIdentity, int warningMessageIdentity)
		{
			// Supplies an empty parameter array and calls the three-argument IModelEditingServices
			// overload.
			return this.showWarning(featureIdentity, warningMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F600295 </returns>
		public virtual IUserInteractionReturnResult showWarning(com.rational.rose.dm.core.feature.services.editing.IModelEditingServices featureIdentity, int warningMessageIdentity, string[] warningMessageParameters)
		{
			return this.showNotification(com.rational.rose.dm.core.engine.FeatureID_Fields.editingFeature, warningMessageIdentity, warningMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F6102DF </returns>
		public virtual IUserInteractionReturnResult requestConfirmation(com.rational.rose.dm.core.feature.services.editing.IModelEditingServices featureIdentity, int confirmationMessageIdentity)
		{
			// Supplies an empty parameter array for an editing confirmation.
			return this.requestConfirmation(featureIdentity, confirmationMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAD14B50239 </returns>
		public virtual IUserInteractionReturnResult requestConfirmation(com.rational.rose.dm.core.feature.services.editing.IModelEditingServices featureIdentity, int confirmationMessageIdentity, string[] confirmationMessageParameters)
		{
			// Sends the confirmation under FeatureID_Fields.editingFeature. The wrapped result
			// carries whatever int the user interaction returns.
			return this.requestConfirmation(com.rational.rose.dm.core.engine.FeatureID_Fields.editingFeature, confirmationMessageIdentity, confirmationMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F630192 </returns>
		public virtual IUserInteractionReturnResult showError(com.rational.rose.dm.core.feature.services.engineering.database.IPhysicalDatabaseServices featureIdentity, int errorMessageIdentity)
		{
			// Supplies an empty parameter array for a physical database error.
			return this.showError(featureIdentity, errorMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F6503A0 </returns>
		public virtual IUserInteractionReturnResult showError(com.rational.rose.dm.core.feature.services.engineering.database.IPhysicalDatabaseServices featureIdentity, int errorMessageIdentity, string[] errorMessageParameters)
		{
			// The IPhysicalDatabaseServices type selects FeatureID_Fields.databaseFeature, and the
			// argument's value is ignored.
			return this.showError(com.rational.rose.dm.core.engine.FeatureID_Fields.databaseFeature, errorMessageIdentity, errorMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F67010E </returns>
		public virtual IUserInteractionReturnResult showNotification(com.rational.rose.dm.core.feature.services.engineering.database.IPhysicalDatabaseServices featureIdentity, int notificationMessageIdentity)
		{
			// Supplies an empty parameter array for a database notification.
			return this.showNotification(featureIdentity, notificationMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F68033D </returns>
		public virtual IUserInteractionReturnResult showNotification(com.rational.rose.dm.core.feature.services.engineering.database.IPhysicalDatabaseServices featureIdentity, int notificationMessageIdentity, string[] notificationMessageParameters)
		{
			// Forwards under FeatureID_Fields.databaseFeature to the private showNotification.
			return this.showNotification(com.rational.rose.dm.core.engine.FeatureID_Fields.databaseFeature, notificationMessageIdentity, notificationMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F6D004E </returns>
		public virtual IUserInteractionReturnResult showWarning(com.rational.rose.dm.core.feature.services.engineering.database.IPhysicalDatabaseServices featureIdentity, int warningMessageIdentity)
		{
			// Supplies an empty parameter array and calls the three-argument
			// IPhysicalDatabaseServices overload.
			return this.showWarning(featureIdentity, warningMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F6E0330 </returns>
		public virtual IUserInteractionReturnResult showWarning(com.rational.rose.dm.core.feature.services.engineering.database.IPhysicalDatabaseServices featureIdentity, int warningMessageIdentity, string[] warningMessageParameters)
		{
			return this.showNotification(com.rational.rose.dm.core.engine.FeatureID_Fields.databaseFeature, warningMessageIdentity, warningMessageParameters);
		}
	    
		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAD14B50239 </returns>
		public virtual IUserInteractionReturnResult requestConfirmation(com.rational.rose.dm.core.feature.services.engineering.database.IPhysicalDatabaseServices featureIdentity, int confirmationMessageIdentity)
		{
			// Supplies an empty parameter array for a database confirmation.
			return this.requestConfirmation(featureIdentity, confirmationMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAD14B502B0 </returns>
		public virtual IUserInteractionReturnResult requestConfirmation(com.rational.rose.dm.core.feature.services.engineering.database.IPhysicalDatabaseServices featureIdentity, int confirmationMessageIdentity, string[] confirmationMessageParameters)
		{
			// Sends the confirmation under FeatureID_Fields.databaseFeature through the private
			// requestConfirmation.
			return this.requestConfirmation(com.rational.rose.dm.core.engine.FeatureID_Fields.databaseFeature, confirmationMessageIdentity, confirmationMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F700025 </returns>
		public virtual IUserInteractionReturnResult showError(com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices featureIdentity, int errorMessageIdentity)
		{
			// Supplies an empty parameter array for a transformation error.
			return this.showError(featureIdentity, errorMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F70015B </returns>
		public virtual IUserInteractionReturnResult showError(com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices featureIdentity, int errorMessageIdentity, string[] errorMessageParameters)
		{
			// The ITransformationAndSynchronizationServices type selects
			// FeatureID_Fields.transformationFeature.
			return this.showError(com.rational.rose.dm.core.engine.FeatureID_Fields.transformationFeature, errorMessageIdentity, errorMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F72010E </returns>
		public virtual IUserInteractionReturnResult showNotification(com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices featureIdentity, int notificationMessageIdentity)
		{
			// Supplies an empty parameter array for a transformation notification.
			return this.showNotification(featureIdentity, notificationMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F73003F </returns>
		public virtual IUserInteractionReturnResult showNotification(com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices featureIdentity, int notificationMessageIdentity, string[] notificationMessageParameters)
		{
			// Forwards under FeatureID_Fields.transformationFeature to the private
			// showNotification.
			return this.showNotification(com.rational.rose.dm.core.engine.FeatureID_Fields.transformationFeature, notificationMessageIdentity, notificationMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F7802CE </returns>
		public virtual IUserInteractionReturnResult showWarning(com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices featureIdentity, int warningMessageIdentity)
		{
			// Supplies an empty parameter array and calls the three-argument transformation
			// overload.
			return this.showWarning(featureIdentity, warningMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F7903AC </returns>
		public virtual IUserInteractionReturnResult showWarning(com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices featureIdentity, int warningMessageIdentity, string[] warningMessageParameters)
		{
			return this.showNotification(com.rational.rose.dm.core.engine.FeatureID_Fields.transformationFeature, warningMessageIdentity, warningMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA919A1034C </returns>
		public virtual IUserInteractionReturnResult requestConfirmation(com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices featureIdentity, int confirmationMessageIdentity)
		{
			// Supplies an empty parameter array for a transformation confirmation.
			return this.requestConfirmation(featureIdentity, confirmationMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FACB6E101BD </returns>
		public virtual IUserInteractionReturnResult requestConfirmation(com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices featureIdentity, int confirmationMessageIdentity, string[] confirmationMessageParameters)
		{
			// Sends the confirmation under FeatureID_Fields.transformationFeature and wraps the
			// int answer.
			return this.requestConfirmation(com.rational.rose.dm.core.engine.FeatureID_Fields.transformationFeature, confirmationMessageIdentity, confirmationMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F7C0213 </returns>
		public virtual IUserInteractionReturnResult reverseEngineer(IReverseEngineeringWizardInteraction reverseEngineeringWizardInteraction)
		{
			// Wizard requests take no advisor. The wizard interaction is wrapped in a new
			// ReverseEngineeringWizardInteractionAdapter, which gets no back-reference to this
			// connection, and the int result is wrapped.
			return this.createUserInteractionReturnResult(this.userInteraction.reverseEngineer(new com.rational.rose.dm.core.feature.invocation.construction.adapters.ReverseEngineeringWizardInteractionAdapter(reverseEngineeringWizardInteraction)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F80034A </returns>
		public virtual IUserInteractionReturnResult compare(ICompareWizardInteraction compareWizardInteraction)
		{
			// Two compare overloads exist. This one wraps an ICompareWizardInteraction in a
			// CompareWizardInteractionAdapter, and both call the same userInteraction.compare
			// name.
			return this.createUserInteractionReturnResult(this.userInteraction.compare(new com.rational.rose.dm.core.feature.invocation.construction.adapters.CompareWizardInteractionAdapter(compareWizardInteraction)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAAEB6A006D </returns>
		public virtual IUserInteractionReturnResult compare(ICompareModelWizardInteraction compareModelWizardInteraction)
		{
			// Model comparison uses CompareModelWizardInteractionAdapter. The adapter type chosen
			// here decides which compare overload on the user interaction runs.
			return this.createUserInteractionReturnResult(this.userInteraction.compare(new com.rational.rose.dm.core.feature.invocation.construction.adapters.CompareModelWizardInteractionAdapter(compareModelWizardInteraction)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F83005C </returns>
		public virtual IUserInteractionReturnResult forwardEngineer(IForwardEngineeringWizardInteraction forwardEngineeringWizardInteraction)
		{
			// Wraps the forward engineering wizard interaction in a new adapter and wraps the int
			// that forwardEngineer returns.
			return this.createUserInteractionReturnResult(this.userInteraction.forwardEngineer(new com.rational.rose.dm.core.feature.invocation.construction.adapters.ForwardEngineeringWizardInteractionAdapter(forwardEngineeringWizardInteraction)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F840158 </returns>
		public virtual IUserInteractionReturnResult transformToDataModel(IObjectModelToDataModelTransformationInteraction objectModelToDataModelTransformationInteraction)
		{
			// Adapts an object-to-data-model transformation request and forwards it to
			// transformToDataModel.
			return this.createUserInteractionReturnResult(this.userInteraction.transformToDataModel(new com.rational.rose.dm.core.feature.invocation.construction.adapters.ObjectModelToDataModelTransformationInteractionAdapter(objectModelToDataModelTransformationInteraction)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F86017A </returns>
		public virtual IUserInteractionReturnResult transformToObjectModel(IDataModelToObjectModelTransformationInteraction dataModelToObjectModelTransformationInteraction)
		{
			// Adapts a data-to-object-model transformation request and forwards it to
			// transformToObjectModel.
			return this.createUserInteractionReturnResult(this.userInteraction.transformToObjectModel(new com.rational.rose.dm.core.feature.invocation.construction.adapters.DataModelToObjectModelTransformationInteractionAdapter(dataModelToObjectModelTransformationInteraction)));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90F880225 </returns>
		public virtual IUserInteractionReturnResult showWarning(int warningMessageIdentity)
		{
			// Has no feature argument at all. It always uses FeatureID_Fields.editingFeature with
			// an empty parameter array and goes straight to the private int-keyed showWarning.
			return this.showWarning(com.rational.rose.dm.core.engine.FeatureID_Fields.editingFeature, warningMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> java.lang.String
		/// @roseuid 3FA90F89032F </returns>
		public virtual string queryFileName(bool isForSaving, string fileExtension)
		{
			// Returns the user interaction's string unchanged and unwrapped, unlike the
			// interaction methods. isForSaving and fileExtension are passed through as given.
			return this.userInteraction.queryFileName(isForSaving, fileExtension);
		}

		/// <returns> java.lang.String
		/// @roseuid 3FA90F8902E3 </returns>
		public virtual string queryConnectionString(string connectionString)
		{
			// Hands the current connection string to the user interaction and returns whatever
			// string it gives back, without checking or changing it.
			return this.userInteraction.queryConnectionString(connectionString);
		}

		/// <returns> void
		/// @roseuid 3FAAEC3F002F </returns>
		public virtual void writeLogMessage(string logMessage)
		{
			// Writes literal, unlocalized text. The int-keyed writeLogMessage uses
			// writeLocalizedLogMessage instead.
			this.userInteraction.writeLogMessage(logMessage);
		}

		/// <returns> void
		/// @roseuid 3FAADC2900AC
		/// @see com.rational.rose.dm.core.feature.services.editing.IModelEditingServices </returns>
		public virtual void writeLogMessageForModelEditingServices(int logMessageIdentity, string[] logMessageParameters)
		{
			// The editing-services counterpart of the typed writeLogMessage overloads. It uses
			// FeatureID_Fields.editingFeature and passes the parameters on unchanged.
			this.writeLogMessage(com.rational.rose.dm.core.engine.FeatureID_Fields.editingFeature, logMessageIdentity, logMessageParameters);
		}

		/// <returns> void
		/// @roseuid 3FA90F8D009E
		/// @see com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices </returns>
		public virtual void writeLogMessage(com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices featureIdentity, int logMessageIdentity)
		{
			// Supplies an empty parameter array for a transformation log entry.
			this.writeLogMessage(featureIdentity, logMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> void
		/// @roseuid 3FA90F910365
		/// @see com.rational.rose.dm.core.feature.services.engineering.language.ILanguageTranslationServices </returns>
		public virtual void writeLogMessage(com.rational.rose.dm.core.feature.services.engineering.language.ILanguageTranslationServices featureIdentity, int logMessageIdentity)
		{
			// Supplies an empty parameter array for a language log entry.
			this.writeLogMessage(featureIdentity, logMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> void
		/// @roseuid 3FA90F930288 </returns>
		public virtual void writeLogMessage(com.rational.rose.dm.core.feature.services.engineering.database.IPhysicalDatabaseServices featureIdentity, int logMessageIdentity)
		{
			// Supplies an empty parameter array for a database log entry.
			this.writeLogMessage(featureIdentity, logMessageIdentity, this.createEmptyStringArray());
		}

		/// <returns> void
		/// @roseuid 3FA90F9803B2 </returns>
		public virtual void writeLogMessage(com.rational.rose.dm.core.feature.services.engineering.language.ILanguageTranslationServices featureIdentity, int logMessageIdentity, string[] logMessageParameters)
		{
			// Maps the language service type to FeatureID_Fields.languageFeature. The typed
			// argument's value is not read.
			this.writeLogMessage(com.rational.rose.dm.core.engine.FeatureID_Fields.languageFeature, logMessageIdentity, logMessageParameters);
		}

		/// <returns> void
		/// @roseuid 3FA90F9D0040 </returns>
		public virtual void writeLogMessage(com.rational.rose.dm.core.feature.services.engineering.database.IPhysicalDatabaseServices featureIdentity, int logMessageIdentity, string[] logMessageParameters)
		{
			// Maps the database service type to FeatureID_Fields.databaseFeature before logging.
			this.writeLogMessage(com.rational.rose.dm.core.engine.FeatureID_Fields.databaseFeature, logMessageIdentity, logMessageParameters);
		}

		/// <returns> void
		/// @roseuid 3FA90F9F00DC </returns>
		public virtual void writeLogMessage(com.rational.rose.dm.core.feature.services.transformation.ITransformationAndSynchronizationServices featureIdentity, int logMessageIdentity, string[] logMessageParameters)
		{
			// Maps the transformation service type to FeatureID_Fields.transformationFeature
			// before logging.
			this.writeLogMessage(com.rational.rose.dm.core.engine.FeatureID_Fields.transformationFeature, logMessageIdentity, logMessageParameters);
		}

		/// <returns> void
		/// @roseuid 3FA90F9F02EC
		/// @see com.rational.rose.dm.core.engine.FeatureIdentity </returns>
		public virtual void writeLogMessage(int featureIdentity, int logMessageIdentity, string[] logMessageParameters)
		{
			// The public sink for every localized log path. It passes the feature identity,
			// message identity and parameters to writeLocalizedLogMessage and returns nothing, so
			// failures come back only as exceptions from the user interaction.
			this.userInteraction.writeLocalizedLogMessage(featureIdentity, logMessageIdentity, logMessageParameters);
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90FA000C7
		/// @see com.rational.rose.dm.core.engine.FeatureIdentity </returns>
		private IUserInteractionReturnResult showError(int featureIdentity, int errorMessageIdentity, string[] errorMessageParameters)
		{
			// The private sink for every showError overload. The typed public overloads reach it
			// only after mapping their service type to a FeatureID_Fields value.
			return this.createUserInteractionReturnResult(this.userInteraction.showError(featureIdentity, errorMessageIdentity, errorMessageParameters));
		}
		
		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90FA10318
		/// @see com.rational.rose.dm.core.engine.FeatureIdentity </returns>
		private IUserInteractionReturnResult showNotification(int featureIdentity, int notificationMessageIdentity, string[] notificationMessageParameters)
		{
			// The private sink for showNotification overloads. It wraps the int returned by
			// userInteraction.showNotification.
			return this.createUserInteractionReturnResult(this.userInteraction.showNotification(featureIdentity, notificationMessageIdentity, notificationMessageParameters));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90FA30325
		/// @see com.rational.rose.dm.core.engine.FeatureIdentity </returns>
		private IUserInteractionReturnResult showWarning(int featureIdentity, int warningMessageIdentity, string[] warningMessageParameters)
		{
			// The private sink that calls userInteraction.showWarning. It is reached from
			// showWarningForModelEditingServices, showWarning(int) and the three-argument
			// ILanguageTranslationServices overload.
			return this.createUserInteractionReturnResult(this.userInteraction.showWarning(featureIdentity, warningMessageIdentity, warningMessageParameters));
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FA90FA6008A
		/// @see com.rational.rose.dm.core.engine.FeatureIdentity </returns>
		private IUserInteractionReturnResult requestConfirmation(int featureIdentity, int confirmationMessageIdentity, string[] confirmationMessageParameters)
		{
			// The private sink for confirmations. The int the user interaction returns, which
			// holds the user's answer, is wrapped unchanged.
			return this.createUserInteractionReturnResult(this.userInteraction.requestConfirmation(featureIdentity, confirmationMessageIdentity, confirmationMessageParameters));
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IDatabaseInteraction
		/// @roseuid 3FA91C32019F </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IDatabaseInteraction createDatabaseInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDatabase database, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new adapter on each call and gives it this connection, so the adapter can
			// reach the connection's other methods while the user interaction works with it.
			return new DatabaseInteractionTransitoryAdapter(database, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaInteraction
		/// @roseuid 3FA91C50016C </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaInteraction createSchemaInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema schema, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new schema adapter holding the schema, the advisor and this connection.
			return new SchemaInteractionTransitoryAdapter(schema, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainPackageInteraction
		/// @roseuid 3FADE8470008 </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainPackageInteraction createDomainPackageInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage domainPackage, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new domain package adapter with the same three arguments as the other
			// element factories.
			return new DomainPackageInteractionTransitoryAdapter(domainPackage, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction
		/// @roseuid 3FAADDDB0029 </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction createTableInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable table, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new table adapter. Its declared return type is ITableInteraction, which is
			// what interactWithTable accepts.
			return new com.rational.rose.dm.core.feature.invocation.construction.adapters.TableInteractionTransitoryAdapter(table, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.ITablespaceInteraction
		/// @roseuid 3FAAEFBE00BA </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ITablespaceInteraction createTableSpaceInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITableSpace tableSpace, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new table space adapter, typed as ITablespaceInteraction.
			return new com.rational.rose.dm.core.feature.invocation.construction.adapters.TableSpaceInteractionTransitoryAdapter(tableSpace, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IStoredProcedureContainerInteraction
		/// @roseuid 3FA91C5A0223 </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IStoredProcedureContainerInteraction createStoredProcedurePackageInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedurePackage storedProcedurePackage, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Presents the package as an IStoredProcedureContainerInteraction.
			return new StoredProcedurePackageInteractionTransitoryAdapter(storedProcedurePackage, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IStoredProcedureInteraction
		/// @roseuid 3FA91C64005E </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IStoredProcedureInteraction createStoredProcedureInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IStoredProcedure storedProcedure, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new stored procedure adapter holding the procedure, the advisor and this
			// connection.
			return new StoredProcedureInteractionTransitoryAdapter(storedProcedure, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction
		/// @roseuid 3FA91C6D038E </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction createDomainInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain domain, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new domain adapter typed as IDomainInteraction.
			return new DomainInteractionTransitoryAdapter(domain, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.ITriggerInteraction
		/// @roseuid 3FA91C780231 </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ITriggerInteraction createTriggerInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITrigger trigger, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Used by both the table trigger path and the view trigger path, so any change here
			// affects both.
			return new TriggerInteractionTransitoryAdapter(trigger, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction
		/// @roseuid 3FA91C83004E </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction createColumnInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn column, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new column adapter. View columns use their own factory.
			return new com.rational.rose.dm.core.feature.invocation.construction.adapters.ColumnInteractionTransitoryAdapter(column, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction
		/// @roseuid 3FA91C8F00A6 </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction createUniqueConstraintInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IUniqueConstraint uniqueConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Passes the unique constraint to the shared key constraint factory as an
			// IKeyConstraint.
			return this.createKeyConstraintInteractionTransitoryAdapter(uniqueConstraint, modelStoreInteractionAdvisor);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction
		/// @roseuid 3FA91C8F00D9 </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction createReferenceConstraintInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IReferenceConstraint referenceConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Passes the reference constraint to the same shared key constraint factory, so both
			// constraint kinds end up with an identical adapter type.
			return this.createKeyConstraintInteractionTransitoryAdapter(referenceConstraint, modelStoreInteractionAdvisor);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IIndexInteraction
		/// @roseuid 3FA91CA80154 </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IIndexInteraction createIndexConstraintInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IIndexConstraint indexConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new index adapter typed as IIndexInteraction, separate from the key
			// constraint adapters.
			return new com.rational.rose.dm.core.feature.invocation.construction.adapters.IndexInteractionTransitoryAdapter(indexConstraint, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction
		/// @roseuid 3FA91C960003 </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction createValueConstraintInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ICheckConstraint checkConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Only forwards to createCheckConstraintInteractionTransitoryAdapter. Its callers have
			// already cast the value constraint to ICheckConstraint.
			return this.createCheckConstraintInteractionTransitoryAdapter(checkConstraint, modelStoreInteractionAdvisor);
		}

		/// <returns> KeyConstraintInteractionTransitoryAdapter
		/// @roseuid 3FA91CA80127 </returns>
		private com.rational.rose.dm.core.feature.invocation.construction.adapters.KeyConstraintInteractionTransitoryAdapter createKeyConstraintInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IKeyConstraint keyConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// The single place where KeyConstraintInteractionTransitoryAdapter is created. Its
			// concrete return type is narrowed to IKeyConstraintInteraction by the two factories
			// that call it.
			return new com.rational.rose.dm.core.feature.invocation.construction.adapters.KeyConstraintInteractionTransitoryAdapter(keyConstraint, modelStoreInteractionAdvisor, this);
		}

		/// <returns> CheckConstraintInteractionTransitoryAdapter
		/// @roseuid 3FA91C9A0187 </returns>
		private com.rational.rose.dm.core.feature.invocation.construction.adapters.CheckConstraintInteractionTransitoryAdapter createCheckConstraintInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ICheckConstraint checkConstraint, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// The single place where CheckConstraintInteractionTransitoryAdapter is created,
			// shared by the domain check constraint path and the plain check constraint path.
			return new com.rational.rose.dm.core.feature.invocation.construction.adapters.CheckConstraintInteractionTransitoryAdapter(checkConstraint, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction
		/// @roseuid 3FA91D330178 </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction createRelationshipInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship relationship, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new relationship adapter holding the relationship, the advisor and this
			// connection.
			return new com.rational.rose.dm.core.feature.invocation.construction.adapters.RelationshipInteractionTransitoryAdapter(relationship, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction
		/// @roseuid 3FA91D450039 </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction createViewInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new view adapter typed as IViewInteraction.
			return new ViewInteractionTransitoryAdapter(view, modelStoreInteractionAdvisor, this);
		}

		/// <returns> com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewColumnInteraction
		/// @roseuid 3FAADF100011 </returns>
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewColumnInteraction createViewColumnInteractionTransitoryAdapter(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn viewColumn, IModelStoreInteractionAdvisor modelStoreInteractionAdvisor)
		{
			// Creates a new view column adapter typed as IViewColumnInteraction.
			return new com.rational.rose.dm.core.feature.invocation.construction.adapters.ViewColumnInteractionTransitoryAdapter(viewColumn, modelStoreInteractionAdvisor, this);
		}

		/// <returns> IModelStoreInteractionAdvisor
		/// @roseuid 3FAAE080027C
		/// @see IModelStoreInteractionAdvisor </returns>
		private IModelStoreInteractionAdvisor createOptimisticModelStoreInteractionAdvisor()
		{
			// Builds the default advisor used by every single-argument interact overload. A new
			// instance is made per call and is tied to this connection.
			return new OptimisticModelStoreInteractionAdvisor(this);
		}

		/// <returns> java.lang.String[]
		/// @roseuid 3FAAE0B10247 </returns>
		private string[] createEmptyStringArray()
		{
			// A new zero-length array on each call, so callees receive a non-null parameter list
			// with no substitutions.
			string[] emptyStringArray = new string[0];
			return emptyStringArray;
		}

		/// <returns> com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionReturnResult
		/// @roseuid 3FAAE12700CC </returns>
		private IUserInteractionReturnResult createUserInteractionReturnResult(int userInteractionReturnResult)
		{
			// Wraps an int from the user interaction in a new UserInteractionReturnResult without
			// mapping or checking it. Each interaction and message method returns through this.
			return new UserInteractionReturnResult(userInteractionReturnResult);
		}

		/// <summary>
		/// The default advisor. It reports success for every commit and abort and does nothing on
		/// refresh, so model store work goes ahead without any user decision.
		/// </summary>
		private class OptimisticModelStoreInteractionAdvisor : IModelStoreInteractionAdvisor, IAdvisor
		{
			/// <summary>
			/// The connection that created this advisor, set once through InitBlock.
			/// </summary>
			private UserInteractionConnection enclosingInstance;

			/// <summary>
			/// Delegates field setup to InitBlock.
			/// </summary>
			public OptimisticModelStoreInteractionAdvisor(UserInteractionConnection enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			/// <summary>
			/// Stores the enclosing connection. It is called only from the constructor.
			/// </summary>
			private void InitBlock(UserInteractionConnection enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// Gives read-only access to the connection passed at construction.
			/// </summary>
			public UserInteractionConnection Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}

			/// <summary>
			/// Always returns true, whatever the model store state.
			/// </summary>
			public virtual bool commit()
			{
				return true;
			}
			/// <summary>
			/// Also returns true, so an abort is reported as successful with no further action.
			/// </summary>
			public virtual bool abort()
			{
				return true;
			}
			/// <summary>
			/// Both graph configuration arguments are accepted and ignored, so a refresh request
			/// through this advisor changes nothing.
			/// </summary>
			public virtual void refreshDataModel(sbyte graphConfigurationType, sbyte graphConfigurationClassDepth)
			{
			}
		}
	}
}
