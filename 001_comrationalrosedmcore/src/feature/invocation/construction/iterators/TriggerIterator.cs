/*
 * Copies the triggers of either a table or a view into a list through a shared callback consumer.
 * next then wraps each one in a transitory adapter together with the advisor and the user
 * interaction connection. hasMore advances the enumerator and must be called once before each
 * next.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using System;
	using System.Collections;
	
	public class TriggerIterator : ITriggerIterator, IElementIterator
	{
		/// <summary>
		/// Filled only during construction. The enumerator over it is taken afterwards, so later
		/// changes make iteration throw.
		/// </summary>
		internal ArrayList m_triggerVector = null;
		internal IEnumerator m_triggerEnumeration = null;
		internal IModelStoreInteractionAdvisor m_advisor = null;
		internal IUserInteractionConnection m_userInteractionConnection = null;
		
		/// <summary>
		/// Appends each trigger reported by the table or view to the enclosing iterator's list.
		/// </summary>
		private class TriggerConsumer:ITriggerConsumer
		{
			private void  InitBlock(TriggerIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public TriggerIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private TriggerIterator enclosingInstance;
			
			public TriggerConsumer(TriggerIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			virtual public void  consumeTrigger(ITrigger trigger)
			{
				Enclosing_Instance.m_triggerVector.Add(trigger);
			}
		}
		
		public TriggerIterator(ITable table, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_triggerVector = new ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			TriggerIterator.TriggerConsumer aTriggerConsumer = new TriggerIterator.TriggerConsumer(this);
			// Exceptions here are discarded without printing. The triggers collected before a
			// failure are still iterated, and a failure at the start leaves the iterator empty.
			try
			{
				table.enumerateTriggers(aTriggerConsumer);
			}
			catch (System.Exception)
			{
			}
			m_triggerEnumeration = m_triggerVector.GetEnumerator();
		}
		
		/// <summary>
		/// Follows the same steps as the table constructor but enumerates the view's triggers.
		/// </summary>
		public TriggerIterator(IView view, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_triggerVector = new ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			TriggerIterator.TriggerConsumer aTriggerConsumer = new TriggerIterator.TriggerConsumer(this);
			try
			{
				view.enumerateTriggers(aTriggerConsumer);
			}
			catch (System.Exception)
			{
			}
			m_triggerEnumeration = m_triggerVector.GetEnumerator();
		}
		
		public virtual bool hasMore()
		{
			return m_triggerEnumeration.MoveNext();
		}
		
		public virtual ITriggerInteraction next()
		{
            try
            {
                ITrigger trigger = (ITrigger)m_triggerEnumeration.Current;
                // A new adapter is built on each call.
                TriggerInteractionTransitoryAdapter triggerInteractionAdapter = new TriggerInteractionTransitoryAdapter(trigger, m_advisor, m_userInteractionConnection);
                return triggerInteractionAdapter;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only ArgumentOutOfRangeException becomes null; other exceptions propagate.
                return null;
            }
		}
	}
}
