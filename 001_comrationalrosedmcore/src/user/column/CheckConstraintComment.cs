/*
 * Comment box on the check-constraints page, bound to one check-constraint interaction. load shows
 * the interaction's comment or clears and disables the box when given null. The text is written
 * back only when the edit box loses focus, through the Leave event that CommentElement exposes.
 */
using CheckConstraintsPage = com.rational.rose.dm.core.user.table.CheckConstraintsPage;
using System.Drawing;
using System.Windows.Forms;
namespace com.rational.rose.dm.core.user.column
{
	
	public class CheckConstraintComment:com.rational.rose.dm.core.user.foundation.CommentElement
	{

		private com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction m_interactor;
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction m_checkConstraintInteractor;
		private CheckConstraintsPage m_propertyPage;
		
		public CheckConstraintComment(CheckConstraintsPage theTabPage, System.Drawing.Point elementPosition):base(theTabPage, elementPosition)
		{
			
			m_propertyPage = theTabPage;
			// CommentElement's Leave holds a single handler, so adding this one replaces any
			// earlier handler.
			Leave += new System.EventHandler(onCommentChanged);
		}

		public override void load(com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction interactor)
		{
			// Any non-null interactor must implement ICheckConstraintInteraction, or the cast
			// throws.
			m_checkConstraintInteractor = (com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction) interactor;
			
			if (interactor != null)
			{
				// The second argument is always false here, so the box is never put into read-only
				// mode by this class.
				enableControls(true, false);
				Text = m_checkConstraintInteractor.Comment;
			}
			else
			{
				clearControls();
				enableControls(false, false);
			}
		}
		~CheckConstraintComment()
		{
			m_interactor = null;
			m_checkConstraintInteractor = null;
		}
		private void  onCommentChanged(object source, System.EventArgs event_Renamed)
		{
			// The null check covers focus leaving after load was called with null.
			if (m_checkConstraintInteractor != null)
				m_checkConstraintInteractor.Comment = Text;
		}
	}
}
