/*
 * Shows, read-only, the text that the column model reports as its MappedFrom value, with a label
 * to its left on a tab page. load is the only model interaction: it casts the interactor to the
 * column interface and copies the string into the box. Nothing here writes back to the model.
 * Layout comes through the resource loader, with some sizes taken from the nested constant
 * structs.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
namespace com.rational.rose.dm.core.user.column
{
	using System.Drawing;
	
	using System.Windows.Forms;
	using ColumnInteractor = com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction;
	using Interactor = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using GUIElement = com.rational.rose.dm.core.user.foundation.GUIElement;
	using com.rational.rose.dm.util.resources;
	
	public class MappedFrom:GUIElement, LocalizedResourcesConsts
	{
		private System.Windows.Forms.TextBox m_edit;
		private ColumnInteractor m_interactor;

		public MappedFrom(System.Windows.Forms.TabPage theTabPage) : base()
		{
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			m_edit = new System.Windows.Forms.TextBox();
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			label.Location = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_MAPPED_FROM_LABEL_LOC_X, 5) , loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_MAPPED_FROM_LABEL_LOC_Y, 55));
			// The label's width and height keys are passed LABEL_WIDTH and LABEL_HEIGHT, 74 by 13,
			// alongside them.
			label.Size = new System.Drawing.Size(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_MAPPED_FROM_LABEL_WIDTH, MappedFrom.ControlPropertyConsts_Fields.LABEL_WIDTH), loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_MAPPED_FROM_LABEL_HEIGHT, MappedFrom.ControlPropertyConsts_Fields.LABEL_HEIGHT));
			label.TabStop = false;
			label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MAPPED_FROM_LABEL_TEXT);
			label.AutoSize = true;
			// The control background colour, together with ReadOnly and no tab stop, makes the box
			// look and act as display-only text.
			m_edit.BackColor = System.Drawing.SystemColors.Control;
			m_edit.Location = new System.Drawing.Point(loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_MAPPED_FROM_EDIT_LOC_X, 82) , loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_MAPPED_FROM_EDIT_LOC_Y, 53));
			// The box width is the tab page's width at construction minus a delta: a 400-pixel
			// page with a delta of 85 gives a 315-pixel box.
			m_edit.Size = new System.Drawing.Size(theTabPage.Width - loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_MAPPED_FROM_EDIT_WIDTH_DELTA, MappedFrom.ElementConsts_Fields.EDIT_WIDTH_DELTA) , loader.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_MAPPED_FROM_EDIT_HEIGHT, 20));
			m_edit.TabStop = false;
			m_edit.TabIndex = MappedFrom.ControlPropertyConsts_Fields.EDIT_TAB_INDEX;
			m_edit.ReadOnly = true;
			// Anchoring left and right keeps both edge distances fixed, so the box stretches when
			// the page is resized after construction.
			m_edit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Left;
			theTabPage.Controls.Add(label);
			theTabPage.Controls.Add(m_edit);
		}
		public override void load(Interactor interactor)
		{
			// The cast throws InvalidCastException if the interactor is not a column interaction.
			m_interactor = (ColumnInteractor) interactor;
			m_edit.Text = m_interactor.MappedFrom;
		}
		private struct ControlPropertyConsts_Fields
		{
			public static readonly int LABEL_WIDTH = 74;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int LABEL_TOP = 20;
			public static readonly int LABEL_LEFT = 5;
			public static readonly int EDIT_TAB_INDEX = 6;
		}
		private struct ElementConsts_Fields
		{
			public static readonly int LABEL_OFFSET_Y = 4;
			public static readonly int EDIT_OFFSET_X = 75;
			public static readonly int EDIT_OFFSET_Y = 2;
			public static readonly int EDIT_WIDTH_DELTA = 85;
		}
	}
}
