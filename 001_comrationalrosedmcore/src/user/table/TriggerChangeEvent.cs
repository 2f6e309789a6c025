/*
 * Event arguments carrying the trigger involved in a trigger change, read through the Trigger
 * property. That trigger may be null.
 */
using ITriggerInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITriggerInteraction;
using System;

namespace com.rational.rose.dm.core.user.table
{
	// This event is caused when the Trigger Name has been changed
	public class TriggerChangeEvent : System.EventArgs
	{
		public virtual ITriggerInteraction Trigger
		{
			get
			{
				return m_triggerInteractor;
			}
			
		}
		
		private ITriggerInteraction m_triggerInteractor;
		
		/// <summary>
		/// Creates the event with no trigger.
		/// </summary>
		public TriggerChangeEvent():this(null)
		{
		}
		
		public TriggerChangeEvent(ITriggerInteraction interactor)
		{
			m_triggerInteractor = interactor;
		}
		
		~TriggerChangeEvent()
		{
			m_triggerInteractor = null;
		}
	}
}
