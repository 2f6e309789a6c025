using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using System.Drawing;

namespace com.rational.rose.dm.core.user.storedProcedureContainer
{
	/// <summary>
	/// General tab for a stored procedure container, laid out top to bottom by moving the
	/// currentElement point down.
	/// </summary>
	class GeneralPage : PropertyPage
	{
		private struct PageConsts
		{
			// the element spacing we want in between the controls in this page
			public static readonly int ELEMENT_SPACING = 5;
		}

		public GeneralPage(TabControl theTabControl, IStoredProcedureContainerInteraction interactor)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// be sure we don't create a tab that's too big
			Height = theTabControl.Height - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_GENLPAGE_HEIGHT_DELTA, 24);

			// the current element we're at (where the element last left off drawing)
			Point currentElement = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPAGE_CURELEM_POS_X, 5),
											 resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPAGE_CURELEM_POS_Y, 34));

			// create our gui element attribute objects

			// create our container name element
			base.addGUIElement(new StoredProcedureContainerName(this));
			
			// create our schema name element
			int nOffsetX= resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPAGE_SCHEMA_POS_X, 285);
			// The schema element is placed at its own fixed position at the top right, so it does
			// not move currentElement.
			int nOffsetY= resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPAGE_SCHEMA_POS_Y, 0);
			base.addGUIElement(new SchemaName(this, new Point(nOffsetX, nOffsetY)));
			
			// create the sql name element
			ShortenName sqlName;
			sqlName = new ShortenName(this, currentElement,
				resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPAGE_SQLNAME_LEFT,72),
				resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPAGE_SQLNAME_WIDTH,196));
			base.addGUIElement(sqlName);
			
			// adjust the element spacing for the next "row"
			currentElement.Y += sqlName.Height + PageConsts.ELEMENT_SPACING + 2;

			// create the generate stored procedure package element
			GeneratePackage generatePackage;
			// The package checkbox is only created when the database supports it; if not, the list
			// moves up into the space it would take.
			if (interactor.Schema.Database.querySupportsStoredProcedurePackageGeneration())
			{
				generatePackage = new GeneratePackage(this, currentElement);
				base.addGUIElement(generatePackage);

				// adjust the element spacing for the next "row"
				currentElement.Y += generatePackage.Height +
									resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPAGE_ELEMENT_SPACING, PageConsts.ELEMENT_SPACING) + 
									resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPAGE_SPACING_OFFSET, 2);
			}

			// create the column list element
			StoredProcedureList columnList = new StoredProcedureList(this, ref currentElement);
			// The constructor takes currentElement by ref and may change it before this element's
			// height is added.
			base.addGUIElement(columnList);

			// adjust the element spacing for the next "row"
			currentElement.Y += columnList.Height + 
								resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPAGE_ELEMENT_SPACING, PageConsts.ELEMENT_SPACING) +
								resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPAGE_SPACING_OFFSET, 2);

			// create the comment element
			base.addGUIElement(new GeneralComment(this, currentElement));

			// set the tab order, text and controls
			base.TabIndex = 0;
			this.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.GENERAL_TAB_TEXT);
			// Adds this page to the tab control; because of this, the order in which pages are
			// created sets the order of the tabs.
			theTabControl.Controls.AddRange(new Control[] {this});
		}

		private static int HELP_TOPIC_ID;

		static GeneralPage()
		{
			HELP_TOPIC_ID = 321;
		}

		protected internal override int queryHelpTopicID()
		{
			return( HELP_TOPIC_ID );
		}
	}
}
