/*
 * Places a label with a text box below it for editing the transformer's name prefix. load fills
 * the box from ITransformerInteraction.Prefix. The value is written back only when the box loses
 * focus, not on each keystroke.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.transform;

public class NamePrefix : com.rational.rose.dm.core.user.foundation.GUIElement
{
	public override System.Drawing.Rectangle Bounds
	{
		get
		{
			// Stacks the label and the box. With a label 23 pixels tall and a box 20 tall, the
			// height is 43 and the width is the wider of the two. It assumes both share the left
			// edge set in the constructor.
			var rect = new System.Drawing.Rectangle();
			rect.X = m_prefixLabel.Left;
			rect.Y = m_prefixLabel.Top;
			rect.Width = System.Math.Max(m_prefixLabel.Width, m_prefix.Width);
			rect.Height = m_prefixLabel.Height + m_prefix.Height;
			return rect;
		}
		
	}
	
	private System.Windows.Forms.TextBox m_prefix;
	private System.Windows.Forms.Label m_prefixLabel;
	private com.rational.rose.dm.core.collaboration.interaction.modelElements.ITransformerInteraction m_transformer;
	
	public NamePrefix(com.rational.rose.dm.core.user.foundation.PropertyPage containingPage, System.Drawing.Rectangle startingPosition)
	{
		com.rational.rose.dm.util.resources.ResourceLoader resLoader = com.rational.rose.dm.core.user.GUIResources.queryGUIResources().queryResourceLoader();
		
		m_prefixLabel = new System.Windows.Forms.Label();
		m_prefixLabel.Text = resLoader.queryString(LocalizedResourcesConsts_Fields.PREFIX_TEXT);
		m_prefixLabel.Left = startingPosition.X;
		m_prefixLabel.Top = startingPosition.Y;
		
		m_prefix = new System.Windows.Forms.TextBox();
		m_prefix.Left = startingPosition.X;
		// Offset by the label's height so the box sits directly beneath it, which Bounds relies
		// on.
		m_prefix.Top = startingPosition.Y + m_prefixLabel.Height;
		m_prefix.Width = startingPosition.Width;
		m_prefix.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		m_prefix.Leave += new System.EventHandler(onPrefixChanged);
		
		containingPage.Controls.Add(m_prefixLabel);
		containingPage.Controls.Add(m_prefix);
	}
	
	public override void  load(IInteraction interactor)
	{
		m_transformer = (com.rational.rose.dm.core.collaboration.interaction.modelElements.ITransformerInteraction) interactor;
		m_prefix.Text = m_transformer.Prefix;
	}
	
	~NamePrefix()
	{
		m_transformer = null;
	}
	
	private void  onPrefixChanged(object source, System.EventArgs event_Renamed)
	{
		// Copies the whole text, whatever it holds, into the interaction; load must already have
		// set m_transformer.
		m_transformer.Prefix = m_prefix.Text;
	}
}
