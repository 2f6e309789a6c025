using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using System.Drawing;

namespace com.rational.rose.dm.core.user.storedProcedureContainer
{
	/// <summary>
	/// Comment label and a multi-line edit box on the container General tab, placed below the
	/// controls above it.
	/// </summary>
	public class GeneralComment : GUIElement
	{
		private TextBox 								m_edit;
		private Label									m_label;
		private EventHandler							m_onLeaveCommentHandler;
		private IStoredProcedureContainerInteraction	m_storedProcedureContainerInteractor;

		private struct  ControlPropertyConsts
		{
			// the dimensions for the labels
			public static readonly int LABEL_WIDTH = 308;
			public static readonly int LABEL_HEIGHT = 13;

			// tab indexes for our label and edit
			public static readonly int LABEL_TAB_INDEX = 39;
			public static readonly int EDIT_TAB_INDEX = 40;
		}

		private struct ElementConsts
		{
			public static readonly int EDIT_WIDTH_DELTA = 10;
			public static readonly int EDIT_HEIGHT_DELTA = 6;
			public static readonly int EDIT_OFFSET_Y = 2;
		}

		public GeneralComment(TabPage theTabPage, Point elementPosition)
		{
			// create our controls
			m_label = new Label();
			m_edit = new TextBox();

			// get a reference to our resource loader
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// keeps track of the current "focus" point for locating controls on this tab (ref: MSDN)
			Point currentElement = new Point();

			// setup the label
			m_label.Location = elementPosition;
			// Each size comes from localized resources and falls back to the constant when no
			// resource is set.
			m_label.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENCMNT_LABEL_WIDTH, ControlPropertyConsts.LABEL_WIDTH),
									resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENCMNT_LABEL_HEIGHT, ControlPropertyConsts.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.TabIndex = ControlPropertyConsts.LABEL_TAB_INDEX;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.COMMENT_LABEL_TEXT);
			m_label.AutoSize = true;

			// setup the edit
			currentElement = elementPosition;
			// The edit is placed one label height plus a small gap below the label; for example,
			// 13 + 2 puts it 15 pixels lower.
			currentElement.Y += resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENCMNT_LABEL_HEIGHT, ControlPropertyConsts.LABEL_HEIGHT) +
								resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENCMNT_EDIT_OFFSET_Y, ElementConsts.EDIT_OFFSET_Y);
			// Only the local copy of the parameter changes, so the caller's position is not moved.
			elementPosition = currentElement;

			// Anchored on all four sides so the edit grows with the page when the dialog is
			// resized.
			m_edit.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			m_edit.Location = new Point(currentElement.X, currentElement.Y);
			m_edit.ScrollBars = (ScrollBars.Vertical);
			m_edit.Multiline = (true);
			// The edit fills the rest of the page; with a 300x400 page and the edit at Y=49, the
			// size is 290 x 345.
			m_edit.Size = new Size(theTabPage.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENCMNT_EDIT_WIDTH_DELTA, ElementConsts.EDIT_WIDTH_DELTA), 
								   theTabPage.Height - currentElement.Y - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENCMNT_EDIT_HEIGHT_DELTA, ElementConsts.EDIT_HEIGHT_DELTA));

			m_edit.TabIndex = ControlPropertyConsts.EDIT_TAB_INDEX;
			// The comment is written to the model only when focus leaves the edit, not on every
			// keystroke, while TextChanged still marks the page as changed.
			m_edit.Leave += m_onLeaveCommentHandler = new EventHandler(onCommentChanged);
			m_edit.TextChanged += new EventHandler(onDataChange);
			// Lets Enter add a new line instead of pressing the dialog's default button.
			m_edit.AcceptsReturn = true;

			// add the controls to the tab page
			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_edit);
		}

		// purpose : GUIElementAttribute implementation method
		// comments: none
		public override void init()
		{
		}


		// purpose : GUIElementAttribute implementation method
		// comments: GUIElementAttribute implementation method
		public override void load(IInteraction interactor)
		{
			// The cast throws if the interactor is not a stored procedure container.
			m_storedProcedureContainerInteractor = (IStoredProcedureContainerInteraction)interactor;

			// load the comment
			m_edit.Text = m_storedProcedureContainerInteractor.Comment;
		}

		// purpose : event handler
		// comments: called when the comment is changed.
		private void onCommentChanged(Object source, EventArgs event_Renamed)
		{
			// update the container's comment
			m_storedProcedureContainerInteractor.Comment = m_edit.Text;
		}
	}
}
