/*
 * Event arguments carrying the stored procedure interaction given to the constructor, readable but
 * not replaceable through StoredProcedureInteraction. No old or new value travels with the event.
 */
using System;
using com.rational.rose.dm.util.collections ;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources ;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.shared.elementAttributes;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	public class StoredProcedureTypeChangeEvent : EventArgs
	{
		private IStoredProcedureInteraction m_storedProcedureInteractor;

		public virtual IStoredProcedureInteraction StoredProcedureInteraction
		{
			get
			{
				return m_storedProcedureInteractor;
			}			
		}

		/// <summary>
		/// Passing nothing stores null, so readers of StoredProcedureInteraction must be ready for
		/// a null result.
		/// </summary>
		public StoredProcedureTypeChangeEvent() : this(null)
		{}

		public StoredProcedureTypeChangeEvent(IStoredProcedureInteraction interactor)
		{
			m_storedProcedureInteractor = interactor;
		}

		~StoredProcedureTypeChangeEvent()
		{
			m_storedProcedureInteractor = null;
		}
	}
}
