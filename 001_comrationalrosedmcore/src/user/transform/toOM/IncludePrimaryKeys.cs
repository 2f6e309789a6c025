/*
 * Binds one check box to the IncludePrimaryKeys flag of an IDMTransformerInteraction. load copies
 * the flag into the box with the change handler unhooked. Afterwards every click inverts the flag
 * on the interaction and calls onDataChange. Box and flag therefore stay in step only while all
 * changes go through this handler.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.transform.toOM;

internal class IncludePrimaryKeys : com.rational.rose.dm.core.user.foundation.GUIElement
{
	public override System.Drawing.Rectangle Bounds
	{
		get
		{
			return m_includePK.Bounds;
		}
		
	}
	
	/// <summary>
	/// Held so the same delegate instance can be removed and re-added around load.
	/// </summary>
	private System.EventHandler m_changeHandler;
	
	private System.Windows.Forms.CheckBox m_includePK;
	private com.rational.rose.dm.core.collaboration.interaction.modelElements.IDMTransformerInteraction m_transformer;
	
	public IncludePrimaryKeys(com.rational.rose.dm.core.user.foundation.PropertyPage containingPage, System.Drawing.Rectangle startingPosition)
	{
		com.rational.rose.dm.util.resources.ResourceLoader resLoader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
		
		m_includePK = new System.Windows.Forms.CheckBox();
		m_includePK.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.INCLUDE_PRIMARY_KEYS_LABEL_TEXT);
		m_includePK.Left = startingPosition.X;
		m_includePK.Top = startingPosition.Y;
		m_includePK.Width = startingPosition.Width;
		m_includePK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		
		m_includePK.CheckedChanged += m_changeHandler = new System.EventHandler(onIncludePKChanged);
		
		containingPage.Controls.Add(m_includePK);
	}
	
	public override void  load(IInteraction interactor)
	{
		// Without the unhook, setting Checked to a different value would fire onIncludePKChanged
		// and invert the flag just read; for example, true would become false.
		m_includePK.CheckedChanged -= m_changeHandler;
		m_transformer = (com.rational.rose.dm.core.collaboration.interaction.modelElements.IDMTransformerInteraction) interactor;
		m_includePK.Checked = m_transformer.IncludePrimaryKeys;
		m_includePK.CheckedChanged += m_changeHandler;
	}
	
	~IncludePrimaryKeys()
	{
	}
	
	private void  onIncludePKChanged(object source, System.EventArgs event_Renamed)
	{
		// Since we initialize from the DB, we can't trust the value of the CheckBox
		// because it, by default, always shows up false.
		m_transformer.IncludePrimaryKeys = !m_transformer.IncludePrimaryKeys;
		onDataChange();
	}
}
