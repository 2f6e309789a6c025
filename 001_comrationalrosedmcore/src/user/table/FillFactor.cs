using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System;
using System.Drawing;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.table{
	/// <summary>
	/// Manages the fill factor for a table.
	/// </summary>
	public class FillFactor : GUIElement, LocalizedResourcesConsts {
		private Label m_label = null;
		private TextBox m_edit = null;
		private IKeyConstraintInteraction m_keyConstraintInteractor = null;
		private KeyConstraintsPage m_propertyPage = null;
		
		/// <summary>
		/// Constructs a fill factor component with the specified element position on the specified tab page.
		/// </summary>
		/// <param name="theTabPage">The tab page that will contain this component.</param>
		/// <param name="elementPosition">The location of the fill factor component.</param>
		/// <param name="interactor">The table this fill factor component represents.</param>
		public FillFactor(KeyConstraintsPage theTabPage, Point elementPosition, ITableInteraction interactor)	{
			m_propertyPage = theTabPage;
			m_label = new Label();
			m_edit = new TextBox();

			com.rational.rose.dm.util.resources.ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			// The label sits at the element position, lowered by an offset that defaults to 5
			// pixels.
			m_label.Location = new Point(elementPosition.X, elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_FILLFACTR_LABEL_LOC_Y_OFFSET, 5));
			m_label.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_FILLFACTR_LABEL_SIZE_X, 70), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_FILLFACTR_LABEL_SIZE_Y, 13));
			m_label.TabIndex = 16;
			m_label.Enabled = false;
			m_label.TextAlign = ContentAlignment.MiddleRight;

			// With the default offsets, an element at (10, 40) puts the edit field at (85, 42).
			Point editPosition = new Point(elementPosition.X + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_FILLFACTR_EDIT_LOC_X_OFFSET, 75), elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_FILLFACTR_EDIT_LOC_Y_OFFSET, 2));
			m_edit.Location = editPosition;
			m_edit.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_FILLFACTR_EDIT_SIZE_X, 35), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_FILLFACTR_EDIT_SIZE_Y, 20));
			m_edit.TabIndex = 18;
			m_edit.Enabled = false;
			// The value is written to the model only when focus leaves the field, not on every
			// keystroke.
			m_edit.Leave += new EventHandler(onFillFactorChanged);
			m_edit.TextChanged += new EventHandler(onDataChange);

			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_edit);
			
			// Use the DBMS specific text to label the edit field.
			string labelText;
			// The label wording follows the terminology the database reports; an unknown value
			// falls back to the fill factor wording.
			switch(interactor.Schema.Database.queryPercentFreeTerminology())
			{
				case (int)com.rational.rose.dm.core.model.meta.PercentFreeLabelType.FILL_FACTOR:
					labelText = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FILL_FACTOR_LABEL_TEXT);
					break;
				case (int)com.rational.rose.dm.core.model.meta.PercentFreeLabelType.FREE:
					labelText = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.PERCENT_FREE_LABEL_TEXT);
					break;
				case (int)com.rational.rose.dm.core.model.meta.PercentFreeLabelType.THRESHOLD:
					labelText = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.PERCENT_THRESHOLD_LABEL_TEXT);
					break;
				default:
					labelText = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.FILL_FACTOR_LABEL_TEXT);
					break;
			}
			
			m_label.Text = labelText;
		}

		/// <summary>
		/// Clears the controls on the property page.
		/// </summary>
		public override void clearControls() {
			m_edit.Text = "";
		}
		
		/// <summary>
		/// Enables or disables the controls on the property page.
		/// </summary>
		/// <param name="enable">Whether or not the elements on the property page should be enabled.</param>
		/// <param name="readOnlyModel">Whether or not the model view is currently in read only mode.</param>
		public override void enableControls(bool enable, bool readOnlyModel) {
			// In a read-only model the label keeps its current state and only the edit field is
			// disabled.
			if(readOnlyModel == true) {	
				m_edit.Enabled = false;
				m_edit.BackColor = SystemColors.Control;
			}
			else {
				m_label.Enabled = enable;
				m_edit.Enabled = enable;
				m_edit.BackColor = ((enable == true) ? SystemColors.Window : SystemColors.Control);
			}
		}

		/// <summary>
		/// loads property values from linked object to field members.
		/// </summary>
		public override void load(IInteraction interactor) {
			if(interactor != null) {
				m_keyConstraintInteractor = (IKeyConstraintInteraction) interactor;
				// The text is set after enabling, and setting it raises TextChanged, which goes to
				// onDataChange.
				enableControls(m_keyConstraintInteractor.queryIsPercentFreeChangeable(), false);
				m_edit.Text = Convert.ToString(m_keyConstraintInteractor.PercentFree);
				
				// A primary key never shows a fill factor: the field is disabled and emptied even
				// when the value could be changed.
				if((int)com.rational.rose.dm.core.model.meta.IKeyType.PRIMARY == m_keyConstraintInteractor.Type) {
					enableControls(false, false);
					clearControls();
				}
			}
			else {
				enableControls(false, false);
				clearControls();
			}
		}
		
		/// <summary>
		/// Destroys this object.
		/// </summary>
		~FillFactor() {
			m_keyConstraintInteractor = null;
		}

		
		//
		// Listeners
		//

		
		/// <summary>
		/// Called whenever the fill factor value changes.
		/// </summary>
		/// <param name="source">The element that was the source of the event.</param>
		/// <param name="event">Holds the event data.</param>
		private void onFillFactorChanged(object source, EventArgs event_Renamed) {
			if(null != m_keyConstraintInteractor) {
				// Make sure we have a value between 0 and 100
				try {
					// Out-of-range input is clamped: 150 becomes 100 and -5 becomes 0; anything
					// that does not parse, including an empty field, becomes 0.
					int value = int.Parse(m_edit.Text);
					if(value > 100)
						m_edit.Text = "100";
					if(value < 0)
						m_edit.Text = "0";						
				}
				catch(System.Exception) {
					m_edit.Text = "0";
				}

				// After clamping, the text is always a whole number from 0 to 100, so this parse
				// succeeds.
				m_keyConstraintInteractor.PercentFree = int.Parse(m_edit.Text);
			}
		}
	}
}
