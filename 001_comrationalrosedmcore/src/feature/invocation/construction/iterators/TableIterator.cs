/*
 * Produces table adapters either from the tables of a schema, gathered through a callback
 * consumer, or from a list the caller supplies. Each next wraps the current table together with
 * the advisor and the user interaction connection. hasMore advances the enumerator and must be
 * called once before each next.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using System;
	using System.Collections;
	
	public class TableIterator : ITableIterator, IElementIterator
	{
		internal ArrayList m_tableVector = null;
		internal IEnumerator m_tableEnumeration = null;
		internal IModelStoreInteractionAdvisor m_advisor = null;
		internal IUserInteractionConnection m_userInteractionConnection = null;
		
		public TableIterator(ISchema schema, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_tableVector = new ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			// There is no try block, so an exception from the schema's enumeration escapes the
			// constructor and no iterator is created.
			schema.enumerateTables(new AnonymousClassITableConsumer(this));
			m_tableEnumeration = m_tableVector.GetEnumerator();
		}
		
		/// <summary>
		/// Enumerates the caller's list directly and leaves m_tableVector null; the list must stay
		/// unchanged while it is iterated.
		/// </summary>
		public TableIterator(ArrayList tableVector, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_userInteractionConnection = userInteractionConnection;
			m_tableEnumeration = tableVector.GetEnumerator();
		}
		
		public virtual bool hasMore()
		{
			return m_tableEnumeration.MoveNext();
		}
		
		public virtual ITableInteraction next()
		{
            try
            {
                ITable table = (ITable)m_tableEnumeration.Current;
                // A new adapter is built on each call.
                TableInteractionTransitoryAdapter tableInteractionAdapter = new TableInteractionTransitoryAdapter(table, m_advisor, m_userInteractionConnection);
                return tableInteractionAdapter;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Other exception types, such as a failed cast, propagate.
                return null;
            }
		}
		
		/// <summary>
		/// Appends each table the schema reports to the enclosing iterator's list, in the order
		/// reported.
		/// </summary>
		private class AnonymousClassITableConsumer:ITableConsumer
		{
			private void  InitBlock(TableIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public TableIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private TableIterator enclosingInstance;
			
			public AnonymousClassITableConsumer(TableIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			virtual public void  consumeTable(ITable table)
			{
				Enclosing_Instance.m_tableVector.Add(table);
			}
		}
	}
}
