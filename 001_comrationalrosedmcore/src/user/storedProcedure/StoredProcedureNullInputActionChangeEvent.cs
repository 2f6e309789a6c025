/*
 * Event arguments holding one stored procedure interaction, passed in at construction and exposed
 * read-only through TypeInformationProcedure. Nothing else is stored, so handlers learn which
 * interaction changed but not what it changed from or to.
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
	public class StoredProcedureNullInputActionChangeEvent : EventArgs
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
		/// With no argument the stored interaction is null, and TypeInformationProcedure returns
		/// null for events built this way.
		/// </summary>
		public StoredProcedureNullInputActionChangeEvent() : this(null)
		{}

		public StoredProcedureNullInputActionChangeEvent(IStoredProcedureInteraction interactor)
		{
			m_storedProcedureInteractor = interactor;
		}

		~StoredProcedureNullInputActionChangeEvent()
		{
			m_storedProcedureInteractor = null;
		}
	}
}
