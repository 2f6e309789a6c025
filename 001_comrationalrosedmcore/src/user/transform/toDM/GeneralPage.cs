using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.transform.toDM;

/// <summary>
/// The one page of the transformation to a data model: the destination schema, the target
/// database, the name prefix and whether elements the object model lacks are deleted.
/// </summary>
internal class GeneralPage : com.rational.rose.dm.core.user.foundation.PropertyPage
{
	private static int BORDER = 5;
	private static int HELP_TOPIC_ID = 159;
	
	public GeneralPage()
	{
		System.Drawing.Rectangle startPosition = new System.Drawing.Rectangle(BORDER, BORDER, this.Width - 2 * BORDER, 0);
		com.rational.rose.dm.core.user.foundation.GUIElement guiTL = new DestinationSchemaName(this, startPosition);
		addGUIElement(guiTL);
		startPosition.Y = startPosition.Y + (BORDER + guiTL.Bounds.Height);
		guiTL = new TargetDatabaseName(this, startPosition);
		addGUIElement(guiTL);
		startPosition.Y = startPosition.Y + (BORDER + guiTL.Bounds.Height);
		guiTL = new NamePrefix(this, startPosition);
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
