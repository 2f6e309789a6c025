/*
 * Edits a column's comment through CommentElement. load sets the length limit and text from the
 * column interaction, and leaving the control writes the text back to Comment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction;

namespace com.rational.rose.dm.core.user.column
{
	public class GeneralComment:CommentElement
	{
		private IColumnInteraction m_interactor;
		
		public GeneralComment(TabPage theTabPage, Point elementPosition
			):base(theTabPage, elementPosition)
		{
			// The comment is saved only on Leave, and load must have run first because
			// onCommentChanged uses m_interactor.
			Leave += new EventHandler(onCommentChanged);
		}
		public override void  load(IInteraction interactor)
		{
			m_interactor = (IColumnInteraction) interactor;
			MaxLength = m_interactor.queryMaxCommentLength();
			Text = m_interactor.Comment;
		}
		~GeneralComment()
		{
			m_interactor = null;
		}

		private void onCommentChanged(System.Object source, System.EventArgs event_Renamed)
		{
			m_interactor.Comment = Text;
		}
	}
}
