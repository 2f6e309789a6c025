/*
 * Lays out a group box of column data settings on a tab page and wires the child elements so that
 * a change in one reloads the ones that depend on it. A Domain element and a Datatype element head
 * the chain: when Domain raises its handler with a DomainChangeEvent, the Datatype is reloaded
 * with that event's column, and when a DatatypeChangeEvent arrives, every dependent element is
 * reloaded with its column. Every child's DataChangeEvent is forwarded to this element's
 * onDataChange, so edits anywhere in the group reach one listener. load hands the column only to
 * Domain, and the other elements are reached only through these handlers.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
namespace com.rational.rose.dm.core.user.column
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using com.rational.rose.dm.core.user.foundation;
	using modelElements = com.rational.rose.dm.core.collaboration.interaction.modelElements;

	using com.rational.rose.dm.util.resources;

	/**
	 * Property sheet element grouping the data settings of a column.
	 */
	public class DataColumn : GUIElement
	{
		private struct ControlPropertyConsts
		{
			public static readonly int LABEL_WIDTH = 74;
			public static readonly int LABEL_HEIGHT = 13;
			public static readonly int COMBOBOX_TAB_INDEX = 4;
		}

		private struct ElementConsts
		{
			public static readonly int THIS_ELEMENT_HEIGHT = 22;
			public static readonly int LABEL_OFFSET_Y = 4;
			public static readonly int COMBOBOX_OFFSET_X = 75;
			public static readonly int COMBOBOX_OFFSET_Y = 2;
			public static readonly int GROUPBOX_WIDTH_DELTA = 10;
		}

		private Datatype  m_dataType;
		private Domain  m_domain;
		private GroupBox  m_groupBox;
		private modelElements.IColumnInteraction m_interactor;
		private static int NUM_DEPENDENT_ELEMENTS = 10;
		private GUIElement[] m_dependentElements;

		/// <summary>
		/// Read from resources on every access, defaulting to 22.
		/// </summary>
		public virtual int Height
		{
			get
			{
				ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
				return rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_ELEMENT_HEIGHT, ElementConsts.THIS_ELEMENT_HEIGHT);
			}
		}

		public DataColumn(TabPage theTabPage, Point elementPosition, modelElements.IColumnInteraction interactor)
		{
			m_groupBox = new GroupBox();
			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();			
			m_groupBox.Location = new Point(elementPosition.X,elementPosition.Y);
			// By default the group box is the page width minus 10 and 213 high; the Right anchor
			// widens it with the page.
			m_groupBox.Size = new System.Drawing.Size(theTabPage.Width - rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_GROUPBOX_WIDTH_DELTA, ElementConsts.GROUPBOX_WIDTH_DELTA), rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_GROUPBOX_HEIGHT, 213));
			m_groupBox.TabStop = false;
			m_groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			theTabPage.Controls.Add(m_groupBox);
			// Domain gets onDomainChanged as its change handler, which passes the change on to the
			// Datatype element.
			m_domain = new Domain (m_groupBox,new EventHandler(onDomainChanged), new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DOMAIN_LOC_X, 9), rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DOMAIN_LOC_Y, 21)) );
			m_domain.DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
			// Datatype gets onDataTypeChanged, which reloads the dependents whenever it reports a
			// DatatypeChangeEvent.
			m_dataType = new Datatype (m_groupBox,new EventHandler(onDataTypeChanged), new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DATATYPE_LOC_X, 9),rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DATATYPE_LOC_Y, 49)));
			m_dataType.DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);

			// Sized to NUM_DEPENDENT_ELEMENTS (10), and the ten assignments below fill every slot;
			// a further assignment would throw IndexOutOfRangeException.
			m_dependentElements = new GUIElement[NUM_DEPENDENT_ELEMENTS];
			int index = 0;
			m_dependentElements[index++] = new Precision (m_groupBox, new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRECISION_LOC_X, 9), rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRECISION_LOC_Y, 77)));
			// index-1 addresses the element just stored by the post-increment above; each
			// dependent is wired the same way.
			m_dependentElements [index-1].DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
			m_dependentElements[index++] = new Scale (m_groupBox, new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_SCALE_LOC_X, 170), rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_SCALE_LOC_Y, 77)));
			m_dependentElements [index-1].DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
			m_dependentElements[index++] = new Length (m_groupBox, new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_LENGTH_LOC_X, 9), rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_LENGTH_LOC_Y, 77)));
			m_dependentElements [index-1].DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
			// From here on, every element except DefaultValue also receives onDataTypeChanged; if
			// one raises it with a DatatypeChangeEvent, all dependents, that one included, are
			// reloaded.
			m_dependentElements[index++] = new UniqueConstraint (m_groupBox, new EventHandler(onDataTypeChanged),new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_UNIQCONST_LOC_X, 9),rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_UNIQCONST_LOC_Y, 99)));
			m_dependentElements [index-1].DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
			m_dependentElements[index++] = new ForBitData (m_groupBox, new EventHandler(onDataTypeChanged),new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_FORBITDATA_LOC_X, 198),rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_FORBITDATA_LOC_Y, 99)));
			m_dependentElements [index-1].DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
			m_dependentElements[index++] = new PrimaryKey (m_groupBox, new EventHandler(onDataTypeChanged),new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRIVALUE_LOC_X, 9),rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_PRIVALUE_LOC_Y, 125)));
			m_dependentElements [index-1].DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
			m_dependentElements[index++] = new NotNull(m_groupBox, new EventHandler(onDataTypeChanged),new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_NOTNULL_LOC_X, 9),rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_NOTNULL_LOC_Y, 155)));
			m_dependentElements [index-1].DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
			m_dependentElements[index++] = new Identity (m_groupBox, new EventHandler(onDataTypeChanged),new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_IDENTITY_LOC_X, 198),rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_IDENTITY_LOC_Y, 125)));
			m_dependentElements [index-1].DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
			// DefaultValue is placed on the tab page, not in the group box, so elementPosition is
			// added to turn group offsets into page coordinates: at elementPosition (5, 10) the
			// default lands at (14, 195).
			m_dependentElements[index++] = new DefaultValue(theTabPage, new Point(elementPosition.X + rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DEFVALUE_LOC_X, 9), elementPosition.Y + rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_DEFVALUE_LOC_Y, 185)));
			m_dependentElements[index-1].DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
			m_dependentElements[index++] = new ExplicitNull(m_groupBox, new EventHandler(onDataTypeChanged),new Point(rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_EXPLICITNULL_LOC_X, 198),rl.queryInteger(LocalizedResourcesConsts_Fields.COLUMN_EXPLICITNULL_LOC_Y, 155)));
			m_dependentElements [index-1].DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
		}

		public override void clearControls()
		{
			// Clears the Datatype and each dependent; the Domain element is left as it is.
			m_dataType.clearControls();

			// The null checks let these loops skip any slot of the array left unfilled.
			for (int i = 0, n = m_dependentElements.Length; i < n; i++) 
				if (m_dependentElements [i] != null)
					m_dependentElements[i].clearControls();
		}

		public override void enableControls(bool enable, bool readOnlyModel)
		{
			m_dataType.enableControls(enable, readOnlyModel);
			m_domain.enableControls(enable, readOnlyModel);

			for (int i = 0, n = m_dependentElements.Length; i < n; i++)
				if (m_dependentElements [i] != null)
					m_dependentElements[i].enableControls(enable, readOnlyModel);
		}

		public override void load(modelElements.IInteraction interactor)
		{
			// Only Domain is loaded directly; the cast throws if the interaction is not a column
			// interaction.
			m_interactor = (modelElements.IColumnInteraction) interactor;
			m_domain.load(m_interactor);
		}
		~DataColumn ()
		{
			m_interactor = null;
		}

		//
		// Private methods
		//

		private void onDataTypeChanged(Object source, System.EventArgs event_Renamed)
		{
			// Other EventArgs types are ignored, so a call carrying plain EventArgs reloads
			// nothing.
			if(event_Renamed is DatatypeChangeEvent) {
				// Dependents load the column the event carries, not m_interactor, so they follow
				// whatever column the sender reports.
				modelElements.IColumnInteraction interactor = ((DatatypeChangeEvent)event_Renamed).Column;
				for (int i = 0, n = m_dependentElements.Length; i < n; i++) 
					if (m_dependentElements [i] != null)
						m_dependentElements[i].load(interactor);
			}
		}

		private void onDomainChanged(Object source, System.EventArgs event_Renamed)
		{
			// The direct cast throws InvalidCastException unless the event is a DomainChangeEvent.
			m_dataType.load(((DomainChangeEvent)event_Renamed).Column);	
		}

		//------------------

		private class ComboBoxItem
		{
			/// <summary>
			/// Stores the owning DataColumn; called only from the constructor.
			/// </summary>
			private void InitBlock(DataColumn enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			/// <summary>
			/// Wraps one data type interaction so a combo box can list it by name.
			/// </summary>
			private com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction m_interactor;

			/// <summary>
			/// Returns the wrapped interaction, or null when none was given.
			/// </summary>
			public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction IDataTypeInteraction
			{
				get
				{
					com.rational.rose.dm.core.collaboration.interaction.modelElements.IDataTypeInteraction interactor = null;
					if (m_interactor != null)
						interactor = m_interactor;
					return interactor;
				}
			}
			private DataColumn enclosingInstance;
			public DataColumn Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			
			public ComboBoxItem(DataColumn enclosingInstance, modelElements.IDataTypeInteraction interactor)
			{
				InitBlock(enclosingInstance);
				m_interactor = interactor;
			}
			/// <summary>
			/// This is the text a combo box displays; an item with no interaction shows as an empty
			/// string.
			/// </summary>
			public override string ToString()
			{
				String name = new System.Text.StringBuilder("").ToString();
				if (m_interactor != null)
					name = m_interactor.getName();
				return name;
			}
		}
	}
}
