using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.modelCompareWizard
{
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

	/// <summary>
	/// Summary description for DiffSummaryPage.
	/// </summary>
	public class DiffSummaryPage : IWizardPage
	{
		////////////////////////////////////////////////////////////////
		// Public data members
		/// <summary>
		/// Gets the header title for this page
		/// </summary>
		public virtual System.String HeaderTitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DMOM_COMPARE_DIFF_SUMMARY_PAGE_HEADER_TITLE);
			}
		}

		/// <summary>
		/// Gets the header subtitle for this page.
		/// </summary>
		public virtual System.String HeaderSubtitle
		{
			get
			{
				return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DMOM_COMPARE_DIFF_SUMMARY_PAGE_HEADER_SUBTITLE);
			}
		}

		/// <summary>
		/// Gets the next page to display from this page.
		/// </summary>
		public virtual int NextPage
		{
			get
			{
				// A next page of -2 and a previous page of 3 are indexes used by the wizard host,
				// which is outside this class.
				return -2;
			}
		}

		/// <summary>
		/// Gets the previous page to display from this page.
		/// </summary>
		public virtual int PreviousPage
		{
			get
			{
				return 3;
			}
		}

		/// <summary>
		/// Gets whether or not this page should be automatically forwarded.
		/// </summary>
		public virtual bool AutoForward
		{
			get
			{
				return false;
			}
		}

		private StringBuilder Report
		{
			get
			{
				// The report is rebuilt on each read from the list's current interactor, so the
				// page must have been shown before a save.
				StringBuilder report = m_diffItemListView.getReport(m_sourceDataModelName, m_targetObjectModelName);
				return report;
			}
		}

		////////////////////////////////////////////////////////////////
		// Private data members
		private ICompareDMAndOMWizardInteraction m_interactor;
		private Control m_control;
		private Label m_sourceModel_label;
		private Label m_targetModel_label;
		private Label m_label;
		private DiffItemList m_diffItemListView;
		private CompareToolBar m_toolBar;

		/// <summary>
		/// These hold the localized label text plus the model name and are set in show; the report
		/// header uses them as they are.
		/// </summary>
		String m_sourceDataModelName;
		String m_targetObjectModelName;

		////////////////////////////////////////////////////////////////
		// Public operations

		/// <summary>
		/// Constructor for the difference summary page.
		/// </summary>
		public DiffSummaryPage(System.Windows.Forms.Control control)
		{
			////////////////////////////////////////////////////////////////
			// Create the GUI

			// Store the controls.
			m_control		= control;
			m_label				= new Label();
			m_sourceModel_label	= new Label();
			m_targetModel_label	= new Label();
			m_diffItemListView = new DiffItemList();

			m_toolBar = new CompareToolBar(new ToolBarButtonClickEventHandler(this.onToolBarButtonClicked));

			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();

			m_sourceModel_label.Location		= new Point(0, 0);
			m_sourceModel_label.Size			= new Size(282, 13);
			m_sourceModel_label.TabIndex		= 2;
			m_sourceModel_label.TabStop			= false;
			m_sourceModel_label.Visible			= false;

			m_targetModel_label.Location		= new Point( 0, 15 );
			m_targetModel_label.Size			= new Size( 282, 13 );
			m_targetModel_label.TabIndex		= 2;
			m_targetModel_label.TabStop			= false;
			m_targetModel_label.Visible			= false;

			m_label.Location					= new Point( 0, 40 );
			m_label.Size						= new Size( 282, 13 );
			m_label.TabIndex					= 2;
			m_label.TabStop						= false;
			m_label.Text						= loader.queryString( LocalizedResourcesConsts_Fields.DIFFERENCES_LABEL_TEXT );
			m_label.Visible						= false;


			m_diffItemListView.View				= View.Details;
			m_diffItemListView.Location			= new Point(0, 55);
			// The list fills the host width and leaves 60 pixels of the client height for the
			// labels above it. Its anchors let it grow when the wizard is resized.
			m_diffItemListView.Size				= new Size(control.Width, control.ClientSize.Height - 60);
			m_diffItemListView.Anchor 			= AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_diffItemListView.Visible			= false;
			m_diffItemListView.TabIndex			= 4;

			m_toolBar.Visible					= false;
			// The toolbar sits 25 pixels from the right edge and is anchored top-right so it keeps
			// its place on resize.
			m_toolBar.Location					= new Point(control.Width - 25, 25);
			m_toolBar.Size						= new Size(25, 22);
			m_toolBar.Dock						= DockStyle.None;
			m_toolBar.Divider					= false;
			m_toolBar.Anchor 					= AnchorStyles.Top | AnchorStyles.Right; // right, top control
					
			control.Controls.Add(m_toolBar);
			control.Controls.Add(m_sourceModel_label);
			control.Controls.Add(m_targetModel_label);
			control.Controls.Add(m_label);
			control.Controls.Add(m_diffItemListView);
         }

		/// <summary>
		/// Allows the page to initialize itself prior to being shown.
		/// </summary>
		/// <param name="interactor">The core
		///			layer's interaction class.  ( Data storage area.  )
		///			As much of the "unstaged data as possible should be stored in here, instead
		///			of using the class' members.</param>
		/// <returns></returns>
		public virtual bool show(IWizardInteraction interactor)
		{
			bool showNextPage = true;
			// The cast fails unless the wizard supplies an ICompareDMAndOMWizardInteraction.
			m_interactor = (ICompareDMAndOMWizardInteraction) interactor;

			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_sourceDataModelName = loader.queryString(LocalizedResourcesConsts_Fields.SOURCE_DATA_MODEL_LABEL_TEXT) + " " + m_interactor.SourceDataModelName;
			m_sourceModel_label.Text				= m_sourceDataModelName; 
			m_targetObjectModelName = loader.queryString(LocalizedResourcesConsts_Fields.TARGET_OBJECT_MODEL_LABEL_TEXT) + " " + m_interactor.TargetObjectModelName;
			m_targetModel_label.Text				= m_targetObjectModelName;

			m_sourceModel_label.Visible				= true;
			m_targetModel_label.Visible				= true;
			m_label.Visible							= true;
			m_diffItemListView.Visible				= true;
			m_toolBar.Visible						= true;

			// The list is loaded after the labels are filled in, and it is reloaded every time the
			// page is shown.
			m_diffItemListView.load((ICompareDMAndOMWizardInteraction) interactor);

			return showNextPage;
		}

		/// <summary>
		/// Notifes the page that it is going to be hidden.
		/// </summary>
		/// <param name="interactor">The core
		///			layer's interaction class.  ( Data storage area.  )
		///			As much of the "unstaged data as possible should be stored in here, instead
		///			of using the class' members.</param>
		public virtual void hide(IWizardInteraction interactor)
		{
			m_sourceModel_label.Visible				= false;
			m_targetModel_label.Visible				= false;
			m_label.Visible							= false;
			m_diffItemListView.Visible				= false;
			m_toolBar.Visible						= false;
		}

		/// <summary>
		/// Queries whether or not this page supports the Back button
		/// </summary>
		public virtual bool querySupportsBackButton()
		{
			return true;
		}

		/// <summary>
		/// Queries whether or not this page supports the Cancel button
		/// </summary>
		public virtual bool querySupportsCancelButton()
		{
			return true;
		}

		/// <summary>
		/// Queries whether or not this page supports resizing the wizard
		/// </summary>
		public virtual bool querySupportsResizing()
		{
			return true;
		}

		/// <summary>
		/// Allows the page to validate incoming data.
		/// </summary>
		/// <param name="interactor">The core
		///			layer's interaction class.  ( Data storage area.  )
		///			As much of the "unstaged data as possible should be stored in here, instead
		///			of using the class' members.</param>
		/// <returns></returns>
		public virtual bool validateData(IWizardInteraction interactor)
		{
			return true;
		}
		
		private void onToolBarButtonClicked(Object source, ToolBarButtonClickEventArgs e)
		{
			generateReport();
		}
		
		private void onMenuItemSelected(Object source, EventArgs e)
		{
		}
		
		private void generateReport()
		{
			SaveFileDialog fileSaver = new SaveFileDialog();

			// Create a file
			
			fileSaver.Filter = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.REPORT_FILE_FILTER);
			fileSaver.FilterIndex = 1;
			fileSaver.InitialDirectory = "";
			// A report is written only when the dialog returns OK; cancel writes nothing.
			int result = (int)fileSaver.ShowDialog();
			// if OK
			if (result == (int)DialogResult.OK)
				generateReport(fileSaver.FileName);
		}
		
		private void generateReport(String filePath)
		{
			System.IO.StreamWriter writer = null;
			try
			{
				writer = new System.IO.StreamWriter(filePath);
				// WriteLine on a StringBuilder writes its text through ToString, then adds a line
				// break.
				writer.WriteLine(Report);
				writer.Close();
			}
			catch (Exception e)
			{
				if (writer != null)
					writer.Close();
			    SupportClass.WriteStackTrace(e, Console.Error);
			}
		}
        
        /// <summary>
		/// Selects all items in the difference list.
		/// </summary>
		private void selectAllListViewItems()
		{
            // The rows are copied before selecting so that changes to the selection do not disturb
            // the enumeration.
            ListViewItem[] defaultItemIndex = new ListViewItem[m_diffItemListView.Items.Count];
            
            for (int i = 0; i < m_diffItemListView.Items.Count; i++)
                defaultItemIndex[i] = m_diffItemListView.Items[i];

            for (int j = 0; j < defaultItemIndex.Length; j++)
                defaultItemIndex[j].Selected = true;
        }

		private void setSelectedSyncItemsActionToIgnore()
		{
		}

		private void setSelectedSyncItemsActionToDelete()
		{
		}

		private void setSelectedSyncItemsActionToImport()
		{
		}

		private void setSelectedSyncItemsActionToExport()
		{
		}	
	}
}
