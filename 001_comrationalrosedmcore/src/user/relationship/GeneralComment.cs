/*
 * Binds a relationship's comment to the text element supplied by CommentElement. load caps the
 * length with queryMaxCommentLength and shows the interactor's Comment, and leaving the control
 * writes the text back to the interactor.
 */
namespace com.rational.rose.dm.core.user.relationship {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
        
    using com.rational.rose.dm.core.user.foundation;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements;
    
    public class GeneralComment : CommentElement {
        private IRelationshipInteraction m_interactor;

        public GeneralComment(System.Windows.Forms.TabPage theTabPage, System.Drawing.Point elementPosition) : base(theTabPage, elementPosition) 
        {
            // Written only on Leave, so edits reach the model when focus moves away. The Text
            // assignment in load does not raise Leave.
            Leave += new System.EventHandler(onCommentChanged);
        }

        public override void load(IInteraction interactor)
        {
            m_interactor = (IRelationshipInteraction) interactor;
            // The cap is taken from the interactor on every load, before the comment text is
            // shown.
            MaxLength = m_interactor.queryMaxCommentLength();
            Text = m_interactor.Comment;
        }

        ~GeneralComment()
        {
            m_interactor = null;
        }

        private void onCommentChanged(object source, System.EventArgs event_Renamed)
        {
            m_interactor.Comment = Text;
        }

    }
}
