/*
 * Edits the tablespace extent size with a caption and a numeric up-down limited to 0 to 32767.
 * load sets the control from the interaction while onDataChange is detached. Each later
 * ValueChanged signals a data change, but the value reaches the interaction only in onEditLeave,
 * when focus leaves the up-down. Until then the interaction keeps the old size. dispose releases
 * the up-down before calling the base dispose.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Drawing;

using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.tablespace
{
	public class ExtentSize : GUIElement
	{
		private struct ControlPropertyConsts_Fields{
			public readonly static int LABEL_WIDTH = 68;
			public readonly static int LABEL_HEIGHT = 13;
			public readonly static int LABEL_TAB_INDEX = 9;

			public readonly static int EDIT_WIDTH = 50;
			public readonly static int EDIT_HEIGHT = 21;
			public readonly static int EDIT_TAB_INDEX =10;


			/// <summary>
			/// The up-down's size below uses EDIT_WIDTH for its default width and UPDOWN_HEIGHT for
			/// its default height.
			/// </summary>
			public readonly static int UPDOWN_WIDTH = 16;
			public readonly static int UPDOWN_HEIGHT = 21;
			public readonly static int UPDOWN_TAB_INDEX =11;

		}

		private struct ElementConsts_Fields{
			public readonly static int LABEL_OFFSET_Y = 3;
			public readonly static int EDIT_OFFSET_X = 69;
		}
		
		private NumericUpDown m_upDown;
		private Label m_label;
		private ITablespaceInteraction m_interactor;
		/// <summary>
		/// Keeps the Leave handler as a field. It is added in the constructor and not removed in
		/// this class.
		/// </summary>
		private EventHandler m_onEditLeaveEventHandler;
		public virtual int Height
		{
			get
			{
				return m_upDown.Height;
			}
		}

		public ExtentSize(Control theTabPage, Point elementPosition)
		{
			m_label = new Label();
			m_upDown= new NumericUpDown();
            ResourceLoader resLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_label.Location = new Point(elementPosition.X, elementPosition.Y + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_EXTSIZE_LABEL_OFFSET_Y,ElementConsts_Fields.LABEL_OFFSET_Y));
			m_label.Size = new Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_EXTSIZE_LABEL_WIDTH,ControlPropertyConsts_Fields.LABEL_WIDTH),resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_EXTSIZE_LABEL_HEIGHT,ControlPropertyConsts_Fields.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.TabIndex = ControlPropertyConsts_Fields.LABEL_TAB_INDEX;
			m_label.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.EXTENT_SIZE_LABEL_TEXT);
			m_label.AutoSize = true;

			m_upDown.Location = new Point(elementPosition.X + resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_EXTSIZE_EDIT_OFFSET_X,ElementConsts_Fields.EDIT_OFFSET_X), elementPosition.Y);
			m_onEditLeaveEventHandler = new EventHandler(onEditLeave);
			// ValueChanged only signals that something changed; the value itself is written in
			// onEditLeave.
			m_upDown.ValueChanged   += new EventHandler(onDataChange);			
			m_upDown.Leave += m_onEditLeaveEventHandler;
			
			m_upDown.Size = new Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_EXTSIZE_UPDN_WIDTH,ControlPropertyConsts_Fields.EDIT_WIDTH), resLoader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_EXTSIZE_UPDN_HEIGHT,ControlPropertyConsts_Fields.UPDOWN_HEIGHT));
			m_upDown.TabIndex = ControlPropertyConsts_Fields.UPDOWN_TAB_INDEX;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
			// load fails for an extent size below 0 or above 32767. The upper bound also keeps the
			// int cast in onEditLeave in range.
			m_upDown.Minimum = 0;
			m_upDown.Maximum = 32767;
			m_upDown.ThousandsSeparator = false;

			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_upDown);
		}

		public override void  dispose()
		{
			m_upDown.Dispose();
			base.dispose();
		}
		public override void  clearControls()
		{
			// onDataChange is attached at this point, so resetting to 0 from another value also
			// signals a data change.
			m_upDown.Value = 0;
		}
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_upDown.Enabled = enable;
		}
		public override void  load(IInteraction interactor)
		{
			m_interactor = (ITablespaceInteraction) interactor;
			// Setting Value raises ValueChanged, so onDataChange is detached while loading; the
			// edit-leave handler is on Leave, not ValueChanged.
			m_upDown.ValueChanged -= new EventHandler(onDataChange);
			// Removing a newly created delegate works because delegates with the same target and
			// method compare equal. The handler is added back right after, so later user edits
			// raise onDataChange again.
			m_upDown.Value= m_interactor.ExtentSize;
			m_upDown.ValueChanged += new EventHandler(onDataChange);
		}
		~ExtentSize()
		{
			m_interactor = null;

		}

		private void  onEditLeave(Object source, System.EventArgs event_Renamed)
		{
				// Value is a decimal with no decimal places shown, so the cast keeps the whole
				// number. For example, typing 64 and tabbing away sets ExtentSize to 64.
				m_interactor.ExtentSize = (int)m_upDown.Value;

		}

	}
}
