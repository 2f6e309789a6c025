namespace com.rational.rose.dm.core.user.table
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.util;
	using com.rational.rose.dm.util.resources;

	/// <summary> Clustered provides the GUI component for the Clustered setting for a key constraint table element. </summary>
	public class Clustered:GUIElement, LocalizedResourcesConsts
	{
		/// <summary> The check box showing the clustered setting.</summary>
		private CheckBox m_checkBox;

		/// <summary> @designRationale The key constraint interactor corresponding to the displayed settings.</summary>
		private IKeyConstraintInteraction m_keyConstraintInteractor;

		/// <summary> @designRationale The key constraint property page containing this setting element.</summary>
		private KeyConstraintsPage m_propertyPage;
		
		/// <summary> Constructor.
		/// Initializes the member field in base class.
		/// </summary>
		/// <exception cref="SystemException"> 	if cannot locate a resource.
		/// @pre		true
		/// @post		1. correspding GUI components are initialized and added to the given property page.
		/// 2. this component can be accessed from the given property page.
		/// </exception>
		public Clustered(KeyConstraintsPage theTabPage, Point elementPosition)
		{
			m_propertyPage = theTabPage;
			
			// build key constraint clustered setting.
			m_checkBox = new CheckBox();
			
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_checkBox.Location = elementPosition;
			m_checkBox.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_CLUSTERED_WIDTH, 80), loader.queryInteger(LocalizedResourcesConsts_Fields.TABLE_KEYCONSTRAINTS_PAGE_CLUSTERED_HEIGHT, 23));
			m_checkBox.TabIndex = 14;
			// The box stays disabled until load decides whether clustering is supported and
			// changeable.
			m_checkBox.Enabled = false;
			m_checkBox.Text = loader.queryString(LocalizedResourcesConsts_Fields.CLUSTERED_CHECKBOX_TEXT);
			
			m_checkBox.CheckedChanged += new System.EventHandler(this.onClusteredToggled);
			
			theTabPage.Controls.Add(m_checkBox);
		}
		
		/// <summary> Override to clear this setting element.
		/// 
		/// </summary>
		/// <exception cref="SystemException"> 	Unexpected system error is caught.
		/// @pre		true
		/// @post		2. This setting element is cleared.
		/// </exception>
		public override void  clearControls()
		{
			m_checkBox.Checked = false;
		}
		
		/// <summary> Override to enable/disable this setting element.
		/// 
		/// </summary>
		/// <param name="enable">  Determines whether to enable/disable this setting element.
		/// </param>
		/// <param name="readOnlyModel">  Determines whether the current project is read only (flag isn't used in this
		/// context).
		/// </param>
		/// <exception cref="SystemException"> 	Unexpected system error is caught.
		/// @pre		true
		/// @post		1. This setting element is disabled/enabled.
		/// </exception>
		public override void  enableControls(bool enable, bool readOnlyModel)
		{
			// readOnlyModel is ignored, so only the enable flag controls the box.
			m_checkBox.Enabled = enable;
		}
		
		/// <summary> Override to associate this clustered element with the given key constraint interactor.
		/// 
		/// </summary>
		/// <param name="interactor">  The given key constraint interactor.
		/// </param>
		/// <exception cref="SystemException"> 	Unexpected system error is caught.
		/// @pre		1. is true.
		/// @post		1. this clustered element is associated with the keyconstraint interactor or disabled if no association.
		/// </exception>
		public override void  load(IInteraction interactor)
		{
			if (interactor != null)
			{
				// Throws InvalidCastException if the interactor is not a key constraint
				// interactor. The reference is kept until the next load.
				m_keyConstraintInteractor = (IKeyConstraintInteraction) interactor;
				// When clustering is unsupported, the box keeps whatever Checked state it had
				// before and is only disabled.
				if (m_keyConstraintInteractor.querySupportsClustering())
				{
					enableControls(m_keyConstraintInteractor.queryIsClusterChangeable(), false);
					// Setting Checked raises CheckedChanged only when the value actually changes.
					// When it does, onClusteredToggled writes the same value back to the
					// interactor and raises onDataChange during the load.
					m_checkBox.Checked = m_keyConstraintInteractor.Cluster;
					// This runs after the enableControls call above, so it overrides the
					// changeable flag. A constraint of type 2 stays disabled but still shows its
					// Cluster value.
					if (2 == m_keyConstraintInteractor.Type)
					{
						enableControls(false, false); // Check GUI visibility consistency with NCG
					}
				}
				else
				{
					enableControls(false, false);
				}
			}
			else
			{
				enableControls(false, false);
				// Clearing happens after the box is disabled. The previous interactor reference is
				// dropped first, so an uncheck raised by this call does not reach that interactor.
				m_keyConstraintInteractor = null;
				clearControls();
			}
		}
		
		/// <summary> Event handler for the clustered button.
		/// Mediates between the GUI and underlying modelElements.
		/// Displays any InvalidOperationException returned in a MessageBox and resets the GUI.
		/// 
		/// </summary>
		/// <exception cref="SystemException"> 	Unexpected system error is caught.
		/// @exception  InvalidOperationException	if the attempted command is illegal.
		/// @pre		1. this event is thrown only by a user.
		/// @post		1. if command successfully performed, m_keyConstraintInteractor is changed based on the Checked event of the underlying GUI component.
		/// 2. otherwise, a MessageBox is displayed, the Checked event of the underlying GUI component is set based on the m_keyConstraintInteractor value and focus is redirected to the check box.
		/// </exception>
		/// <param name="source">  The source of this event.
		/// </param>
		/// <param name="event_Renamed">   The actual event.
		/// </param>
		private void  onClusteredToggled(System.Object source, System.EventArgs event_Renamed)
		{
			if (m_keyConstraintInteractor != null)
			{
				try
				{
					m_keyConstraintInteractor.Cluster = m_checkBox.Checked;
				}
				catch (com.rational.rose.dm.util.InvalidOperationException exception)
				{
					// The form owns the message box, so it stays modal over the property page.
					System.Windows.Forms.MessageBox.Show(m_checkBox.FindForm(), exception.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), MessageBoxButtons.OK);
					// reset the GUI.
					m_checkBox.Checked = m_keyConstraintInteractor.Cluster;
					
					// Focus returns to the box so the user sees which setting was refused.
					m_checkBox.FindForm().ActiveControl = m_checkBox;
				}
			}
			
			// Raised even when no interactor is loaded or the change was refused, so the page sees
			// every toggle.
			onDataChange(source, event_Renamed);
		}
		
		/// <summary> Destructor.
		/// Clear member data.
		/// </summary>
		~Clustered()
		{
			m_keyConstraintInteractor = null;
		}
	}
}
