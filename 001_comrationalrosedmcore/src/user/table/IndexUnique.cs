using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.shared.elementAttributes;
using com.rational.rose.dm.core.user.table;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.table 
{
	using System.Drawing;

	/// <summary> The unique element. This element shows whether the selected index is unique and
	/// allows the user to change it.
	/// </summary>
	public class IndexUnique:GUIElement
	{
		private System.Windows.Forms.CheckBox m_checkBox;
		private ITableInteraction m_interactor;
		private IIndexInteraction m_indexInteractor;
		private IndexPage m_propertyPage;
		
		/// <summary> Simple constructor which sets the parameters.
		/// </summary>
		/// <param name="theTabPage">   The TabPage containing this element
		/// </param>
		/// <param name="elementPosition">   The position of the checkbox
		/// </param>
		public IndexUnique(IndexPage theTabPage, Point elementPosition)
		{
			m_propertyPage = theTabPage;

			m_checkBox = new System.Windows.Forms.CheckBox();
			m_checkBox.Location = elementPosition;
			ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();
			m_checkBox.Size = new System.Drawing.Size(	
				res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXUNIQUE_BUTTON_WIDTH, 75), 
				res.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXUNIQUE_BUTTON_HEIGHT, 23));
			m_checkBox.TabIndex = 12;
			m_checkBox.Enabled = false;
			m_checkBox.Text = res.queryString(LocalizedResourcesConsts_Fields.UNIQUE_CHECKBOX_TEXT);
			m_checkBox.CheckedChanged += new System.EventHandler(this.onUniqueToggled);
			
			theTabPage.Controls.Add(m_checkBox); 
		}

		/// <summary> Clears Controls
		/// </summary>
		public override void  clearControls()
		{
			m_checkBox.Checked = false;
		}
		
		/// <summary> Enables Controls
		/// </summary>
		/// <param name="enable">  Whether or not to enable the controls
		/// </param>
		/// <param name="readOnlyModel">  Whether or not the model is readOnly
		/// </param>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_checkBox.Enabled = enable;
		}
		
		/// <summary> Loading data from the interactor
		/// </summary>
		/// <param name="interactor">  The interactor containing the data
		/// </param>
		public override void  load(IInteraction interactor)
		{
			m_indexInteractor = (IIndexInteraction) interactor;
			if (interactor != null)
			{
				// Setting Checked raises onUniqueToggled. That handler writes the same value back
				// and calls onDataChange during load.
				m_checkBox.Checked = m_indexInteractor.Unique;
				if (m_indexInteractor.queryEnableUnique())
					m_checkBox.Enabled = true;
				else
					m_checkBox.Enabled = false;
			}
			else
			{
				// Disabling runs before clearing. Clearing raises onUniqueToggled, which skips the
				// model write because m_indexInteractor is already null.
				enableControls(false, false);
				clearControls();
			}
		}

		~IndexUnique()
		{
			m_interactor = null;
		}
		
		/// <summary> Event handler, called when the checkbox is toggled.
		/// </summary>
		/// <param name="source">  Checkbox that is toggled
		/// </param>
		/// <param name="event_Renamed">   A checkbox event
		/// </param>
		private void  onUniqueToggled(System.Object source, System.EventArgs event_Renamed)
		{
			// The change notice is sent even when no index is loaded.
			if (m_indexInteractor != null)
				m_indexInteractor.Unique = m_checkBox.Checked;
			onDataChange(source, event_Renamed);
		}
	}
}
