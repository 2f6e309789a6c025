/*
 * Label over a drop-down list of the databases the transformer offers, tied to the transformer's
 * TargetDatabase. load clears both the combo box and the m_databases list and refills them in step
 * from the database iterator. It then selects the current target by name, with the selection
 * handler detached throughout. A user selection runs onDatabaseChanged, which looks up the
 * database at the chosen index, stores it as the target and reports a data change. Bounds covers
 * the label and the list together, so the page can place the next element below.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.user.transform.toDM;

/// <summary>
/// Label and list of the databases the new tables are defined for.
/// </summary>
internal class TargetDatabaseName : com.rational.rose.dm.core.user.foundation.GUIElement
{
	/// <summary>
	/// Bounds cover the label stacked over the list, so the page can place the next element below.
	/// </summary>
	public override System.Drawing.Rectangle Bounds
	{
		get
		{
			// The union spans from the label's top to the list's bottom, and from their leftmost
			// to their rightmost edge.
			return System.Drawing.Rectangle.Union(m_label.Bounds, m_databaseName.Bounds);
		}
	}
	
	private System.Windows.Forms.Label m_label;
	private System.Windows.Forms.ComboBox m_databaseName;
	/// <summary>
	/// Parallel to the combo box items: index i in one is index i in the other, which is how
	/// onDatabaseChanged finds the object.
	/// </summary>
	private System.Collections.ArrayList m_databases;
	private IOMTransformerInteraction m_transformer;
	private System.EventHandler m_selectionChangedHandler;
	
	public TargetDatabaseName(com.rational.rose.dm.core.user.foundation.PropertyPage containingPage, System.Drawing.Rectangle startingPosition)
	{
		com.rational.rose.dm.util.resources.ResourceLoader resLoader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
		m_databases = new System.Collections.ArrayList();
		
		m_label = new System.Windows.Forms.Label();
		m_label.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.TARGET_DATABASE_LABEL_TEXT);
		m_label.Left = startingPosition.X;
		m_label.Top = startingPosition.Y;
		m_label.Width = startingPosition.Width;
		
		m_databaseName = new System.Windows.Forms.ComboBox();
		// DropDownList allows no typed text, so the user can only pick a loaded name.
		m_databaseName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		m_databaseName.Left = startingPosition.X;
		// The list starts one label height below startingPosition.Y.
		m_databaseName.Top = startingPosition.Y + m_label.Height;
		m_databaseName.Width = startingPosition.Width;
		m_databaseName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		m_databaseName.SelectedIndexChanged += m_selectionChangedHandler = new System.EventHandler(onDatabaseChanged);
		
		containingPage.Controls.Add(m_label);
		containingPage.Controls.Add(m_databaseName);
	}
	
	public override void  load(IInteraction interactor)
	{
		m_transformer = (IOMTransformerInteraction) interactor;
		// Detached so that clearing and refilling the items, and presetting the selection, do not
		// write TargetDatabase or report a change.
		m_databaseName.SelectedIndexChanged -= m_selectionChangedHandler;
		m_databaseName.Items.Clear();
		// Both collections are cleared together so that the indexes stay aligned.
		m_databases.Clear();
		IDatabaseIterator databases = m_transformer.queryAllAvailableDatabases();
		while (databases.hasMore())
		{
			IDatabaseInteraction database = databases.next();
			m_databases.Add(database);
			m_databaseName.Items.Add(database.Name);
		}
		if (m_transformer.TargetDatabase != null)
			m_databaseName.SelectedIndex = m_databaseName.FindStringExact(m_transformer.TargetDatabase.Name);
		m_databaseName.SelectedIndexChanged += m_selectionChangedHandler;
	}
	
	private void  onDatabaseChanged(object source, System.EventArgs event_Renamed)
	{
		// A selection of -1 (none) is skipped.
		if (m_databaseName.SelectedIndex >= 0)
		{
			// For example, with items [X, Y, Z], choosing Z gives index 2, and m_databases[2]
			// becomes the target.
			m_transformer.TargetDatabase = (IDatabaseInteraction) m_databases[m_databaseName.SelectedIndex];
			onDataChange();
		}
	}
}
