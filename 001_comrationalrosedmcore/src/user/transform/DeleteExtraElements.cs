/*
 * Shows one check box on a property page that mirrors the transformer's DeleteExtraElementsInDest
 * flag. The constructor places the box and adds it to the page. load binds the box to an
 * ITransformerInteraction and copies the flag in. After that, each user toggle flips the flag on
 * the interaction and reports the change through onDataChange.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.transform;

public class DeleteExtraElements : com.rational.rose.dm.core.user.foundation.GUIElement
{
	public override System.Drawing.Rectangle Bounds
	{
		get
		{
			return m_deleteExtraElements.Bounds;
		}
		
	}
	
	/// <summary>
	/// Kept so that load can detach and reattach the same delegate instance that the constructor
	/// subscribed.
	/// </summary>
	private System.EventHandler m_changeHandler;
	
	private System.Windows.Forms.CheckBox m_deleteExtraElements;
	private com.rational.rose.dm.core.collaboration.interaction.modelElements.ITransformerInteraction m_transformer;
	
	public DeleteExtraElements(com.rational.rose.dm.core.user.foundation.PropertyPage containingPage, System.Drawing.Rectangle startingPosition)
	{
		com.rational.rose.dm.util.resources.ResourceLoader resLoader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();

		m_deleteExtraElements = new System.Windows.Forms.CheckBox();
		m_deleteExtraElements.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.DELETE_EXTRA_ELEMENTS_LABEL_TEXT);
		m_deleteExtraElements.Left = startingPosition.X;
		m_deleteExtraElements.Top = startingPosition.Y;
		m_deleteExtraElements.Width = startingPosition.Width;
		m_deleteExtraElements.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		
		m_deleteExtraElements.CheckedChanged += m_changeHandler = new System.EventHandler(onDeleteExtraElementsChanged);
		
		containingPage.Controls.Add(m_deleteExtraElements);
	}
	
	public override void  load(IInteraction interactor)
	{
		// The handler is detached while Checked is set because it flips the model flag instead of
		// reading the box. With a flag of true and a fresh unchecked box, leaving the handler
		// attached would turn the flag to false during load.
		m_deleteExtraElements.CheckedChanged -= m_changeHandler;
		m_transformer = (com.rational.rose.dm.core.collaboration.interaction.modelElements.ITransformerInteraction) interactor;
		m_deleteExtraElements.Checked = m_transformer.DeleteExtraElementsInDest;
		m_deleteExtraElements.CheckedChanged += m_changeHandler;
	}
	
	~DeleteExtraElements()
	{
	}
	
	/// <summary>
	/// load must have run before the first toggle, since m_transformer is read here.
	/// </summary>
	private void  onDeleteExtraElementsChanged(object source, System.EventArgs event_Renamed)
	{
		// Since we initialize from the DB, we can't trust the value of the CheckBox
		// because it, by default, always shows up false.
		m_transformer.DeleteExtraElementsInDest = !m_transformer.DeleteExtraElementsInDest;
		onDataChange();
	}
}
