/*
 * Shows and edits an index's free-space percentage as a label and a small text box on an
 * IndexPage. The constructor picks the label wording from the table's database, and load shows the
 * interactor's PercentFree and enables the box when that value is changeable. Leaving the box
 * clamps the entry to 0..100 before writing it back.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;

namespace com.rational.rose.dm.core.user.table {
	public class IndexFillFactor : com.rational.rose.dm.core.user.foundation.GUIElement, LocalizedResourcesConsts {
		private Label m_label;
		private TextBox m_edit;
		private IIndexInteraction m_indexInteractor;
		private IndexPage m_propertyPage;

		/// <summary>
		/// interactor is used only to reach the database's terminology and must not be null; the
		/// index itself arrives later through load.
		/// </summary>
		public IndexFillFactor(IndexPage theTabPage, Point elementPosition, ITableInteraction interactor) {
			m_propertyPage = theTabPage;
			m_label = new Label();
			m_edit = new TextBox();

			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_label.Location = new Point(elementPosition.X,elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXFILLFACTOR_LABEL_OFFSET_Y, 5));
			m_label.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXFILLFACTOR_LABEL_WIDTH, 70),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXFILLFACTOR_LABEL_HEIGHT, 13));
			m_label.TabIndex = 16;
			m_label.Enabled = false;
			m_label.TextAlign = ContentAlignment.MiddleRight;

			Point editPoint = new Point(elementPosition.X + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXFILLFACTOR_EDIT_OFFSET_X, 75),elementPosition.Y + resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXFILLFACTOR_EDIT_OFFSET_Y, 2));
			m_edit.Location = editPoint;
			m_edit.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXFILLFACTOR_EDIT_WIDTH, 35),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXFILLFACTOR_EDIT_HEIGHT, 20));
			m_edit.TabIndex = 18;
			m_edit.Enabled= false;
			m_edit.Leave += new EventHandler(this.onFillFactorChanged);
			m_edit.TextChanged += new EventHandler(this.onDataChange);

			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_edit);
			string label;
			// Terminology code 1 shows the percent-free label, 3 the percent-threshold label, and
			// 2 or any other code the fill-factor label.
			switch (interactor.Schema.Database.queryPercentFreeTerminology()) {

				case 2 :
					label = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FILL_FACTOR_LABEL_TEXT);
					break;
				case 1 :
					label = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PERCENT_FREE_LABEL_TEXT);
					break;
				case 3 :
					label = resourceLoader.queryString(LocalizedResourcesConsts_Fields.PERCENT_THRESHOLD_LABEL_TEXT);
					break;
				default :
					label = resourceLoader.queryString(LocalizedResourcesConsts_Fields.FILL_FACTOR_LABEL_TEXT);
					break;
			}
			m_label.Text = label;
		}

		public override void clearControls() {
			m_edit.Text = "";
		}

		/// <summary>
		/// In a read-only model only the text box is disabled and greyed; the label keeps its
		/// previous Enabled state.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel) {
			if (readOnlyModel) {
				this.m_edit.Enabled = false;
				this.m_edit.BackColor = SystemColors.Control;
			} else {
				m_label.Enabled = enable;
				m_edit.Enabled = enable;
				m_edit.BackColor = enable ? SystemColors.Window : SystemColors.Control;
			}
		}

		public override void load(IInteraction interactor) {
			if (interactor != null) {
				m_indexInteractor = (IIndexInteraction)interactor;
				enableControls(m_indexInteractor.queryIsPercentFreeChangeable(), false);
				m_edit.Text = Convert.ToString(m_indexInteractor.PercentFree);
			} else {
				enableControls(false, false);
				this.clearControls();
			}
		}

		~IndexFillFactor()
		{
			m_indexInteractor = null;
		}

		/// <summary>
		/// Runs on Leave and normalizes the text before writing it: 150 becomes "100", -5 becomes
		/// "0" and 42 stays. Text that does not parse as an Int32, whether empty, letters or too
		/// large for an int, becomes "0".
		/// </summary>
		private void onFillFactorChanged(object source, EventArgs event_Renamed) {
			if (m_indexInteractor != null) {
				try {
					int percentFreeVal = Int32.Parse(m_edit.Text);
					if (percentFreeVal > 100) {
						m_edit.Text = "100";
					}
					if (percentFreeVal < 0) {
						m_edit.Text = "0";
					}
				} catch(System.Exception) {
					m_edit.Text = "0";
				}
				// Parses again from the normalized text, so the stored value lies in 0..100. Each
				// rewrite of the text also fires TextChanged and thus onDataChange.
				m_indexInteractor.PercentFree = Int32.Parse(m_edit.Text);
			}
		}
	}
}
