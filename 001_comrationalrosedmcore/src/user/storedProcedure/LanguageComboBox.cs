/*
 * Lists the languages the stored procedure interactor offers and keeps the interactor's Language
 * in step with the selection. After each selection, and after each load, it calls the stored
 * language-changed handler with a StoredProcedureLanguageChangeEvent so dependent controls can
 * reload. A wrapped procedure shows the box disabled and read-only.
 */
namespace com.rational.rose.dm.core.user.storedProcedure
{

	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using com.rational.rose.dm.core.user.foundation;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

	public class LanguageComboBox:GenericComboBox
	{
		private Control m_control;
		private Label m_label;
		private ComboBox m_comboBox;
    private EventHandler m_languageChangedHandler;
		private IStoredProcedureInteraction m_interactor;

		public LanguageComboBox(Control theControl, 
			Point elementPosition,
			EventHandler languageChangedHandler,
			int labelWidth,
			int labelHeight,
			int labelTabIndex, 
			string labelText,
			bool islabelAutoSized, 
			int comboBoxWidth, 
			int comboBoxHeight,
			int comboBoxTabIndex,
			int labelComboBoxSpace,
			bool isTabStop):
      base(theControl ,elementPosition , languageChangedHandler ,labelWidth ,labelHeight ,labelTabIndex , labelText ,islabelAutoSized ,comboBoxWidth ,comboBoxHeight ,comboBoxTabIndex ,labelComboBoxSpace ,isTabStop)
					
		{
			m_control = base.m_control;
			m_label = base.m_label;
			m_comboBox = base.m_comboBox;
			// Captures the handler the base holds in m_comboBoxItemChangedHandler before the next
			// statement overwrites that field with this class's own handler.
			m_languageChangedHandler = m_comboBoxItemChangedHandler;
		
			// Both assigns the base field and subscribes the same delegate to
			// SelectedIndexChanged.
			m_comboBox.SelectedIndexChanged += m_comboBoxItemChangedHandler = new System.EventHandler(this.onLanguageChanged);
			// DropDownList keeps the text equal to one of the listed languages, so only listed
			// values are written to Language.
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_control.Controls.Add(m_label);
			m_control.Controls.Add(m_comboBox);
		}

		// This method is called to populate the combobox with the
		// available language names. 
		//
		public override void load(IInteraction interactor)
		{
			// The cast throws if the interactor is not a stored procedure interaction.
			m_interactor = (IStoredProcedureInteraction)(interactor);
			// Cleared first so repeated loads do not duplicate the items.
			m_comboBox.Items.Clear();

			ILanguageIterator iterator = m_interactor.queryAvailableLanguages();

			while(iterator.hasMore())
			{
				m_comboBox.Items.Add(iterator.next());
			}


			// FindStringExact returns -1 when the current language is not listed, leaving nothing
			// selected. A real index change raises onLanguageChanged, which writes the same text
			// back.
			m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_interactor.Language);

			// Called directly so dependents reload even when the selection did not change, for
			// example -1 staying -1.
			m_languageChangedHandler(this, new StoredProcedureLanguageChangeEvent(m_interactor));
			m_comboBox.SelectedIndex = m_comboBox.FindStringExact(m_interactor.Language);

			if ( m_interactor.IsWrapped )
				enableControls(false, true);
			else
				enableControls(true, false);
		}
		
		/// <summary>
		/// Relies on load having set m_interactor before any selection change.
		/// </summary>
		private void onLanguageChanged(object source, EventArgs event_Renamed)
		{
			m_interactor.Language = m_comboBox.Text;
			m_languageChangedHandler(this, new StoredProcedureLanguageChangeEvent(m_interactor));			
			this.onDataChange();
		}
	}
}
