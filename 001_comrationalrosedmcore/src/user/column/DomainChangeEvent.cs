/*
 * Event arguments that carry the column interaction whose domain changed. The parameterless
 * constructor leaves Column null.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction;

namespace com.rational.rose.dm.core.user.column
{
	public class DomainChangeEvent:System.EventArgs
	{
		virtual public IColumnInteraction Column
		{
			get
			{
				return m_columnInteractor;
			}
			
		}
		private IColumnInteraction m_columnInteractor;
		
		public DomainChangeEvent():this((IColumnInteraction) null)
		{
		}
		public DomainChangeEvent(IColumnInteraction interactor)
		{
			m_columnInteractor = interactor;
		}
		~DomainChangeEvent()
		{
			m_columnInteractor = null;
		}
	}

}
