using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.view
{
	
	/// <summary> ViewMemberChangeEvent
	/// Event data indicating that a table or view has been added to, or removed from,
	/// the view members list in the view specification window
	/// </summary>
	
	public class ViewMemberChangeEvent:System.EventArgs
	{
		/// <summary>
		/// May be null when the event is built with the parameterless constructor; handlers reading
		/// Entity must allow for that.
		/// </summary>
		private IEntityInteraction m_interactor;

		public virtual IEntityInteraction Entity
		{
			get
			{
				return m_interactor;
			}
			
		}
		
		/// <summary> Class contstructor with no parameters</summary>
		
		public ViewMemberChangeEvent():this((IEntityInteraction) null)
		{
		}
		
		/// <summary> Class contstructor with interactor parameter </summary>
		/// <param name="interactor">The view being changed</param>
		
		public ViewMemberChangeEvent(IEntityInteraction interactor)
		{
			this.m_interactor = interactor;
		}
		
		/// <summary>
		/// The finalizer only drops the reference and frees no other resource.
		/// </summary>
		~ViewMemberChangeEvent()
		{
			m_interactor = null;
		}
	}
}
