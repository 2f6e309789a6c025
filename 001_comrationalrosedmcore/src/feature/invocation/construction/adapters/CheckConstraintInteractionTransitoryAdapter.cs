using System;
using ICheckConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ICheckConstraint;
using IDomain = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain;
using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
using InvalidOperationException = com.rational.rose.dm.util.InvalidOperationException;
using FeatureID_Fields = com.rational.rose.dm.core.engine.FeatureID_Fields;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
	/// <summary> Implements a transitory database model element interaction.  This class
	/// it relies on direct class access to get at the state of the data.
	/// Ideally, the class would resolve mapped package class attributes with data model
	/// package hierarchies and map to and from the persistent attribute names in order
	/// to get the data; this is the case for the persistent adapter. However, for
	/// transitory adapter, it is strictly forbidden and hence use object/state access instead.
	/// 
	/// </summary>
	/// <seealso cref="ElementInteractionTransitoryAdapter">
	/// </seealso>
	public class CheckConstraintInteractionTransitoryAdapter:ElementInteractionTransitoryAdapter, com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction
	{
		
		/// <summary> Gets or sets the constraint expression associated with this constraint.
		/// It is only possible to change the constraint expression
		/// if queryIsCheckExpressionChangeable() returns true.
		/// 
		/// </summary>
		public virtual System.String CheckExpression
		{
			get
			{
				return Constraint.InvariantCondition;
			}
			
			set
            {
				// A parse failure in the new expression becomes an INVALID_CHECK_EXPRESSION error
				// for the interface.
				try
				{
					Constraint.InvariantCondition = value;
				}
				catch (com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.InvariantConditionParseException)
				{
					// When the parse fails the exception is thrown from this assignment, so the
					// expression is left unchanged.
					throw new InvalidOperationException(FeatureID_Fields.editingFeature, com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields.INVALID_CHECK_EXPRESSION);
				}
			}
			
		}
		/// <summary>
		/// This cast is only valid because the constructor accepts only an ICheckConstraint.
		/// </summary>
		private ICheckConstraint Constraint
		{
			get
			{
				return (ICheckConstraint) abstractDataModelElement;
			}
			
		}
		/// <summary> Gets the table that this constraint belongs to, or null. </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction Table
		{
			get
			{
				// A constraint with no owning table yields null rather than an adapter.
				if (Constraint.OwningTable != null)
					return createTableInteractionTransitoryAdapter(Constraint.OwningTable);
				return null;
			}
			
		}
		/// <summary> Gets or sets whether deferrable is set </summary>
		public virtual bool Deferrable
		{
			get
			{
				return Constraint.Deferrable;
			}
			
			set
			{
				Constraint.Deferrable = value;
			}
			
		}
		/// <summary> Gets or sets the deferring type, eg. initially deferred </summary>
		public virtual int DeferType
		{
			// Encoded as 1 for initially deferred and 2 for not initially deferred.
			get
			{
				if (Constraint.InitiallyDeferred)
					return 1;
				return 2;
			}
			
			set
			{
				// Any value other than 1, including 0 or 2, is treated as not initially deferred.
				if (value == 1)
					Constraint.setAsInitiallyDeferred();
				else
					Constraint.setAsNotInitiallyDeferred();
			}
			
		}
		/// <summary> Gets the domain interaction </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction Domain
		{
			get
			{
				// The owning domain is not checked for null here, unlike the owning table.
				return createDomainInteractionTransitoryAdapter(Constraint.OwningDomain);
			}
			
		}
		/// <summary> Sets this constraint to changeable or unchangeable. </summary>
		public virtual bool AsChangeable
		{
			// Controls the answers from queryEnableDelete, queryEnableRename and
			// queryIsCheckExpressionChangeable; it starts as true.
			set
			{
				this.changeable = value;
			}
			
		}
		internal virtual bool Changeable
		{
			get
			{
				return changeable;
			}
			
		}
		private bool changeable = true;
		/// <summary> Constructs a check constraint transitory adapter.
		/// 
		/// </summary>
		/// <param name="constraint">The check constraint in the transitory database model store
		/// to interact with.
		/// </param>
		/// <param name="advisor">The model store advisor to enforce the constraint.
		/// 
		/// </param>
		/// <param name="userInteractionConnection">The session that provides access to
		/// the user interface and the user that is interacting with the model store.
		/// All unanswered questions will be sent to the session connection.
		/// 
		/// </param>
		public CheckConstraintInteractionTransitoryAdapter(ICheckConstraint constraint, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(constraint, advisor, userInteractionConnection)
		{
		}
		/// <summary>Determines the maximum length of a valid check expression </summary>
		public virtual int queryMaxCheckExpressionLength()
		{
			// A fixed limit that does not depend on the database.
			return 32768;
		}
		
		public override void  setName(System.String name)
		{
			base.setName(name);
		}
		/// <summary> Returns the Table that this constraint belongs to. </summary>
		private TableInteractionTransitoryAdapter createTableInteractionTransitoryAdapter(ITable table)
		{
			return new TableInteractionTransitoryAdapter(table, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
		public virtual bool queryEnableDelete()
		{
			return Changeable;
		}
		public virtual bool queryEnableRename()
		{
			return Changeable;
		}
		public virtual bool queryIsCheckExpressionChangeable()
		{
			return Changeable;
		}
		
		private DomainInteractionTransitoryAdapter createDomainInteractionTransitoryAdapter(IDomain domain)
		{
			return new DomainInteractionTransitoryAdapter(domain, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
	}
}
