/*
 * Event arguments that wrap a single stored procedure interaction, fixed by the constructor and
 * read back through TypeInformationProcedure. The arguments carry no previous or new value, so a
 * handler has to query the interaction itself.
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
	public class StoredProcedureParameterStyleChangeEvent : EventArgs
	{
		private IStoredProcedureInteraction m_storedProcedureInteractor;

		public virtual IStoredProcedureInteraction TypeInformationProcedure
		{
			get
			{
				return m_storedProcedureInteractor;
			}			
		}

		/// <summary>
		/// Chains to the one-argument constructor with null, so TypeInformationProcedure yields
		/// null unless an interaction is supplied.
		/// </summary>
		public StoredProcedureParameterStyleChangeEvent() : this(null)
		{}

		public StoredProcedureParameterStyleChangeEvent(IStoredProcedureInteraction interactor)
		{
			m_storedProcedureInteractor = interactor;
		}

		~StoredProcedureParameterStyleChangeEvent()
		{
			m_storedProcedureInteractor = null;
		}
	}
}
