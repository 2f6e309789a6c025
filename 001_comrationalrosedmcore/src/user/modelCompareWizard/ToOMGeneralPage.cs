using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;

using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.user.modelCompareWizard
{
	/// <summary>
	/// Wizard page that chooses the object-model package to compare against and whether primary
	/// keys take part. The controls are created once, in the constructor, and show and hide only
	/// toggle their visibility.
	/// </summary>
	public class ToOMGeneralPage : com.rational.rose.dm.core.user.foundation.IWizardPage
	{
		private Label m_header_label;
		private Label m_label;
		private ComboBox m_packageName;
		private ICompareDMAndOMWizardInteraction m_wizardInteraction;
		private EventHandler m_changeHandler;
		private CheckBox m_includePK;

        public virtual string HeaderTitle
        {
            get { return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DMOM_COMPARE_GENERAL_PAGE_HEADER_TITLE); }
		}
		public virtual string HeaderSubtitle
		{
            get { return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DMOM_COMPARE_GENERAL_PAGE_HEADER_SUBTITLE); }
		}
		public virtual int NextPage
		{
			get { return 4; }
		}
		public virtual int PreviousPage
		{
			get { return -1; }
		}
		public virtual bool AutoForward
		{
			get { return false; }
		}

		/// <summary>
		/// This class wraps a system control to set up the new one.
		/// </summary>
		/// <param name="control"></param>
		public ToOMGeneralPage (Control control)
		{
			ResourceLoader resourceLoader = GUIResources.queryGUIResources().queryResourceLoader();

			m_header_label = new Label();
			m_header_label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DMOM_COMAPRE_GENERAL_PAGE_NOT_MAPPED_TEXT);
			m_header_label.Left = ControlPropertyConsts.HEADER_LABEL_LOCATION_X;
			m_header_label.Top = ControlPropertyConsts.HEADER_LABEL_LOCATION_Y;
			m_header_label.Width = ControlPropertyConsts.HEADER_LABEL_SIZE_X;

			m_label = new Label();
			m_label.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.DMOM_COMAPRE_GENERAL_PAGE_PACKAGE_LABEL_TEXT);
			m_label.Left = ControlPropertyConsts.DESTINATION_PKG_LABEL_LOCATION_X;
			m_label.Top = ControlPropertyConsts.DESTINATION_PKG_LABEL_LOCATION_Y;
			m_label.Width = ControlPropertyConsts.DESTINATION_PKG_LABEL_SIZE_X;

			m_packageName = new ComboBox();
			m_packageName.Left = ControlPropertyConsts.DESTINATION_PKG_COMBO_LOCATION_X;
			m_packageName.Top = ControlPropertyConsts.DESTINATION_PKG_COMBO_LOCATION_Y;
			m_packageName.Width = ControlPropertyConsts.DESTINATION_PKG_COMBO_SIZE_X;
			// DropDownList limits the unmapped choice to listed names, kept in sorted order.
			m_packageName.Sorted = true;
			m_packageName.DropDownStyle = ComboBoxStyle.DropDownList;

			m_includePK = new CheckBox();			
			m_includePK.Text = resourceLoader.queryString(LocalizedResourcesConsts_Fields.INCLUDE_PRIMARY_KEYS_LABEL_TEXT);
			m_includePK.Left = ControlPropertyConsts.PK_CHECKBOX_LOCATION_X;
			m_includePK.Top = ControlPropertyConsts.PK_CHECKBOX_LOCATION_Y;
			m_includePK.Width = ControlPropertyConsts.PK_CHECKBOX_SIZE_X;
			// The handler is kept in a field so that show can detach and reattach this same
			// delegate while it loads the stored value.
			m_includePK.CheckedChanged += m_changeHandler = new EventHandler(onIncludePKChanged);

			// The controls are added to the caller's container, so that container owns them. This
			// page never removes them.
			control.Controls.Add(m_header_label);
			control.Controls.Add(m_label);
			control.Controls.Add(m_packageName);
			control.Controls.Add(m_includePK);
		}

		/// <summary>
		/// Display the wizard page.
		/// </summary>
		/// <param name="interactor"> IWizardInteraction object containing data to be included in the wizard show. </param>
		public virtual bool show (IWizardInteraction interactor)
		{			
			// The interactor must be an ICompareDMAndOMWizardInteraction, or this cast throws
			// InvalidCastException.
			m_wizardInteraction = (ICompareDMAndOMWizardInteraction) interactor;
			
			IOMPackageIterator packages = m_wizardInteraction.queryAllAvailablePackages ();
			// The list is cleared first so that showing the page again does not duplicate names.
			m_packageName.Items.Clear();
			while (packages.hasMore())
				m_packageName.Items.Add(packages.next().Name);
			// MappedPackage must be non-null. A non-empty name locks the page to that package.
			string mappedPackageName = m_wizardInteraction.MappedPackage.Name;

			if (!mappedPackageName.Equals(""))		// There is a mapped package
			{
                m_header_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.DMOM_COMPARE_GENERAL_PAGE_MAPPED_TEXT);
				m_packageName.SelectedItem = mappedPackageName;
				// Setting the destination to the mapped package makes the name comparison in
				// onPackageChanged see no change for the locked combo.
				m_wizardInteraction.DestinationPackage = m_wizardInteraction.MappedPackage;
				m_packageName.DropDownStyle = ComboBoxStyle.DropDown;
				m_packageName.Enabled = false;
			}
			else
                m_packageName.Enabled = true;


			// m_packageName is the context when user leaves field
			m_packageName.Leave += new EventHandler(onPackageChanged);	
			
			// Show
			m_header_label.Visible = true;
			m_label.Visible = true;
			m_packageName.Visible	= true;

			// Turn off the onchanged event 
			m_includePK.CheckedChanged -= m_changeHandler;
			m_includePK.Visible = true;
			// Setting Checked raises CheckedChanged. onIncludePKChanged toggles the flag rather
			// than copying it, so if it were attached here it would flip IncludePrimaryKeys away
			// from the value just loaded.
			m_includePK.Checked = m_wizardInteraction.IncludePrimaryKeys;
			m_includePK.CheckedChanged += m_changeHandler;
			
			return true;
		}

		/// <summary>
		/// Hide the wizard page.
		/// </summary>
		/// <param name="interactor"> IWizardInteraction object containing data to be included in the wizard hide. </param>
		public virtual void hide (IWizardInteraction interactor)
		{
			m_header_label.Visible=false;
			m_label.Visible			=false;
			m_packageName.Visible		=false;
			m_includePK.Visible	=false;
		}
		
		/// <returns> true the wizard page allows the back button to be pressed. </returns>
		public virtual bool querySupportsBackButton ()
		{
			return true;
		}

		/// <returns> true the wizard page allows the cancel button to be pressed. </returns>
		public virtual bool querySupportsCancelButton ()
		{
			return true;
		}

		/// <returns> true if the wizard page support resizing of the window when showing this page. </returns>
		public virtual bool querySupportsResizing ()
		{
			return false;
		}

		/// <summary>
		/// Validates the data input to the user interface for this wizard page.
		/// </summary>
		/// <param name="interactor"> IWizardInteraction object containing data to be included in the wizard hide. </param>
		/// <returns> True if the data validates as ok, and the active sheet should advance to the next page of the wizard. 
		/// False otherwise. </returns>
		public virtual bool validateData (IWizardInteraction interactor)
		{
			// No check is made, so this page never blocks advancing.
			return true;
		}

		~ToOMGeneralPage ()
		{
		}

		/// <summary>
		/// Runs when focus leaves the combo. It resolves the shown name to a package object and
		/// stores it as the destination. The form hosting the combo must be a WizardSheet, or the
		/// cast throws.
		/// </summary>
		private void onPackageChanged( object source, EventArgs e) 
		{
			Form form = m_packageName.FindForm();
			com.rational.rose.dm.core.user.foundation.WizardSheet sheet = (com.rational.rose.dm.core.user.foundation.WizardSheet)form;

			// This is required because the selection changed event is also fired
			// when the user cancels the dialog. Escaping when the current focus is 
			// on this combobox causes the dialog to think that the user made a new
			// selection	
			if(sheet.ActiveControl != sheet.CancelButton)
			{
				string selectedPackageName = m_packageName.Text.ToString();
				// Only a name that differs from the current destination is resolved again.
				// DestinationPackage must be non-null before the first Leave. The comparison is
				// culture-sensitive, not ordinal.
				if(selectedPackageName.CompareTo(m_wizardInteraction.DestinationPackage.Name)!=0)
				{
					try
					{
						// The first package whose name matches wins, so duplicate names always
						// resolve to the earliest one.
						IOMPackageIterator omPkgIter = m_wizardInteraction.queryAllAvailablePackages();
						bool found = false;
						while(omPkgIter.hasMore())
						{
							IOMPackageInteraction omPkg = omPkgIter.next();
							if(omPkg.Name.CompareTo(selectedPackageName)==0)
							{
								m_wizardInteraction.DestinationPackage = omPkg;
								found = true;
								break;
							}	
						}
						if(!found)
						{//user defined new package 
							// A name with no matching package is wrapped in a placeholder. Its
							// Name property reads empty, and only getName returns the typed text.
							m_wizardInteraction.DestinationPackage = new AnonymousClassIOMPackageInteraction(selectedPackageName, this);
						}	
					}	
					catch(com.rational.rose.dm.util.InvalidOperationException e1)
					{
						// If lookup fails, the destination keeps its previous value. The message
						// is shown and focus goes back to the combo so the user can choose again.
						MessageBox.Show(m_packageName.FindForm(), e1.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), MessageBoxButtons.OK);
						m_packageName.FindForm().ActiveControl = m_packageName;
					}
				}
			}
		}
		private void onIncludePKChanged(object source, EventArgs e) 
		{
			// This relies on the flag and the checkbox staying in step. Any code that sets Checked
			// must first detach this handler, as show does.
			m_wizardInteraction.IncludePrimaryKeys = !m_wizardInteraction.IncludePrimaryKeys;
		}
		/// <summary>
		/// These are constants representing properties applicable to the controls on this wizard page.
		/// </summary>
		private struct ControlPropertyConsts
		{
			public const int HEADER_LABEL_SIZE_X = 350;
			public const int HEADER_LABEL_SIZE_Y = 10;
			public const int HEADER_LABEL_LOCATION_X = 0;
			public const int HEADER_LABEL_LOCATION_Y = 0;
			public const int HEADER_LABEL_TAB_INDEX = 6;
		
			public const int DESTINATION_PKG_LABEL_SIZE_X = 200;
			public const int DESTINATION_PKG_LABEL_SIZE_Y = 10;
			public const int DESTINATION_PKG_LABEL_LOCATION_X = 0;
			public const int DESTINATION_PKG_LABEL_LOCATION_Y = 25;
			public const int DESTINATION_PKG_LABEL_TAB_INDEX = 6;

			public const int DESTINATION_PKG_COMBO_SIZE_X = 200;
			public const int DESTINATION_PKG_COMBO_SIZE_Y = 20;
			public const int DESTINATION_PKG_COMBO_LOCATION_X = 0;
			public const int DESTINATION_PKG_COMBO_LOCATION_Y = 50;
			public const int DESTINATION_PKG_COMBO_TAB_INDEX = 8;

			public const int PK_CHECKBOX_SIZE_X = 200;
			public const int PK_CHECKBOX_SIZE_Y = 10;
			public const int PK_CHECKBOX_LOCATION_X = 0;
			public const int PK_CHECKBOX_LOCATION_Y = 85;
			public const int PK_CHECKBOX_TAB_INDEX = 8;
		}
		/// <summary>
		/// This inner class is used to create a new package where the user inputs a new package name.
		/// </summary>
		private class AnonymousClassIOMPackageInteraction : IOMPackageInteraction
		{
			private string selectedPackageName;
			/// <summary>
			/// Return a handle to the enclosing instance (as though Java).
			/// </summary> 
			public ToOMGeneralPage Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}			

			public bool ShortenNameEngine
			{
				/// <summary>
				/// Returns the shorten name engine, NOT supported!
				/// </summary>
				get
				{
					return false;
				}//end get()
			}	

			public  string ShortenName
			{
				get
				{
					return "";
				}//end get()
				set
				{}
			}																				
			public  string Name
			{
				get
				{
					return "";
				}//end get()
				set
				{}
			}
			public  string Comment
			{
				get
				{
					return "";
				}//end get()
				set
				{}
			}

			private void InitBlock(string selectedPackageName, ToOMGeneralPage enclosingInstance)
			{
				this.selectedPackageName = selectedPackageName;
				this.enclosingInstance = enclosingInstance;
			}
			private ToOMGeneralPage enclosingInstance;
			public AnonymousClassIOMPackageInteraction(string selectedPackageName, ToOMGeneralPage enclosingInstance)
			{
				InitBlock(selectedPackageName, enclosingInstance);
			}
			/// <summary>
			/// Aborts the changes in the current view.
			/// Results in the a call to updateInteractor, where no changes are applied.
			/// Typically sets the state of the interactor object to the state previous to
			/// the last commit call.
			/// </summary>
			/// <returns> True if the abort was successful, false otherwise. </returns>
			public virtual bool abort ()
			{
				// abort and commit always report failure, so nothing is applied through this
				// object.
				return false;
			}
			
			/// <summary>
			/// Gets the comment in the modelcomponent.
			/// </summary>
			/// <returns> The comment text in the component. </returns>
			public virtual string getComment ()
			{
				return "";
			}
						
			/// <summary>
			/// Apply changes to the state of the interactior.
			/// Results in a call to UpdateInteractor.
			/// Should automatically call validateData before applying changes to
			/// the interactor.
			/// </summary>
			/// <returns> True if the commit and validation of data was successfull, false otherwise. </returns>
			public virtual bool commit ()
			{
				return false;
			}
						
			/// <summary>
			/// Sets the comment in the modelcomponent.
			/// </summary>
			/// <param name="Comment"> Text that will be the new comment in the model component. </param>
			public virtual void setComment (string Comment)
			{}


			/// <summary>
			/// Gets the name of the modelcomponent.
			/// <returns> The name of the model component. </returns>
			/// </summary>
			public virtual string getName ()
			{			
				return this.selectedPackageName;
			}

			/// <summary>
			/// Sets the name in the modelcomponent.
			/// </summary>
			/// <param name="Name"> The new name for the model component. </param>
			public virtual void setName (string Name)
			{
				
			}
			
			/// <summary>
			/// Gets the maximum length of the name field in the component so the view will know how to format the widgets.
			/// </summary>
			/// <returns> Returns the maximum length of the name field. </returns>
			public virtual int queryMaxNameLength ()
			{return 0;}
			
			/// <summary>
			/// Gets the maximum length of the comment field in the component so the view will know how to format the widgets.
			/// </summary>
			/// <returns> Returns the maximum length of the comment field. </returns>
			public virtual int queryMaxCommentLength ()
			{return 0;}
			
			/// <summary>
			/// Sets the name used on diagrams in the modelcomponent.
			/// </summary>
			/// <param name="name"> The shortened name in the component </param>
			public virtual void setShortenName(string name)
			{}
		
			/// <summary>
			/// Gets the name used on diagrams in the modelcomponent.
			/// </summary>
			/// <returns> The name used on diagrams in the modelcomponent </returns>
			public virtual string getShortenName()
			{
				return "";
			}
			
			/// <summary>
			/// This method performs a check to see if the current name in the GUI is still 
			/// valid for the packge name limit used in the 
			/// shorten name engine.</summary>
			/// <returns>returns true if name still is valid.
			/// </returns>
			public virtual bool queryNameLengthValid()
			{
				return true;
			}
		}	
	}			
}	
