using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	/// <summary>
	/// The comment element of a stored procedure.
	/// </summary>
	public class GeneralComment : CommentElement 
	{
		private IStoredProcedureInteraction m_interactor;
		public GeneralComment(TabPage theTabPage, Point elementPosition) : base(theTabPage, elementPosition)
		{
			// The comment goes to the model when focus leaves the element.
			Leave +=new EventHandler(onCommentChanged);
		}

		/// <summary>
		/// method for loading the data for editing
		///</summary>
		///<param name="interactor">the current stored procedure interactor</param>
		public override void load(IInteraction interactor)
		{
			// get the handler,if any
			m_interactor = (IStoredProcedureInteraction) interactor;
			m_interactor = (IStoredProcedureInteraction) interactor;
			// Sets the length limit from the model before the text, so the limit applies to what
			// the user types next.
			MaxLength = m_interactor.queryMaxCommentLength();
			Text = m_interactor.Comment;
		}
		~GeneralComment()
		{
			m_interactor = null;
		}

		/// <summary>
		/// the on Comment changed callback
		/// </summary>
		private void onCommentChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// set the comment based on the text
			m_interactor.Comment = Text;	
		}
	}
}
