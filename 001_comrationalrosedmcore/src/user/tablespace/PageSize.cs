/*
 * Builds and runs a labelled drop-down for a tablespace's page size: a caption label, a read-only
 * combo box and a trailing units label, all added to the supplied parent at offsets from
 * elementPosition. Positions, sizes and texts come from the resource loader, with the nested
 * constant structs as the values passed alongside each key. load fills the combo from the
 * interactor's supported sizes and selects the current one. A user selection then flows back
 * through onComboBoxSelectedIndexChanged, which maps the localized text to a code with
 * stringToPageSize and writes it to the interactor. Because the combo holds only display strings,
 * pageSizeToString and stringToPageSize must stay mirror images over the same five codes.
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
	public class PageSize : GUIElement
	{

		/// <summary>
		/// Controls are created and placed here but get no items until load runs. The units label
		/// is positioned from the combo box's Left and Width, so the combo box must be located
		/// before it. No Size is set on the combo box, so that width is the control's default.
		/// </summary>
		public PageSize(Control theTabPage, Point elementPosition) : base()
		{
			// create controls
			m_label = new Label();
			m_comboBox = new ComboBox();
			Label KLabel = new Label();
			ResourceLoader loader = (ResourceLoader)GUIResources.queryGUIResources().queryResourceLoader();

			// Manage Label
			m_label.Location = new Point(elementPosition.X,
										 elementPosition.Y +
										 loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_PAGESIZE_LABEL_OFFSET_Y,
															 ElementConsts.LABEL_OFFSET_Y));
			m_label.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_PAGESIZE_LABEL_WIDTH,
														ControlPropertyConsts.LABEL_WIDTH),
									loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_PAGESIZE_LABEL_HEIGHT,
														ControlPropertyConsts.LABEL_HEIGHT));
			m_label.TabStop = false;
			m_label.TabIndex = ControlPropertyConsts.LABEL_TAB_INDEX;
			m_label.Text = loader.queryString(LocalizedResourcesConsts_Fields.PAGE_SIZE_LABEL_TEXT);
			// AutoSize is set after Size, so the label's final size follows its text rather than
			// the resource width and height.
			m_label.AutoSize = true;
			
			// Manage ComboBox
			m_comboBox.Location = new Point(elementPosition.X +
											loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_PAGESIZE_CMBBOX_OFFSET_X,
																ElementConsts.COMBOBOX_OFFSET_X),
											elementPosition.Y);
			m_comboBox.TabIndex = ControlPropertyConsts.COMBOBOX_TAB_INDEX;
			// DropDownList blocks typed text, so a selection can only be one of the strings added
			// in load, which stringToPageSize can map back.
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// The delegate is kept in a field so load can detach and reattach this exact handler
			// around its own selection.
			m_comboBox.SelectedIndexChanged += m_selectedTypeChangedChangedHandler = new EventHandler(onComboBoxSelectedIndexChanged);
			
			// Manage Label
			KLabel.Location = new Point(m_comboBox.Left + m_comboBox.Width + loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_PAGESIZE_KLABEL_OFFSET_X, 5),
										elementPosition.Y + loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_PAGESIZE_KLABEL_OFFSET_Y,
																				ElementConsts.K_LABEL_OFFSET_Y));
			KLabel.Size = new Size(loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_PAGESIZE_KLABEL_WIDTH,
													   ControlPropertyConsts.K_LABEL_WIDTH),
								   loader.queryInteger(LocalizedResourcesConsts_Fields.TBLSPACE_PAGESIZE_KLABEL_HEIGHT,
													   ControlPropertyConsts.K_LABEL_HEIGHT));
			KLabel.TabStop = false;
			KLabel.TabIndex = ControlPropertyConsts.K_LABEL_TAB_INDEX;
			KLabel.Text = loader.queryString(LocalizedResourcesConsts_Fields.KILOBYTES_LABEL_TEXT);
			KLabel.AutoSize = true;

			theTabPage.Controls.Add(m_label);
			theTabPage.Controls.Add(m_comboBox);
			theTabPage.Controls.Add(KLabel);
		}

		/// <summary>
		/// Empties the list only; the interactor is left as it is, and load rebuilds the items from
		/// scratch anyway.
		/// </summary>
		public override void clearControls()
		{
			m_comboBox.Items.Clear();
		}

		/// <summary>
		/// readOnlyModel is ignored and only enable decides. When disabled, the background switches
		/// to the system control colour so the box looks inactive.
		/// </summary>
		public override void enableControls(bool enable, bool readOnlyModel)
		{
			m_comboBox.Enabled = enable;
			m_comboBox.BackColor = enable
										? SystemColors.Window
										: SystemColors.Control;
		}

		/// <summary>
		/// interactor must be an ITablespaceInteraction or the cast throws InvalidCastException.
		/// The combo is not sorted, so items keep the order the iterator yields.
		/// </summary>
		public override void load(IInteraction interactor)
		{
			m_interactor = (ITablespaceInteraction)interactor;
			IPageSizeIterator pageSizeIterator;

			pageSizeIterator = m_interactor.querySupportedPagesSizes();
			m_comboBox.Items.Clear();

			while (pageSizeIterator.hasMore())
				m_comboBox.Items.Add(pageSizeToString(pageSizeIterator.next()));

			// The handler is off while the stored size is selected, so showing it neither calls
			// onDataChange nor writes it back. If the text is not in the list, FindStringExact
			// returns -1 and nothing is selected.
			m_comboBox.SelectedIndexChanged -= m_selectedTypeChangedChangedHandler;
			m_comboBox.SelectedIndex = m_comboBox.FindStringExact(pageSizeToString(m_interactor.PageSize));
			m_comboBox.SelectedIndexChanged += m_selectedTypeChangedChangedHandler;
		}

		~PageSize()
		{
			m_interactor = null;
		}

		/// <summary>
		/// Maps a page-size code to its localized display text. A code outside the five cases falls
		/// through the switch and returns ret's initial value.
		/// </summary>
		private string pageSizeToString(int pageSize)
		{
			string ret = new StringBuilder().ToString();
			ResourceLoader loader = (ResourceLoader)GUIResources.queryGUIResources().queryResourceLoader();

			switch (pageSize)
			{
				case TablespacePageSize.FOUR_KILOBYTE:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.FOUR_KILOBYTE_PAGE_SIZE_TEXT);
					break;
				
				case TablespacePageSize.EIGHT_KILOBYTE:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.EIGHT_KILOBYTE_PAGE_SIZE_TEXT);
					break;
				
				case TablespacePageSize.SIXTEEN_KILOBYTE:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.SIXTEEN_KILOBYTE_PAGE_SIZE_TEXT);
					break;
				
				case TablespacePageSize.TWENTYFOUR_KILOBYTE:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.TWENTY_FOUR_KILOBYTE_PAGE_SIZE_TEXT);
					break;

				case TablespacePageSize.THIRTYTWO_KILOBYTE:
					ret = loader.queryString(LocalizedResourcesConsts_Fields.THIRTY_TWO_KILOBYTE_PAGE_SIZE_TEXT);
					break;
			}

			return ret;
		}
		
		/// <summary>
		/// The reverse of pageSizeToString: it compares the text against each localized string in
		/// turn with case-sensitive Equals. For example, the eight-kilobyte text yields 1. If
		/// nothing matches, ret stays 0, which is also the FOUR_KILOBYTE code.
		/// </summary>
		private int stringToPageSize(string pageSizeString)
		{
			ResourceLoader loader = (ResourceLoader)GUIResources.queryGUIResources().queryResourceLoader();

			int ret = 0;
			if (loader.queryString(LocalizedResourcesConsts_Fields.FOUR_KILOBYTE_PAGE_SIZE_TEXT).Equals(pageSizeString))
				ret = TablespacePageSize.FOUR_KILOBYTE;
			else if (loader.queryString(LocalizedResourcesConsts_Fields.EIGHT_KILOBYTE_PAGE_SIZE_TEXT).Equals(pageSizeString))
				ret = TablespacePageSize.EIGHT_KILOBYTE;
			else if (loader.queryString(LocalizedResourcesConsts_Fields.SIXTEEN_KILOBYTE_PAGE_SIZE_TEXT).Equals(pageSizeString))
				ret = TablespacePageSize.SIXTEEN_KILOBYTE;
			else if (loader.queryString(LocalizedResourcesConsts_Fields.TWENTY_FOUR_KILOBYTE_PAGE_SIZE_TEXT).Equals(pageSizeString))
				ret = TablespacePageSize.TWENTYFOUR_KILOBYTE;
			else if (loader.queryString(LocalizedResourcesConsts_Fields.THIRTY_TWO_KILOBYTE_PAGE_SIZE_TEXT).Equals(pageSizeString))
				ret = TablespacePageSize.THIRTYTWO_KILOBYTE;
			
			return ret;
		}


		/// <summary>
		/// Runs only for user changes, because load detaches it. onDataChange is called before the
		/// new size is stored. If nothing is selected, the null item matches no text and 0 is
		/// stored.
		/// </summary>
		private void onComboBoxSelectedIndexChanged(object source, EventArgs @event)
		{
			onDataChange();
			m_interactor.PageSize = stringToPageSize((string)m_comboBox.SelectedItem);
		}

		private EventHandler m_selectedTypeChangedChangedHandler;
		private ComboBox m_comboBox;
		private Label m_label;
		private ITablespaceInteraction m_interactor;


		/// <summary>
		/// Codes exchanged with the interactor and switched on above; they run 0 to 4 and are not
		/// kilobyte counts.
		/// </summary>
		private struct TablespacePageSize
		{
			public const int FOUR_KILOBYTE = 0;
			public const int EIGHT_KILOBYTE = 1;
			public const int SIXTEEN_KILOBYTE = 2;
			public const int TWENTYFOUR_KILOBYTE = 3;
			public const int THIRTYTWO_KILOBYTE = 4;
		}

		/// <summary>
		/// Values passed as the second argument to queryInteger alongside the matching resource
		/// keys.
		/// </summary>
		private struct ControlPropertyConsts
		{
			//labels
			public static readonly int LABEL_WIDTH = 68;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int LABEL_TAB_INDEX = 17;

			//combobox
			public static readonly int COMBOBOX_WIDTH = 50;
			public static readonly int COMBOBOX_HEIGHT = 21;
			public static readonly int COMBOBOX_TAB_INDEX = 18;

			//	Labels
			public static readonly int K_LABEL_WIDTH = 68;
			public static readonly int K_LABEL_HEIGHT = 13;
			public static readonly int K_LABEL_TAB_INDEX = 19;
		}

		private struct ElementConsts
		{
			//labels
			public static readonly int LABEL_OFFSET_Y = 3;

			//combobox
			public static readonly int COMBOBOX_OFFSET_X = 69;

			//labels
			public static readonly int K_LABEL_OFFSET_Y = 3;
		}

		/// <summary>
		/// The element's height is taken from the combo box alone, not from the labels.
		/// </summary>
		public virtual int Height
		{
			get { return m_comboBox.Height; }
		}
	}
}
