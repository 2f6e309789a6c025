using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.storedProcedure
{
    /// <summary>
    /// This class is specifically for the External Name.
    /// A name that the model rejects is replaced by the stored one.
    /// </summary>
    public class ExternalNameEditBox : EditBox
    {
        private System.Windows.Forms.Control m_control;
        private System.Windows.Forms.TextBox m_edit;
        private IStoredProcedureInteraction m_interactor;

        /// <summary>
        /// constructor for setting up the Name Edit Box
        ///</summary>
        /// <param name="theControl">the control on which to load the components</param>
        /// <param name="elementPosition">the X and Y coordinates for the element setup</param>
        public ExternalNameEditBox(Control theControl, Point elementPosition, int labelWidth, int labelHeight, int labelTabIndex, System.String labelText, bool islabelAutoSized, int editWidth, int editHeight, int editTabIndex, int labelEditSpace, bool isTabStop) : base(theControl, elementPosition, labelWidth, labelHeight, labelTabIndex, labelText, islabelAutoSized, editWidth, editHeight, editTabIndex, labelEditSpace, isTabStop)
        {
            // fetch and set the instance variables
            m_control = base.m_control;
            m_edit = base.m_edit;
            // Any text change marks the document changed, including text set during load, since
            // this handler is never detached.
            m_edit.TextChanged += new EventHandler(base.onDataChange);
            m_edit.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;

            // The name goes to the model only when focus leaves, not on each keystroke.
            m_edit.Leave += new EventHandler(onExternalNameChanged);

            // add the controls to the tab page
            m_control.Controls.Add(m_label);
            m_control.Controls.Add(m_edit);
        }

        /// <summary>
        /// method for loading the data for editing
        ///</summary>
        ///<param name="interactor">the current stored procedure interactor</param>
        public override void load(IInteraction interactor)
        {
            // get the interactor
            m_interactor = (IStoredProcedureInteraction) interactor;

            // set up the maximum length
            m_edit.MaxLength = m_interactor.queryMaxNameLength();

            // see if the selected interactor is changeable
            if (m_interactor.queryIsExternalNameChangeable() == false)
            {
                // When the model does not allow changes, the box is cleared rather than showing
                // the stored name.
                clearControls();
                enableControls(false, false);
            }
            else
            {
                m_edit.Text = m_interactor.ExternalName;
                enableControls(true, false);
            }
        }

        /// <summary>
        /// on change event
        /// </summary>
        protected internal virtual void onExternalNameChanged(System.Object source, System.EventArgs eve)
        {
            // If the model rejects the name, the box shows the stored name again instead of the
            // rejected text.
            try
            {
                // set the name
                m_interactor.ExternalName = m_edit.Text;
            }
            catch (System.Exception)
            {
                m_edit.Text = m_interactor.ExternalName;
            }
        }
    }
}
