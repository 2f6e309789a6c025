/*
 * Shows and edits a tablespace's prefetch size as a captioned NumericUpDown bounded to 0 through
 * 32767, placed on the given parent at offsets from elementPosition, with sizes and text from the
 * resource loader. load copies the interactor's value into the control with change notification
 * suppressed. After that, every value change calls onDataChange, but the interactor is updated
 * only when focus leaves the control, in onEditLeave. dispose releases the up-down before the base
 * cleanup.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.tablespace 
{
	public class PrefetchSize : GUIElement
	{

		public PrefetchSize(Control theTabPage, Point elementPosition)
			: base()
		{
			// create controls
			m_label = new Label();
			m_upDown = new NumericUpDown();

			ResourceLoader loader = (ResourceLoader)GUIResources.queryGUIResources().queryResourceLoader();

			// Manage Label
			m_label.Location = new Point(elementPosition.X,
										 elementPosition.Y +
										 loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_FETCHSIZE_LABEL_OFFSET_Y,
															 ElementConsts.LABEL_OFFSET_Y));
			m_label.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_FETCHSIZE_LABEL_WIDTH,
														ControlPropertyConsts.LABEL_WIDTH),
									loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_FETCHSIZE_LABEL_HEIGHT,
														ControlPropertyConsts.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.TabIndex = ControlPropertyConsts.LABEL_TAB_INDEX;
			m_label.Text = loader.queryString(LocalizedResourcesConsts_Fields.PREFETCH_SIZE_LABEL_TEXT);
			m_label.AutoSize = true;
			
			// Manage Prefetch Size
			m_onEditLeaveEventHandler = new EventHandler(onEditLeave);
			// Every ValueChanged, arrow clicks included, marks the data as changed; storing the
			// value waits for Leave.
			m_upDown.ValueChanged += new EventHandler(onDataChange);
			m_upDown.Leave += m_onEditLeaveEventHandler;
			m_upDown.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_FETCHSIZE_EDIT_WIDTH,
														 ControlPropertyConsts.EDIT_WIDTH),
									 loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_FETCHSIZE_EDIT_HEIGHT,
														 ControlPropertyConsts.EDIT_HEIGHT));

			m_upDown.Location = new Point(elementPosition.X + 
										  loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_FETCHSIZE_EDIT_OFFSET_X,
															  ElementConsts.EDIT_OFFSET_X),
										  elementPosition.Y);
			// This second Size assignment replaces the one above, so the UPDN resource keys decide
			// the final size.
			m_upDown.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_FETCHSIZE_UPDN_WIDTH,
														 ControlPropertyConsts.EDIT_WIDTH),
									 loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_FETCHSIZE_UPDN_HEIGHT,
														 ControlPropertyConsts.UPDOWN_HEIGHT));
			m_upDown.TabIndex = ControlPropertyConsts.UPDOWN_TAB_INDEX;
			m_upDown.Minimum = new Decimal(0);
			// Setting Value outside Minimum and Maximum throws ArgumentOutOfRangeException, so
			// load needs an interactor value in 0 through 32767.
			m_upDown.Maximum = new Decimal(32767);
			m_upDown.ThousandsSeparator = false;

			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_upDown);
		}

		public override void dispose()
		{
			m_upDown.Dispose();
			base.dispose();	
		}
		
		/// <summary>
		/// Resets to 0, the minimum; with ValueChanged attached, this also calls onDataChange when
		/// the value was not already 0.
		/// </summary>
		public override void clearControls()
		{
			m_upDown.Value = new decimal(0);
		}

		public override void enableControls(bool enable, bool readOnlyModel)
		{
			m_upDown.Enabled = enable;
		}

		public override void load(IInteraction interactor)
		{
			m_interactor = (ITablespaceInteraction)interactor;

			// Setting Value raises ValueChanged, so onDataChange is detached while loading; the
			// edit-leave handler is on Leave, not ValueChanged.
			m_upDown.ValueChanged -= new EventHandler(onDataChange);
			m_upDown.Value = new decimal(m_interactor.PrefetchSize);
			m_upDown.ValueChanged += new EventHandler(onDataChange);
		}

		~PrefetchSize()
		{
			m_interactor = null;
		}

		/// <summary>
		/// The cast of the decimal to int cannot overflow, because Maximum caps the value at 32767.
		/// </summary>
		private void onEditLeave(object source, EventArgs @event)
		{
			m_interactor.PrefetchSize = (int) m_upDown.Value;
		}

		private NumericUpDown m_upDown;
		private Label m_label;
		private ITablespaceInteraction m_interactor;
		private System.EventHandler m_onEditLeaveEventHandler;


		private struct ControlPropertyConsts
		{
			//labels
			public static readonly int LABEL_WIDTH = 68;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int LABEL_TAB_INDEX = 13;

			//textboxes
			public static readonly int EDIT_WIDTH = 50;
			public static readonly int EDIT_HEIGHT = 21;
			public static readonly int EDIT_TAB_INDEX = 14;

			//updown
			public static readonly int UPDOWN_WIDTH = 16;
			public static readonly int UPDOWN_HEIGHT = 21;
			public static readonly int UPDOWN_TAB_INDEX = 16;
		}

		private struct ElementConsts
		{
			//labels
			public static readonly int LABEL_OFFSET_Y = 3;

			//textboxes
			public static readonly int EDIT_OFFSET_X = 69;
		}

		public virtual int Height
		{
			get { return m_upDown.Height; }
		}
	}
}
