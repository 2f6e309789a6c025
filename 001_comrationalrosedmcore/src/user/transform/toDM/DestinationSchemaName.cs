/*
 * Label over a drop-down list of the schemas the transformer offers, tied to the transformer's
 * DestinationSchema. load fills the combo box with schema names and fills m_schemas with the
 * schema interactions at the same indexes. It then selects the current destination by name, all
 * with the selection handler detached. When the user picks an entry, onSchemaChanged maps the
 * index back to its schema and stores it on the transformer. Bounds unions both controls so the
 * page can stack the next element underneath.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.user.transform.toDM;

/// <summary>
/// Label and list of the schemas the transformation can write the tables into.
/// </summary>
internal class DestinationSchemaName : com.rational.rose.dm.core.user.foundation.GUIElement
{
	/// <summary>
	/// Bounds cover the label stacked over the list, so the page can place the next element below.
	/// </summary>
	public override System.Drawing.Rectangle Bounds
	{
		get
		{
			// For example, a label at y=5 that is 23 high and a list at y=28 that is 21 high give
			// a rectangle at y=5 that is 44 high.
			return System.Drawing.Rectangle.Union(m_label.Bounds, m_schemaName.Bounds);
		}
	}
	
	private System.Windows.Forms.Label m_label;
	private System.Windows.Forms.ComboBox m_schemaName;
	/// <summary>
	/// Holds schema interactions in the combo box's item order, so an item index finds its schema.
	/// </summary>
	private System.Collections.ArrayList m_schemas;
	private IOMTransformerInteraction m_transformer;
	private System.EventHandler m_selectionChangedHandler;
	
	public DestinationSchemaName(com.rational.rose.dm.core.user.foundation.PropertyPage containingPage, System.Drawing.Rectangle startingPosition)
	{
		com.rational.rose.dm.util.resources.ResourceLoader resLoader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
		m_schemas = new System.Collections.ArrayList();
		
		m_label = new System.Windows.Forms.Label();
		m_label.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.DESTINATION_SCHEMA_NAME_LABEL_TEXT);
		m_label.Left = startingPosition.X;
		m_label.Top = startingPosition.Y;
		m_label.Width = startingPosition.Width;
		
		m_schemaName = new System.Windows.Forms.ComboBox();
		// DropDownList allows no typed text, so the user can only pick a loaded name.
		m_schemaName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		m_schemaName.Left = startingPosition.X;
		// The list goes directly under the label, using the label's current height.
		m_schemaName.Top = startingPosition.Y + m_label.Height;
		m_schemaName.Width = startingPosition.Width;
		m_schemaName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		m_schemaName.SelectedIndexChanged += m_selectionChangedHandler = new System.EventHandler(onSchemaChanged);
		
		containingPage.Controls.Add(m_label);
		containingPage.Controls.Add(m_schemaName);
	}
	
	public override void  load(IInteraction interactor)
	{
		m_transformer = (IOMTransformerInteraction) interactor;
		// Detached while the items are cleared and reselected, so these changes do not overwrite
		// DestinationSchema.
		m_schemaName.SelectedIndexChanged -= m_selectionChangedHandler;
		m_schemaName.Items.Clear();
		m_schemas.Clear();
		ISchemaIterator schemas = m_transformer.queryAllAvailableSchemas();
		while (schemas.hasMore())
		{
			ISchemaInteraction schema = schemas.next();
			m_schemas.Add(schema);
			m_schemaName.Items.Add(schema.Name);
		}
		if (m_transformer.DestinationSchema != null)
			m_schemaName.SelectedIndex = m_schemaName.FindStringExact(m_transformer.DestinationSchema.Name);
		m_schemaName.SelectedIndexChanged += m_selectionChangedHandler;
	}
	
	private void  onSchemaChanged(object source, System.EventArgs event_Renamed)
	{
		// SelectedIndex is -1 when nothing is selected, and that case changes nothing.
		if (m_schemaName.SelectedIndex >= 0)
		{
			// For example, with items [A, B] and m_schemas [a, b], picking B gives index 1, so b
			// becomes the destination.
			m_transformer.DestinationSchema = (ISchemaInteraction) m_schemas[m_schemaName.SelectedIndex];
			onDataChange();
		}
	}
}
