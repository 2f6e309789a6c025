/*
 * Lets the user pick a tablespace type from a sorted, captioned drop-down placed on the given
 * parent at offsets from elementPosition and sized from the resource loader. load fills the list
 * with localized names of the types the interactor supports and selects the current type without
 * triggering change handling. User picks go through onComboBoxSelectedIndexChanged, which turns
 * the text back into a numeric code and stores it on the interactor. typeToString and stringToType
 * must cover the same seven TablespaceType codes, because the combo holds only display strings.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.tablespace 
{
	public class Type : GUIElement
	{

		public Type(Control theTabPage, Point elementPosition)
			: base()
		{
			// create controls
			m_label = new Label();
			m_comboBox = new ComboBox();

			ResourceLoader loader = (ResourceLoader)GUIResources.queryGUIResources().queryResourceLoader();

			// Manage Label
			m_label.Location = new Point(elementPosition.X,
										 elementPosition.Y + loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_TYPE_LABEL_OFFSET_Y,
																				 ElementConsts.LABEL_OFFSET_Y));
			m_label.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_TYPE_LABEL_WIDTH,
														ControlPropertyConsts.LABEL_WIDTH),
									loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_TYPE_LABEL_HEIGHT,
														ControlPropertyConsts.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.TabIndex = ControlPropertyConsts.LABEL_TAB_INDEX;
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.TYPE_LABEL_TEXT);
			m_label.AutoSize = true;
			
			// Manage ComboBox
			m_comboBox.Location = new Point(elementPosition.X +
											loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_TYPE_CMBBOX_OFFSET_X,
																ElementConsts.COMBOBOX_OFFSET_X),
											elementPosition.Y);
			m_comboBox.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_TYPE_CMBBOX_WIDTH,
														   ControlPropertyConsts.COMBOBOX_WIDTH),
									   loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_TYPE_CMBBOX_HEIGHT,
														   ControlPropertyConsts.COMBOBOX_HEIGHT));
			m_comboBox.TabIndex = ControlPropertyConsts.COMBOBOX_TAB_INDEX;
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// Items are ordered alphabetically by their localized text, not in iterator order, so
			// load finds the current type by its text rather than by its position.
			m_comboBox.Sorted = true;
			// The delegate is kept so load can remove and re-add this same handler.
			m_comboBox.SelectedIndexChanged += m_selectedTypeChangedChangedHandler = new EventHandler(onComboBoxSelectedIndexChanged);

			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_comboBox);
		}

		public override void clearControls()
		{
			m_comboBox.Items.Clear();
		}

		/// <summary>
		/// readOnlyModel has no effect here; a disabled box takes the system control colour.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			m_comboBox.Enabled = enable;
			m_comboBox.BackColor = enable
										? SystemColors.Window
										: SystemColors.Control;
		}

		/// <summary>
		/// Expects an ITablespaceInteraction; any other IInteraction makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public override void load(IInteraction interactor)
		{
			m_interactor = (ITablespaceInteraction)interactor;
			ITablespaceTypeIterator supportedTablespaceTypes;
			
			supportedTablespaceTypes = m_interactor.querySupportedTablespaceTypes();
			m_comboBox.Items.Clear();

			while (supportedTablespaceTypes.hasMore())
				m_comboBox.Items.Add(typeToString(supportedTablespaceTypes.next()));
			supportedTablespaceTypes = null;
			// With the handler off, selecting the stored type neither writes it back nor reports a
			// change. If its text is not among the supported types, FindStringExact gives -1 and
			// nothing is selected.
			m_comboBox.SelectedIndexChanged -= m_selectedTypeChangedChangedHandler;
			m_comboBox.SelectedIndex = m_comboBox.FindStringExact(typeToString(m_interactor.Type));
			m_comboBox.SelectedIndexChanged += m_selectedTypeChangedChangedHandler;
		}

		~Type()
		{
			m_interactor = null;
		}

		/// <summary>
		/// Maps a type code to localized text. Codes 7 and 8, and any value outside the struct,
		/// fall through and return ret's initial value.
		/// </summary>
		private string typeToString(int type)
		{
			string ret = new StringBuilder().ToString();
			ResourceLoader loader = (ResourceLoader)GUIResources.queryGUIResources().queryResourceLoader();
			switch (type)
			{
				case TablespaceType.LOB:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.LOB_TABLESPACE_TYPE_TEXT);
					break;

				case TablespaceType.PERMANENT:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.PERMANENT_TABLESPACE_TYPE_TEXT);
					break;

				case TablespaceType.REGULAR:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.REGULAR_TABLESPACE_TYPE_TEXT);
					break;

				case TablespaceType.SYSTEM_TEMPORARY:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.SYSTEM_TEMPORARY_TABLESPACE_TYPE_TEXT);
					break;

				case TablespaceType.TEMPORARY:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.TEMPORARY_TABLESPACE_TYPE_TEXT);
					break;

				case TablespaceType.USER_TEMPORARY:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.USER_TEMPORARY_TABLESPACE_TYPE_TEXT);
					break;

				case TablespaceType.LONG_TABLESPACE:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.LONG_TABLESPACE_TYPE_TEXT);
					break;
			}
			return ret;
		}

		
		/// <summary>
		/// Unlike the page-size mapping, text that matches nothing yields REGULAR (1), the starting
		/// value of ret. The checks are case-sensitive and run in order; for example, the LOB text
		/// returns 9.
		/// </summary>
		private int stringToType(string typeString)
		{
			int ret = TablespaceType.REGULAR;
			ResourceLoader loader = (ResourceLoader)GUIResources.queryGUIResources().queryResourceLoader();

			if (loader.queryString(LocalizedResourcesConsts_Fields.LOB_TABLESPACE_TYPE_TEXT).Equals(typeString))
				ret = TablespaceType.LOB;
			else if (loader.queryString(LocalizedResourcesConsts_Fields.PERMANENT_TABLESPACE_TYPE_TEXT).Equals(typeString))
				ret = TablespaceType.PERMANENT;
			else if (loader.queryString(LocalizedResourcesConsts_Fields.REGULAR_TABLESPACE_TYPE_TEXT).Equals(typeString))
				ret = TablespaceType.REGULAR;
			else if (loader.queryString(LocalizedResourcesConsts_Fields.SYSTEM_TEMPORARY_TABLESPACE_TYPE_TEXT).Equals(typeString))
				ret = TablespaceType.SYSTEM_TEMPORARY;
			else if (loader.queryString(LocalizedResourcesConsts_Fields.TEMPORARY_TABLESPACE_TYPE_TEXT).Equals(typeString))
				ret = TablespaceType.TEMPORARY;
			else if (loader.queryString(LocalizedResourcesConsts_Fields.USER_TEMPORARY_TABLESPACE_TYPE_TEXT).Equals(typeString))
				ret = TablespaceType.USER_TEMPORARY;
			else if (loader.queryString(LocalizedResourcesConsts_Fields.LONG_TABLESPACE_TYPE_TEXT).Equals(typeString))
				ret = TablespaceType.LONG_TABLESPACE;
			return ret;
		}

		
		/// <summary>
		/// Only user selections reach here, because load detaches it. The type is stored before
		/// onDataChange runs. A null SelectedItem matches no text, so REGULAR is stored.
		/// </summary>
		private void onComboBoxSelectedIndexChanged(object source, EventArgs @event)
		{
			m_interactor.Type = stringToType((string)m_comboBox.SelectedItem);
			onDataChange();
		}



		private EventHandler m_selectedTypeChangedChangedHandler;
		private ComboBox m_comboBox;
		private Label m_label;
		private ITablespaceInteraction m_interactor;


		/// <summary>
		/// Codes exchanged with the interactor. They are not contiguous: 7 and 8 are not used here,
		/// and LOB is 9.
		/// </summary>
		private struct TablespaceType
		{
			public const int REGULAR = 1;
			public const int SYSTEM_TEMPORARY = 2;
			public const int USER_TEMPORARY = 3;
			public const int PERMANENT = 4;
			public const int TEMPORARY = 5;
			public const int LONG_TABLESPACE = 6;
			public const int LOB = 9;
		}

		private struct ControlPropertyConsts
		{
			//labels
			public static readonly int LABEL_WIDTH = 68;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int LABEL_TAB_INDEX = 7;

			//combobox
			public static readonly int COMBOBOX_WIDTH = 120;
			public static readonly int COMBOBOX_HEIGHT = 21;
			public static readonly int COMBOBOX_TAB_INDEX = 8;
		}

		private struct ElementConsts
		{
			//labels
			public static readonly int LABEL_OFFSET_Y = 3;

			//combobox
			public static readonly int COMBOBOX_OFFSET_X = 69;
		}

		/// <summary>
		/// The element's height is taken from the combo box alone, not from the label.
		/// </summary>
		public virtual int Height
		{
			get { return m_comboBox.Height; }
		}
	}
}
