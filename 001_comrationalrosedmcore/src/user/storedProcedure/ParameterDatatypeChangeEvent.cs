/*
 * Event data carrying the parameter interaction whose data type changed. ParameterDataType raises
 * it with the interaction it edits, after the new type is stored.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
namespace com.rational.rose.dm.core.user.storedProcedure
{
	public class ParameterDatatypeChangeEvent : EventArgs
	{
		virtual public IParameterInteraction ParameterInteraction
		{
			get
			{
				return m_typeInteractor;
			}

		}
		private IParameterInteraction m_typeInteractor;

		public ParameterDatatypeChangeEvent() : this(null)
		{
		}

		public ParameterDatatypeChangeEvent(IParameterInteraction interactor)
		{
			m_typeInteractor = interactor;
		}
		~ParameterDatatypeChangeEvent()
		{
			m_typeInteractor = null;
		}
	}
}
