/*
 * Wraps one check box that shows and edits the stored procedure container's PackageGenerated flag.
 * The constructor places and sizes the box on the given tab page, using resource values with
 * built-in defaults. Load binds the interactor and copies the flag into the box, and each later
 * check change writes the flag back through onCheckedChangedGeneratePackage.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using System.Drawing;

namespace com.rational.rose.dm.core.user.storedProcedureContainer
{
	public class GeneratePackage : GUIElement
	{
		private IStoredProcedureContainerInteraction	m_interactor;
		private CheckBox								m_generatePackageCheckBox;

		/// <summary>
		/// Reports the check box height, which GeneralPage adds to its running Y position to place
		/// the next row.
		/// </summary>
		public virtual int Height
		{
			get
			{
				return m_generatePackageCheckBox.Height;
			}
		}
		public GeneratePackage(TabPage theTabPage, Point elementPosition)
		{
			// create our controls
			m_generatePackageCheckBox = new System.Windows.Forms.CheckBox();

			// get a reference to our resource loader
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			// setup the checkbox
			m_generatePackageCheckBox.Location = elementPosition;
			m_generatePackageCheckBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPKG_CHKBOX_SIZE_X, 300),
													  resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.STORPROCCONT_GENPKG_CHKBOX_SIZE_Y, 21));
			m_generatePackageCheckBox.TabIndex = 16;
			m_generatePackageCheckBox.Enabled = true;
			m_generatePackageCheckBox.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.GENERATE_PACKAGE_CHECKBOX_TEXT);
			// Handlers run in subscription order. The base onDataChange handler therefore fires
			// before onCheckedChangedGeneratePackage writes the new value into the interactor.
			m_generatePackageCheckBox.CheckedChanged += new System.EventHandler(onDataChange);
			m_generatePackageCheckBox.CheckedChanged += new System.EventHandler(onCheckedChangedGeneratePackage);

			// add the controls to the tab page
			theTabPage.Controls.Add(m_generatePackageCheckBox);
		}

		// purpose : GUIElement implementation method
		// comments: none
		public override void clearControls()
		{
			// clear the controls
			m_generatePackageCheckBox.Checked = false;
		}

		// purpose : GUIElement implementation method
		// comments: none
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			m_generatePackageCheckBox.Enabled = enable;
		}

		// purpose : GUIElement implementation method
		// comments: none
		public override void load(IInteraction interactor)
		{
			// The interactor is assigned first because setting Checked below raises CheckedChanged
			// whenever the value differs, and that handler writes through m_interactor.
			m_interactor = (IStoredProcedureContainerInteraction)interactor;
			enableControls(true, false);

			// update the checkbox
			m_generatePackageCheckBox.Checked = m_interactor.PackageGenerated;
		}

		~GeneratePackage()
		{
			m_interactor = null;
		}

		private void onCheckedChangedGeneratePackage(Object source, EventArgs event_Renamed) 
		{
			// update the container's package generation setting
			m_interactor.PackageGenerated = m_generatePackageCheckBox.Checked;
			onDataChange();
		}
	}
}
