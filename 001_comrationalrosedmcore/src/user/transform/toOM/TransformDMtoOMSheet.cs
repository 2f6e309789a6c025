/*
 * Creates the property sheet for an IDMTransformerInteraction. Its size and title come from
 * resources, and its only tab is this namespace's GeneralPage with the destination package,
 * prefix, primary key and delete options. The Apply button is removed.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;

namespace com.rational.rose.dm.core.user.transform.toOM;

public class TransformDMtoOMSheet : PropertySheet
{
	private struct TransformDMtoOMSheetConsts_Fields
	{
		public const int DEFAULT_FORM_SIZE_X = 344;
		public const int DEFAULT_FORM_SIZE_Y = 431;
	}
	
	/// <summary>
	/// The literals passed with the size keys equal DEFAULT_FORM_SIZE_X and DEFAULT_FORM_SIZE_Y;
	/// the final false goes to the base constructor unchanged.
	/// </summary>
	public TransformDMtoOMSheet(IDMTransformerInteraction interactor, int parentWindowHandle) : base(GUIResources.queryGUIResources().queryResourceLoader().queryInteger(LocalizedResourcesConsts_Fields.TRNSFORMOM_OMSHEET_FORM_SIZE_X, 344), GUIResources.queryGUIResources().queryResourceLoader().queryInteger(LocalizedResourcesConsts_Fields.TRNSFORMOM_OMSHEET_FORM_SIZE_Y, 431), parentWindowHandle, interactor, false)
	{
		this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DM_TO_OM_TITLEBAR_TEXT);
		
		PropertyPage mainPage = new GeneralPage();
		m_theTabControl.Controls.AddRange(new System.Windows.Forms.Control[]{mainPage});
		addPropertyPage(mainPage);
		com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
		this.Icon = resourceLoader.queryIcon(LocalizedResourcesConsts_Fields.WIZARD_FORM_ICON);
		removeApplyButton();
	}
}
