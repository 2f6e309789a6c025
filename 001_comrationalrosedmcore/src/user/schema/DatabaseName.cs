/*
 * Selects a schema's database from a sorted drop-down list of the compatible databases. load fills
 * the list and a name-to-database table from the interactor, then selects the current database.
 * Choosing an entry resolves the database from its displayed name and assigns it to the interactor
 * under a wait cursor. A UserWarningException from that assignment is shown in a message box. The
 * handler passed to the constructor is then called with a SchemaChangeEvent, with the list's own
 * selection handler detached for the length of that call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.schema
{
	public class DatabaseName:com.rational.rose.dm.core.user.foundation.GUIElement, LocalizedResourcesConsts
	{
		private System.Windows.Forms.Label m_staticLabel;
		private System.Windows.Forms.ComboBox m_databaseName;
		private com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaInteraction m_interactor;
		/// <summary>
		/// Maps each displayed name to its database interaction, so a selection can be resolved
		/// from the combo box text alone.
		/// </summary>
		private System.Collections.Hashtable m_dataBases;
		private System.EventHandler m_selectedDatabaseChangedHandler;
		
		private System.EventHandler m_databaseChangedHandler;
		
		/// <summary>
		/// databaseChangedHandler is the owner's callback, run from updateUI after every selection
		/// change. The SelectedIndexChanged handler is kept in a field so updateUI can detach and
		/// reattach it.
		/// </summary>
		public DatabaseName(System.Windows.Forms.TabPage theTabPage, System.EventHandler databaseChangedHandler)
		{
			m_databaseChangedHandler = databaseChangedHandler;
			
			m_staticLabel = new System.Windows.Forms.Label();
			m_databaseName = new System.Windows.Forms.ComboBox();
			
			m_dataBases = new System.Collections.Hashtable();

			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_staticLabel.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_DBNAME_LABEL_LEFT, ControlPropertyConsts_Fields.STATIC_LABEL_LEFT), rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_DBNAME_LABEL_TOP, ControlPropertyConsts_Fields.STATIC_LABEL_TOP));
			m_staticLabel.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_DBNAME_LABEL_WIDTH, ControlPropertyConsts_Fields.STATIC_LABEL_WIDTH), rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_DBNAME_LABEL_HEIGHT, ControlPropertyConsts_Fields.STATIC_LABEL_HEIGHT));
			
			m_staticLabel.TabIndex = ControlPropertyConsts_Fields.STATIC_LABEL_TAB_INDEX;
			m_staticLabel.TabStop = false;
			m_staticLabel.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DATABASE_LABEL_TEXT);
			
			m_staticLabel.AutoSize = true;
			
			m_staticLabel.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
			
			m_databaseName.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_DBNAME_NAME_LEFT, ControlPropertyConsts_Fields.DATABASE_NAME_LEFT), rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_DBNAME_NAME_TOP, ControlPropertyConsts_Fields.DATABASE_NAME_TOP));
			m_databaseName.Size = new System.Drawing.Size(rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_DBNAME_NAME_WIDTH, ControlPropertyConsts_Fields.DATABASE_NAME_WIDTH), rl.queryInteger(LocalizedResourcesConsts_Fields.SCHEMA_DBNAME_NAME_HEIGHT, ControlPropertyConsts_Fields.DATABASE_NAME_HEIGHT));
			
			m_databaseName.TabIndex = ControlPropertyConsts_Fields.DATABASE_NAME_TAB_INDEX;
			m_databaseName.TabStop = true;
			// DropDownList limits the box to listed entries, so its Text is either a listed name
			// or empty, which the lookup in onDatabaseChanged relies on. Sorted means list order
			// does not follow iterator order.
			m_databaseName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_databaseName.Sorted = true;
			
			m_databaseName.SelectedIndexChanged += m_selectedDatabaseChangedHandler = new System.EventHandler(this.onDatabaseChanged);
			
			m_databaseName.Anchor = (System.Windows.Forms.AnchorStyles) System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			theTabPage.Controls.Add(m_staticLabel);
			theTabPage.Controls.Add(m_databaseName);
		}
		
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			m_databaseName.Enabled = enable;
			m_databaseName.BackColor = (enable == true)?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
		}
		public override void  load(IInteraction interactor)
		{
			m_interactor = (ISchemaInteraction) interactor;
			
			// Each name goes both into the list and into m_dataBases; load appends to what is
			// already there.
			IDatabaseIterator iter = m_interactor.queryCompatibleDatabases();
			while (iter.hasMore() == true)
			{
				IDatabaseInteraction db = iter.next();
				System.String name = db.Name;
				m_databaseName.Items.Add(name);
				SupportClass.PutElement(m_dataBases, name, db);
			}
			
			// FindStringExact returns -1 for a name that is not listed, which clears the
			// selection. The selection handler is already attached, so an index change here runs
			// onDatabaseChanged, which reassigns the database and notifies the owner.
			if (m_interactor.Database != null)
				m_databaseName.SelectedIndex = m_databaseName.FindStringExact(m_interactor.Database.Name);
			
			// After load, the interactor decides whether the list is enabled, overriding any
			// earlier enableControls call.
			bool isChangeable = m_interactor.queryIsDatabaseChangeable();
			m_databaseName.Enabled = isChangeable;
			m_databaseName.BackColor = (isChangeable == true)?System.Drawing.SystemColors.Window:System.Drawing.SystemColors.Control;
		}
		~DatabaseName()
		{
			m_interactor = null;
		}
		/// <summary>
		/// With nothing selected, Text is empty and the lookup gives null, so the interactor is
		/// left unchanged, but the data-change notice and the owner callback still run. The cursor
		/// goes back to default after a successful assignment and after a caught
		/// UserWarningException alike.
		/// </summary>
		private void  onDatabaseChanged(System.Object source, System.EventArgs event_Renamed)
		{
			IDatabaseInteraction db = (IDatabaseInteraction) m_dataBases[m_databaseName.Text];
			if (db != null)
			{
				try
				{
					// wait, check to see if suported   
					m_databaseName.FindForm().Cursor = System.Windows.Forms.Cursors.WaitCursor;
					m_interactor.Database = db;
				}
				catch (UserWarningException causeEx)
				{
					// display message to user and give cursor back   
					System.Windows.Forms.MessageBox.Show(m_staticLabel.FindForm(), causeEx.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), System.Windows.Forms.MessageBoxButtons.OK);
				}
			}
			
			onDataChange(source, event_Renamed);
			updateUI(m_interactor);
			m_databaseName.FindForm().Cursor = System.Windows.Forms.Cursors.Default;
		}
		
		/// <summary>
		/// Without detaching, a selection change made by the owner's callback would re-enter
		/// onDatabaseChanged, which would assign a database and call the owner again.
		/// </summary>
		private void  updateUI(ISchemaInteraction schemaInteractor)
		{
			// first turn off handler in order not to get into a vicious cycle   
			m_databaseName.SelectedIndexChanged -= m_selectedDatabaseChangedHandler;
			m_databaseChangedHandler(this, new SchemaChangeEvent(schemaInteractor));
			// enable the database handler   
			m_databaseName.SelectedIndexChanged += m_selectedDatabaseChangedHandler;
		}
		static DatabaseName()
		{
		}
		/// <summary>
		/// The label at x 5 with width 74 ends at 79, one pixel left of the list at x 80, and sits
		/// 2 pixels lower (58 against 56).
		/// </summary>
		private struct ControlPropertyConsts_Fields
		{
			public static readonly int STATIC_LABEL_WIDTH = 74;
			public static readonly int STATIC_LABEL_HEIGHT = 13;
			public static readonly int STATIC_LABEL_TOP = 58;
			public static readonly int STATIC_LABEL_LEFT = 5;
			public static readonly int STATIC_LABEL_TAB_INDEX = 3;
			public static readonly int DATABASE_NAME_WIDTH = 116;
			public static readonly int DATABASE_NAME_HEIGHT = 20;
			public static readonly int DATABASE_NAME_TOP = 56;
			public static readonly int DATABASE_NAME_LEFT = 80;
			public static readonly int DATABASE_NAME_TAB_INDEX = 4;
		}
		private struct ElementConsts_Fields
		{
			public static readonly int STATIC_LABEL_WIDTH_DELTA = 10;
			public static readonly int DATABASE_NAME_WIDTH_DELTA = 5;
		}
	}
}
