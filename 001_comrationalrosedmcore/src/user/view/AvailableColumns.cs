/*
 * Builds a label, a list box and an Add button for listing a view's columns, at positions and
 * sizes looked up from resources. load shows all three controls when the view's
 * queryIsFromInfoAvailable is true and hides all three otherwise.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.view;

public class AvailableColumns : com.rational.rose.dm.core.user.foundation.GUIElement
{
	private System.Windows.Forms.Label m_label;
	private System.Windows.Forms.ListBox m_listBox;
	private System.Windows.Forms.Button m_addButton;
	private IViewInteraction m_interactor;
	
	public AvailableColumns(System.Windows.Forms.Control theControl, System.Drawing.Point elementPosition)
	{
		m_label = new System.Windows.Forms.Label();
		m_listBox = new System.Windows.Forms.ListBox();
		m_addButton = new System.Windows.Forms.Button();

		com.rational.rose.dm.util.resources.ResourceLoader resLoader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
		
		// Each lookup passes a literal next to its key. With those literals, the label's 13-pixel
		// height ends at y 32, two pixels above the list at y 34.
		m_label.Location = new System.Drawing.Point(resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_LABEL_LOC_X, 10), resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_LABEL_LOC_Y, 19));
		m_label.Size = new System.Drawing.Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_LABEL_SIZE_X, 100), resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_LABEL_SIZE_Y, 13));
		m_label.TabIndex = 0;
		m_label.TabStop = false;
		m_label.Text = "Available Columns:";
		
		// Anchored only top and left, so the list keeps its size when the container is resized.
		m_listBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
		m_listBox.Location = new System.Drawing.Point(resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_LISTBOX_LOC_X, 10), resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_LISTBOX_LOC_Y, 34));
		m_listBox.Size = new System.Drawing.Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_LISTBOX_SIZE_X, 198), resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_LISTBOX_SIZE_Y, 106));
		m_listBox.TabIndex = 5;
		// IntegralHeight false keeps the exact looked-up height instead of shrinking it to whole
		// rows; UseTabStops expands tab characters in item text.
		m_listBox.IntegralHeight = false;
		m_listBox.UseTabStops = true;

		m_addButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
		// With the literal values, the list spans x 10 to 208 and the button starts at x 215,
		// leaving 7 pixels between them.
		m_addButton.Location = new System.Drawing.Point(resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_ADDBTN_LOC_X, 215), resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_ADDBTN_LOC_Y, 35));
		m_addButton.Size = new System.Drawing.Size(resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_ADDBTN_SIZE_X, 75), resLoader.queryInteger(LocalizedResourcesConsts_Fields.VIEW_AVAILCOLS_ADDBTN_SIZE_Y, 23));
		m_addButton.TabIndex = 3;
		m_addButton.Text = "Add  >";
		
		theControl.Controls.Add(m_label);
		theControl.Controls.Add(m_listBox);
		theControl.Controls.Add(m_addButton);
	}
	
	public override void  clearControls()
	{
	}
	
	public override void  enableControls(bool enable, bool readOnlyModel)
	{
	}
	
	public override void  load(IInteraction interactor)
	{
		m_interactor = (com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction) interactor;
		// The interactor must be non-null here, unlike in Alias.load, and the three controls are
		// always shown or hidden together.
		if (m_interactor.queryIsFromInfoAvailable())
		{
			m_label.Visible = true;
			m_listBox.Visible = true;
			m_addButton.Visible = true;
		}
		else
		{
			m_label.Visible = false;
			m_listBox.Visible = false;
			m_addButton.Visible = false;
		}
	}
	
	private void  addToList(IViewColumnInteraction interactor)
	{
	}
}
