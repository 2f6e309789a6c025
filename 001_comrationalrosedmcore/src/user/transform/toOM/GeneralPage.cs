/*
 * Lays out a tab of four transform controls stacked top to bottom. Each control is placed BORDER
 * pixels below the previous one's Bounds and registered with addGUIElement.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.transform.toOM;

internal class GeneralPage : com.rational.rose.dm.core.user.foundation.PropertyPage
{
	private static int BORDER = 5;
	private static int HELP_TOPIC_ID = 158;
	
	public GeneralPage()
	{
		// The width leaves BORDER on both sides, so on a 300-pixel page it is 290; the height
		// stays zero because the elements use only the position and width.
		System.Drawing.Rectangle startPosition = new System.Drawing.Rectangle(BORDER, BORDER, this.Width - 2 * BORDER, 0);
		com.rational.rose.dm.core.user.foundation.GUIElement guiTL = new DestinationPackageName(this, startPosition);
		addGUIElement(guiTL);
		// For example, a first element 46 tall moves Y from 5 to 56.
		startPosition.Y = startPosition.Y + (BORDER + guiTL.Bounds.Height);
		
		guiTL = new NamePrefix(this, startPosition);
		addGUIElement(guiTL);
		startPosition.Y = startPosition.Y + (BORDER + guiTL.Bounds.Height);
		
		guiTL = new IncludePrimaryKeys(this, startPosition);
		addGUIElement(guiTL);
		startPosition.Y = startPosition.Y + (BORDER + guiTL.Bounds.Height);
		
		guiTL = new DeleteExtraElements(this, startPosition);
		addGUIElement(guiTL);
		this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);
	}
	
	protected internal override int queryHelpTopicID()
	{
		return HELP_TOPIC_ID;
	}
}
