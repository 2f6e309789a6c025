namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	using ICheckConstraintIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ICheckConstraintIterator;
	using IDomain = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomain;
	using IValueConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraint;
	using ICheckConstraint = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ICheckConstraint;
	using IValueConstraintConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IValueConstraintConsumer;
	using ICheckConstraintInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction;
	using CheckConstraintInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.CheckConstraintInteractionTransitoryAdapter;
	using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
	using IColumnConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumnConsumer;
	using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;

	/// <summary> 
	/// This class is an Iterator of CheckConstraint Interaction transitory adapter objects.
	/// 
	/// </summary>
	public class CheckConstraintIterator:ICheckConstraintIterator
	{
		
		/// <summary>
		/// Filled by CheckConstraintConsumer while a constructor runs; holds value constraints in
		/// visiting order, so the same domain reached twice is only added once per pass.
		/// </summary>
		internal System.Collections.ArrayList m_checkConstraintVector = null;
		
		internal System.Collections.IEnumerator m_checkConstraintEnumeration = null;
		
		internal IModelStoreInteractionAdvisor m_advisor = null;
		
		internal IUserInteractionConnection m_userInteractionConnection = null;
		private bool m_changeable = true;
		
		/// <summary> Constructor for CheckConstraintIterator (table as parameter)
		/// Iterator is constructed with a vector of CheckConstraint objects from
		/// a table and the domains of that table's columns.
		/// 
		/// </summary>
		/// <param name="advisor">IModelStoreInteractionAdvisor - model store advisor object.
		/// </param>
		public CheckConstraintIterator(ITable table, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			
			m_checkConstraintVector = new System.Collections.ArrayList(10);
			
			m_userInteractionConnection = userInteractionConnection;
			
			// Table-built iterators mark domain constraints read-only in next(); the domain-only
			// and column-only constructors leave m_changeable true.
			m_changeable = false;
			{
				
				IValueConstraintConsumer consumer = new CheckConstraintConsumer(this);
				
				try
				{
					// The table's own constraints go in first, then the domains of its columns, so
					// next() yields table constraints before domain ones.
					table.enumerateValueConstraints(consumer);
					
					// Reset before walking the columns so domains marked on an earlier pass are
					// not skipped now.
					table.getOwningDataModel().clearVisitationMemory();
					
					IColumnConsumer checkConstraintEnumerator = new AnonymousClassIColumnConsumer(consumer, this);
					
					table.enumerateColumns(checkConstraintEnumerator);
					
					// Reset again so the marks set while walking the columns do not hide domains
					// from the next traversal of this model.
					table.getOwningDataModel().clearVisitationMemory();
				}
				catch (System.Exception e)
				{
					// Any failure keeps whatever was gathered so far; the iterator is still built
					// and may be partial or empty.
					System.Console.Out.WriteLine(e.ToString());
				}
			}
			
			// The enumerator is taken only after the vector is complete; adding to the vector
			// afterwards would invalidate it.
			m_checkConstraintEnumeration = m_checkConstraintVector.GetEnumerator();
		}
		
		
		/// <summary> Constructor for CheckConstraintIterator (domain as parameter)
		/// Iterator is constructed with a vector of CheckConstraint objects from
		/// a Domain.
		/// 
		/// </summary>
		/// <param name="advisor">IModelStoreInteractionAdvisor - model store advisor object.
		/// </param>
		public CheckConstraintIterator(IDomain domain, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			
			m_checkConstraintVector = new System.Collections.ArrayList(10);
			
			m_userInteractionConnection = userInteractionConnection;
			{
				IValueConstraintConsumer consumer = new CheckConstraintConsumer(this);
				
				try
				{
					domain.enumerateValueConstraints(consumer);
				}
				catch (System.Exception e)
				{
					System.Console.Out.WriteLine(e.ToString());
				}
			}
			
			m_checkConstraintEnumeration = m_checkConstraintVector.GetEnumerator();
		}
		
		
		/// <summary> This is the CheckConstraint constructor for the User Interaction level.
		/// It builds an Iterator object of CheckConstraint objects from an
		/// existing DM column.
		/// 
		/// </summary>
		/// <param name="column">IColumn - DM layer column object.
		/// </param>
		/// <param name="advisor">IModelStoreInteractionAdvisor - model store advisor object.
		/// </param>
		public CheckConstraintIterator(IColumn column, IModelStoreInteractionAdvisor advisor)
		{
			m_advisor = advisor;
			// no param of user interaction connection
			
			m_checkConstraintVector = new System.Collections.ArrayList(10);
			{
				IValueConstraintConsumer consumer = new CheckConstraintConsumer(this);
				
				try
				{
					column.enumerateValueConstraints(consumer);
				}
				catch (System.Exception)
				{
				}
			}
			m_checkConstraintEnumeration = m_checkConstraintVector.GetEnumerator();
		}
		
		
		/// <summary> This is the CheckConstraint constructor for the User Interaction level.
		/// It builds an Iterator object of CheckConstraint objects from an
		/// existing DM column and a DM domain.
		/// This constructor is used when a quoted data type is being modified.  The
		/// constructor grabs both the value constraints on the column and the domain.
		/// 
		/// </summary>
		/// <param name="column">IColumn - DM layer column object.
		/// </param>
		/// <param name="domain">IDomain - DM layer domain object.
		/// </param>
		/// <param name="advisor">IModelStoreInteractionAdvisor - model store advisor object.
		/// </param>
		public CheckConstraintIterator(IColumn column, IDomain domain, IModelStoreInteractionAdvisor advisor)
		{
			m_advisor = advisor;
			
			m_checkConstraintVector = new System.Collections.ArrayList(10);
			
			// Column constraints come first, then the domain's; the domain ones are made read-only
			// in next().
			m_changeable = false;
			{
				IValueConstraintConsumer consumer = new CheckConstraintConsumer(this);
				
				try
				{
					column.enumerateValueConstraints(consumer);
					domain.enumerateValueConstraints(consumer);
				}
				catch (System.Exception e)
				{
					System.Console.Out.WriteLine(e.ToString());
				}
			}
			m_checkConstraintEnumeration = m_checkConstraintVector.GetEnumerator();
		}
		
		
		/// <summary>
		/// Advances the enumerator, so each call moves one element; call it exactly once before
		/// each next().
		/// </summary>
		public virtual bool hasMore()
		{
			return m_checkConstraintEnumeration.MoveNext();
		}
		
		
		public virtual ICheckConstraintInteraction next()
		{
			try
			{
				// Throws InvalidCastException if the consumer added a value constraint that is not
				// an ICheckConstraint.
				ICheckConstraint checkConstraint = (ICheckConstraint) m_checkConstraintEnumeration.Current;
				CheckConstraintInteractionTransitoryAdapter checkConstraintInteraction = new CheckConstraintInteractionTransitoryAdapter(checkConstraint, m_advisor, m_userInteractionConnection);
				// Only domain-owned constraints are locked, and only when this iterator was built
				// without m_changeable.
				if (checkConstraint.DomainConstraint && !m_changeable)
					checkConstraintInteraction.AsChangeable = false;
				return checkConstraintInteraction;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				// Out-of-range access yields null rather than an exception.
				return null;
			}
		}
		private class AnonymousClassIColumnConsumer : IColumnConsumer
		{
			private void  InitBlock(IValueConstraintConsumer consumer, CheckConstraintIterator enclosingInstance)
			{
				this.consumer = consumer;
				this.enclosingInstance = enclosingInstance;
			}
			private CheckConstraintIterator enclosingInstance;
			public CheckConstraintIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary>
			/// A domain shared by several columns is enumerated once per pass; the visitation mark
			/// is cleared by the table constructor afterwards.
			/// </summary>
			public virtual void  consumeColumn(IColumn column)
			{
				if (column.DomainDataType && column.DependingOnDomain.hasNotAlreadyVisited())
				{
					column.DependingOnDomain.enumerateValueConstraints(consumer);
					
					column.DependingOnDomain.setAsAlreadyVisited();
				}
			}
			
			public AnonymousClassIColumnConsumer(IValueConstraintConsumer consumer, CheckConstraintIterator enclosingInstance)
			{
				InitBlock(consumer, enclosingInstance);
			}
			private IValueConstraintConsumer consumer;
		}
		private class CheckConstraintConsumer : IValueConstraintConsumer
		{
			private CheckConstraintIterator enclosingInstance;
			public CheckConstraintIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			
			/// <summary>
			/// Appends without checking for duplicates; uniqueness rests on the visitation marks.
			/// </summary>
			public virtual void  consumeValueConstraint(IValueConstraint checkConstraint)
			{
				Enclosing_Instance.m_checkConstraintVector.Add(checkConstraint);
			}
			
			public CheckConstraintConsumer(CheckConstraintIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(CheckConstraintIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
		}
	}
}
