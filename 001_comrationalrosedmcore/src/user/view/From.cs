/*
 * Builds a captioned group box on the given parent control that holds an available-tables element
 * and a view-members element, plus a message label that is shown instead of the box when the
 * interactor reports no FROM information. The constructor sizes and places everything from
 * resource-loader values, which have built-in defaults. It also wires the available-tables change
 * event to reload the view members, and the view-members change event to onDataChange. load
 * switches between the label and the box, then loads both child elements from the interactor.
 * enableControls passes its arguments on to both children.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.view
{

	/// <summary>
	/// Encapsulates the behavior and data of the "From" dialog box element 
	/// </summary>
	public class From : GUIElement
	{
		/// <summary>
		/// Only the group box height is reported; the message label is not counted, and FromPage
		/// uses this value to place the next element below the box.
		/// </summary>
		public virtual int Height
		{
			get
			{
				return m_groupBox.Height;
			}
			
		}
		private GroupBox m_groupBox;
		private AvailableTables m_availableTables;
		private ViewMembers m_viewMembers;
		private Label m_label;
		/// <summary>
		/// Kept from the constructor because the change handler receives no interactor but must
		/// reload the view members from one.
		/// </summary>
		private IViewInteraction m_interactor;
		
		/// <summary>
		/// From constructor 
		/// </summary>
		public From(Control theControl, System.Drawing.Point elementPosition, IViewInteraction interactor)
		{
			m_interactor = interactor;
			m_label = new Label();
			m_groupBox = new GroupBox();
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_groupBox.Location = new Point(elementPosition.X, elementPosition.Y);
			// Width follows the parent's client width less a delta: a client width of 400 with the
			// default delta of 10 gives 390. Height is fixed, 170 by default. The left-right
			// anchor keeps the box stretching with the parent.
			m_groupBox.Size = new Size(theControl.ClientSize.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROM_GRPBOX_WIDTH_DELTA, 10), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROM_GRPBOX_HEIGHT, 170));
			m_label.TabIndex = 2;
			m_groupBox.TabStop = false;
			m_groupBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			m_groupBox.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FROM_GROUPBOX_TEXT);
			// Both children are created inside the group box, so their positions are relative to
			// the box, not to the parent control.
			m_availableTables = new AvailableTables(m_groupBox, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROM_AVAILTBLS_POINT_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROM_AVAILTBLS_POINT_Y, 5)),  new EventHandler(onViewMemberChanged));
			m_viewMembers = new ViewMembers(m_groupBox, new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROM_VIEWMEMS_POINT_X, 5), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROM_VIEWMEMS_POINT_Y, 5)), new EventHandler(onDataChange));
			m_label.Location = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROM_LABEL_LOC_X, 107), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROM_LABEL_LOC_Y, 120));
			m_label.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROM_LABEL_SIZE_X, 227), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_FROM_LABEL_SIZE_Y, 79));
			m_label.TabIndex = 3;
			m_label.TabStop = false;
			m_label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FROM_TAB_NOT_AVAILABLE_MESSAGE_LABEL_TEXT);
			// The label goes on the parent rather than in the group box, so it can still show
			// while the box is hidden.
			theControl.Controls.Add(m_groupBox);
			theControl.Controls.Add(m_label);
		}
		
		/// <summary>
		/// Nothing to clear for this element
		/// </summary>
		public override void  clearControls()
		{
		}
		
		/// <summary>
		/// Enables or disables the controls of the element
		/// </summary>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_availableTables.enableControls(enable, readOnlyModel);
			m_viewMembers.enableControls(enable, readOnlyModel);
		}
		
		/// <summary>
		/// Load the existing information into the dialog box. 
		/// </summary>
		public override void  load(IInteraction interactor)
		{
			// FindForm is used directly, so load must only run once the element sits on a form.
			m_groupBox.FindForm().ActiveControl = m_groupBox;  
			// The cast requires an IViewInteraction; any other interactor type throws here.
			if (((IViewInteraction) interactor).queryIsFromInfoAvailable())
			{ 
				m_label.Visible = false;
				m_groupBox.Visible = true;
			}
			else
			{ 
				m_label.Visible = true;
				m_groupBox.Visible = false;
			}  
			// Both children load even when the box is hidden, so their contents are ready if it is
			// shown later.
			m_availableTables.load(interactor);
			m_viewMembers.load(interactor);
		}
		
		/// <summary>
		/// Reloads the view members when the available tables change. 
		/// </summary>
		private void  onViewMemberChanged(System.Object source, System.EventArgs event_Renamed)
		{
			// Reloads from the stored interactor, then raises the data-change notification so the
			// page learns of the edit.
			m_viewMembers.load(m_interactor);
			onDataChange();
		}
		static From()
		{
		}
	}
}
