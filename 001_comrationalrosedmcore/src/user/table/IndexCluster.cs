/*
 * Shows and edits an index's clustering setting on an IndexPage, using a checkbox bound to the
 * interactor's Cluster flag and a multiline text box bound to its ClusterBlock text. load pulls
 * both values from an IIndexInteraction and sets which controls may be used. Toggling the checkbox
 * writes Cluster at once and opens or greys out the text box. The text is written back only when
 * the box loses focus, while every keystroke and toggle is also passed to onDataChange.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.rational.rose.dm.util;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.user.database;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.table {
	public class IndexCluster : com.rational.rose.dm.core.user.foundation.GUIElement, LocalizedResourcesConsts {
		private CheckBox m_checkBox;
		private IIndexInteraction m_indexInteractor;
		private IndexPage m_propertyPage;
		private TextBox m_edit;

		public IndexCluster(IndexPage theTabPage, Point elementPosition) {
			m_propertyPage = theTabPage;

			m_checkBox = new CheckBox();
			m_checkBox.Location = elementPosition;
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();
			m_checkBox.Size = new Size(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXCLUSTER_CHKBOX_WIDTH, 80),resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXCLUSTER_CHKBOX_HEIGHT, 23));
			m_checkBox.TabIndex = 14;
			m_checkBox.Enabled = false;
			m_checkBox.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.CLUSTERED_CHECKBOX_TEXT);
			m_checkBox.CheckedChanged += new EventHandler(this.onClusteredToggled);

			Point clusterPoint = new Point(resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXCLUSTER_EDIT_LOC_X, 90), elementPosition.Y);
			m_edit = new TextBox();
			m_edit.Location = clusterPoint;
			// The width fills the page past the checkbox: a 400-wide page, an 80-wide checkbox and
			// the default offset of 15 give a box 305 wide. The left/right anchor then lets it
			// stretch with the page, and the height defaults to 100.
			m_edit.Size = new Size( theTabPage.Width - m_checkBox.Width - resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXCLUSTER_EDIT_OFFSET_X, 15), resourceLoader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_INDEXCLUSTER_EDIT_WIDTH, 100));
			m_edit.AcceptsReturn = true;
			m_edit.Enabled = false;
			m_edit.Multiline = true;
			// TextChanged only signals a change; the interactor is not written until Leave runs
			// onClusterBlockChanged.
			m_edit.TextChanged += new EventHandler(this.onDataChange);
			m_edit.Leave += new EventHandler(this.onClusterBlockChanged);
			m_edit.ScrollBars = ScrollBars.Vertical;
			m_edit.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			theTabPage.Controls.Add(m_checkBox);
			theTabPage.Controls.Add(m_edit);
		}

		public override void clearControls() {
			m_checkBox.Checked = false;
		}

		/// <summary>
		/// In a read-only model the text box keeps its Enabled state but becomes read-only and
		/// grey, and the checkbox is disabled. Otherwise the text box follows the checkbox's
		/// current Checked value, not the enable argument.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel) {
			if (!readOnlyModel) {
				m_checkBox.Enabled = enable;
				bool checkBoxChecked = m_checkBox.Checked;
				m_edit.BackColor = checkBoxChecked ? SystemColors.Window : 
					SystemColors.Control;
				m_edit.Enabled = checkBoxChecked;
			} else {
				m_edit.ReadOnly = true;
				m_edit.BackColor = SystemColors.Control;
				m_checkBox.Enabled = false;
			}
		}

		public override void load(IInteraction interactor) {
			if (interactor != null) {
				m_indexInteractor = (IIndexInteraction)interactor;
				if (m_indexInteractor.querySupportsClustering()) {
					// Enabling runs before Checked is set, so the text box first follows the old
					// checkbox state. If the new value differs, CheckedChanged runs
					// onClusteredToggled, which re-syncs the text box and writes the same value
					// back to Cluster.
					this.enableControls(m_indexInteractor.queryIsClusterChangeable(), false);
					m_checkBox.Checked = m_indexInteractor.Cluster;
					m_edit.Text = m_indexInteractor.ClusterBlock;
				} else {
					// When clustering is not supported, the values from the last load are cleared
					// from the controls without being written to this index.
					IIndexInteraction loadedInteractor = m_indexInteractor;
					m_indexInteractor = null;
					this.clearControls();
					m_edit.Text = "";
					m_indexInteractor = loadedInteractor;
					this.enableControls(false, false);
				}
			} else {
				m_indexInteractor = null;
				this.clearControls();
				this.enableControls(false, false);
			}
		}

		~IndexCluster() {
			m_indexInteractor = null;
		}

		private void onClusteredToggled(object source, EventArgs event_Renamed) {
			if (m_indexInteractor != null) {
				try {
					m_indexInteractor.Cluster = m_checkBox.Checked;
					bool checkBoxChecked = m_checkBox.Checked;
					m_edit.Enabled = checkBoxChecked;
					m_edit.ReadOnly = !checkBoxChecked;
					m_edit.BackColor = checkBoxChecked ? SystemColors.Window : SystemColors.Control;
				} catch (com.rational.rose.dm.util.InvalidOperationException exception) {
					System.Windows.Forms.MessageBox.Show(m_checkBox.FindForm(), exception.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE));
					// Resetting the checkbox to the interactor's value fires CheckedChanged again
					// and re-enters this handler, which sets Cluster to that same value and
					// restyles the text box to match.
					this.m_checkBox.Checked = this.m_indexInteractor.Cluster;
					this.m_checkBox.FindForm().ActiveControl = m_checkBox;
				}
			}

			this.onDataChange(source, event_Renamed);
		}

		private void onClusterBlockChanged(object source, EventArgs event_Renamed) {
			if (m_indexInteractor != null) {
				m_indexInteractor.ClusterBlock = m_edit.Text;
			}

			this.onDataChange(source, event_Renamed);
		}
	}
}
