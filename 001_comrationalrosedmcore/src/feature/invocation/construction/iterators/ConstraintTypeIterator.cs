namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
	
	/// <summary> This class is an iterator of ConstraintType Interaction adapter objects.
	/// It provides a common interface for the session to interact with the User
	/// Interaction level.  This eliminates the need for the session to know DM level
	/// vectors.
	/// 
	/// </summary>
	public class ConstraintTypeIterator
	{
		public System.Collections.ArrayList m_constraintTypeVector = null;
		
		private System.Collections.IEnumerator m_constraintTypeEnumeration = null;
		private IModelStoreInteractionAdvisor m_advisor = null;
		
		public ConstraintTypeIterator(ITable table, IModelStoreInteractionAdvisor advisor)
		{
			m_advisor = advisor;
			// The list starts empty and nothing here fills it, so hasMore() returns false unless
			// entries are added before the first call.
			m_constraintTypeVector = new System.Collections.ArrayList(10);
			// Adding to m_constraintTypeVector after the first MoveNext invalidates this
			// enumerator.
			m_constraintTypeEnumeration = m_constraintTypeVector.GetEnumerator();
		}
		
		
		public virtual bool hasMore()
		{
			return m_constraintTypeEnumeration.MoveNext();
		}
		
		
		public virtual string next()
		{
			try
			{
				return (string) m_constraintTypeEnumeration.Current;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return null;
			}
		}
	}
}
