using com.rational.rose.dm.core.collaboration.interaction.modelElements;
namespace com.rational.rose.dm.core.user.table
{
	using System;
	
	/// <summary> Event arguments carrying the key constraint interactor whose selection changed.
	/// </summary>
	public class KeyConstraintChangeEvent:EventArgs
	{
		/// <summary>	Method will query the key constraint interactor.
		/// </summary>
		/// <returns>	the key constraint interactor
		/// </returns>
		public virtual IKeyConstraintInteraction KeyConstraint
		{
			get
			{
				return m_keyConstraintInteractor;
			}			
		}
		private IKeyConstraintInteraction m_keyConstraintInteractor;
		
		
		/// <summary>	KeyConstraintChangeEvent Constructor.
		/// </summary>
		public KeyConstraintChangeEvent():this(null)
		{
		}
		
		/// <summary>	Method will construct a KeyConstraintChangeEvent.
		/// </summary>
		/// <param name="interactor">	The key constraint interactor of this event.
		/// </param>
		public KeyConstraintChangeEvent(IKeyConstraintInteraction interactor)
		{
			m_keyConstraintInteractor = interactor;
		}

		~KeyConstraintChangeEvent()
		{
			m_keyConstraintInteractor = null;
		}
	}
}
