using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.table;
namespace com.rational.rose.dm.core.user.table 
{
	/// <summary> The comment element of a key constraint
	/// 
	/// </summary>
	public class KeyConstraintComment:CommentElement
	{
		private IKeyConstraintInteraction m_keyConstraintInteractor;
		private KeyConstraintsPage m_propertyPage;
		
		/// <summary> Creates a new instance of a key constraint comment element
		/// </summary>
		/// <param name="theTabPage">  The page containing this element
		/// </param>
		/// <param name="elementPosition">  The position of this element
		/// </param>
		public KeyConstraintComment(KeyConstraintsPage theTabPage, System.Drawing.Point elementPosition):base(theTabPage, elementPosition)
		{
			m_propertyPage = theTabPage;
			// The comment is written back only when focus leaves the control, not on every
			// keystroke.
			Leave += new System.EventHandler(onCommentChanged);
			enableControls(false, false);
		}
		
		/// <summary> Loading data from the interactor
		/// </summary>
		/// <param name="interactor">  The interactor containing the data
		/// </param>
		public override void  load(IInteraction interactor)
		{
			// The interactor is stored before the control is enabled and filled, so that a Leave
			// raised meanwhile writes to the new constraint or, for null, to nothing.
			m_keyConstraintInteractor = (IKeyConstraintInteraction) interactor;
			if (interactor != null)
			{
				enableControls(true, false);
				Text = m_keyConstraintInteractor.Comment;
			}
			else
			{
				enableControls(false, false);
				clearControls();
			}
		}
		
		~KeyConstraintComment()
		{
			m_keyConstraintInteractor = null;
		}
		
		/// <summary> Event handler for changing the comment
		/// </summary>
		/// <param name="source">  The source data
		/// </param>
		/// <param name="event_Renamed">   Event type
		/// </param>
		private void  onCommentChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// With no constraint loaded, the edited text is discarded.
			if (m_keyConstraintInteractor != null)
				m_keyConstraintInteractor.Comment = Text;
		}
	}
}
