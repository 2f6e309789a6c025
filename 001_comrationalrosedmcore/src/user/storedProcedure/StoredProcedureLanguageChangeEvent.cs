/*
 * Event arguments that carry one stored procedure interaction, set once in the constructor and
 * then only readable through StoredProcedureInteraction. No other state is kept, so a handler
 * learns which interaction raised the event but not the old or new value.
 */
using System;
using com.rational.rose.dm.util.collections ;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources ;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.user.table;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	public class StoredProcedureLanguageChangeEvent : EventArgs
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
		/// The parameterless form chains to the other constructor with null, so handlers must allow
		/// for a null interaction.
		/// </summary>
		public StoredProcedureLanguageChangeEvent() : this(null)
		{}

		public StoredProcedureLanguageChangeEvent(IStoredProcedureInteraction interactor)
		{
			m_storedProcedureInteractor = interactor;
		}

		~StoredProcedureLanguageChangeEvent()
		{
			m_storedProcedureInteractor = null;
		}
	}
}
