/*
 * Binds an index's Comment to the CommentElement base control on an IndexPage. load copies the
 * interactor's comment into the control's Text and enables it whenever an interactor is given,
 * without asking whether the comment may change, and leaving the control writes its Text back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.database;

namespace com.rational.rose.dm.core.user.table {
	public class IndexComment : com.rational.rose.dm.core.user.foundation.CommentElement {
		private IIndexInteraction m_indexInteractor;
		private IndexPage m_propertyPage;

		public IndexComment(IndexPage theTabPage, Point elementPosition):base(theTabPage, elementPosition) {
			m_propertyPage = theTabPage;
			this.Leave += new EventHandler(this.onCommentChanged);
			enableControls(false, false);
		}

		public override void load(IInteraction interactor) {
			m_indexInteractor = (IIndexInteraction)interactor;
			if (interactor != null) {
				enableControls(true, false);
				this.Text = m_indexInteractor.Comment;
			} else {
				enableControls(false, false);
				this.clearControls();
			}
		}

		~IndexComment() {
			m_indexInteractor = null;
		}

		/// <summary>
		/// Runs on Leave, so edits reach the interactor only when focus moves away; with no
		/// interactor loaded they are dropped.
		/// </summary>
		private void onCommentChanged(object source, EventArgs event_Renamed) {
			if (m_indexInteractor != null) {
				m_indexInteractor.Comment = this.Text;
			}
		}
	}
}
