/*
 * Returns one entry for a given table followed by the tablespaces of a database. The table comes
 * first and is wrapped in a void tablespace adapter. The flag nextElementsIsTableSpace makes the
 * first next take that path and then switches every later call to the tablespace adapter. hasMore
 * advances and next reads, so they must alternate.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using System;
	using System.Collections;
	
	public class TablespaceIterator : ITablespaceIterator, IElementIterator
	{
        internal ArrayList m_tableSpaceVector = null;
		internal IEnumerator m_tableSpaceEnumeration = null;
		internal IModelStoreInteractionAdvisor m_advisor = null;
		internal IUserInteractionConnection m_userInteractionConnection = null;
		/// <summary>
		/// Starts true but is set to false by the constructor. It is switched back to true only
		/// inside next.
		/// </summary>
		internal bool nextElementsIsTableSpace = true;
		
		public TablespaceIterator(IDatabase database, ITable table, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_tableSpaceVector = new ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			// Makes the first next treat its element as the table.
			nextElementsIsTableSpace = false;
			
			// Adding the table before enumerating puts it at index 0, where the flag expects it.
			// For example, with tablespaces A and B the list is [table, A, B]: the first next
			// gives a void adapter for the table, then A and B follow.
			m_tableSpaceVector.Add(table);
			// There is no try block, so a failure in the database's enumeration escapes the
			// constructor.
			database.enumerateTableSpaces(new AnonymousClassITableSpaceConsumer(this));
			m_tableSpaceEnumeration = m_tableSpaceVector.GetEnumerator();
		}
		
		public virtual bool hasMore()
		{
			return m_tableSpaceEnumeration.MoveNext();
		}
		
		public virtual ITablespaceInteraction next()
		{
            try
            {
                // The flag counts calls to next, not positions, so the first next must directly
                // follow the first hasMore.
                if (nextElementsIsTableSpace)
                {
                    ITableSpace tableSpace = (ITableSpace)m_tableSpaceEnumeration.Current;
                    TableSpaceInteractionTransitoryAdapter tableSpaceInteractionAdapter = new TableSpaceInteractionTransitoryAdapter(tableSpace, m_advisor, m_userInteractionConnection);
                    return tableSpaceInteractionAdapter;
                }
                else
                {
                    ITable table = (ITable)m_tableSpaceEnumeration.Current;
                    VoidTableSpaceInteractionTransitoryAdapter voidTableSpaceInteractionAdapter = new VoidTableSpaceInteractionTransitoryAdapter(table, m_advisor, m_userInteractionConnection);
                    // Switched only after the table entry, so all later elements are cast to
                    // ITableSpace.
                    nextElementsIsTableSpace = true;
                    return voidTableSpaceInteractionAdapter;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
		}
		
		/// <summary>
		/// Appends each tablespace the database reports after the table entry that is already in
		/// the list.
		/// </summary>
		private class AnonymousClassITableSpaceConsumer:ITableSpaceConsumer
		{
			private void  InitBlock(TablespaceIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public TablespaceIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private TablespaceIterator enclosingInstance;
			
			public AnonymousClassITableSpaceConsumer(TablespaceIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			virtual public void  consumeTableSpace(ITableSpace tableSpace)
			{
				Enclosing_Instance.m_tableSpaceVector.Add(tableSpace);
			}
		}
	}
}
