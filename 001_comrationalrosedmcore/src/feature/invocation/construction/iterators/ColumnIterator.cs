namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	using IColumnInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction;
	using IColumnIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator;
	using ColumnInteractionTransitoryAdapter = com.rational.rose.dm.core.feature.invocation.construction.adapters.ColumnInteractionTransitoryAdapter;
	using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
	
	/// <summary> This class is an Iterator of Column Interaction transitory adapter objects.
	/// 
	/// </summary>
	public class ColumnIterator:IColumnIterator
	{
		private System.Collections.IEnumerator m_columnEnumeration = null;
		private IModelStoreInteractionAdvisor m_advisor = null;
		private IUserInteractionConnection m_userInteractionConnection = null;
		
		/// <summary> Constructor for ColumnIterator (table as parameter)
		/// Iterator is constructed with a vector of Column objects from
		/// a table.
		/// 
		/// </summary>
		/// <param name="advisor">IModelStoreInteractionAdvisor - model store advisor object.
		/// </param>
		public ColumnIterator(System.Collections.ArrayList columnVector, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			
			// Enumerates the caller's list; changing that list while iterating makes MoveNext
			// throw.
			m_columnEnumeration = columnVector.GetEnumerator();
			
			m_userInteractionConnection = userInteractionConnection;
		}
		
		
		public virtual bool hasMore()
		{
			return m_columnEnumeration.MoveNext();
		}
		
		
		public virtual IColumnInteraction next()
		{
			// Must follow a true hasMore(); before that or after the end, Current throws
			// InvalidOperationException.
			IColumn column = (IColumn) m_columnEnumeration.Current;
			
			ColumnInteractionTransitoryAdapter columnInteraction = new ColumnInteractionTransitoryAdapter(column, m_advisor, m_userInteractionConnection);
			
			return columnInteraction;
		}
	}
}
