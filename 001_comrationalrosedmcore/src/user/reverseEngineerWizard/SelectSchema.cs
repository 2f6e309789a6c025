/*
 * Builds a wizard page that lists the target's schemas in a sorted check-on-click list and passes
 * the schemas the user checks on to the reverse-engineering interaction. show refills the list
 * from the target's schema iterator every time it runs, so checks from an earlier visit are
 * discarded. validateData refuses to continue, showing a message box, while nothing is checked.
 * hide packs the checked schemas into a one-pass, array-backed iterator, stores it as the
 * interaction's Schemas and hides the controls.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.reverseEngineerWizard
{
	public class SelectSchema : IWizardPage
	{
		private System.Windows.Forms.Label m_label = new Label();
		/// <summary>
		/// Holds SchemaListBoxItem wrappers. Because Sorted is set, the list orders them by the
		/// schema name their ToString returns.
		/// </summary>
		private System.Windows.Forms.CheckedListBox m_schemas = new CheckedListBox();

		private struct ControlPropertyConsts
		{
			public static readonly int LABEL_SIZE_X = 409;
			public static readonly int LABEL_SIZE_Y = 13;
			public static readonly int LABEL_LOCATION_X = 0;
			public static readonly int LABEL_LOCATION_Y = 0;
			public static readonly int LABEL_TAB_INDEX = 2;
			
			public static readonly int SCHEMAS_SIZE_X = 409;
			public static readonly int SCHEMAS_SIZE_Y = 213;
			public static readonly int SCHEMAS_LOCATION_X = 0;
			public static readonly int SCHEMAS_LOCATION_Y = 17;
			public static readonly int SCHEMAS_TAB_INDEX = 4;
		}

		public virtual string HeaderTitle
		{
			get { return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_SELECT_SCHEMA_PAGE_HEADER_TITLE); }
		}

		public virtual string HeaderSubtitle
		{
			get { return GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_SELECT_SCHEMA_PAGE_HEADER_SUBTITLE); }
		}

		public virtual int NextPage
		{
			get { return ReverseEngWizardConsts.SELECT_OPTIONS_PAGE; }
		}

		public virtual int PreviousPage
		{
			get { return ReverseEngWizardConsts.SELECT_COMPONENT_AND_DATABASE_PAGE; }
		}

		public virtual bool AutoForward
		{
			get { return false; }
		}

		/// <summary>
		/// Positions and sizes the label and list from resource integers keyed per control, leaves
		/// both invisible until show and adds them to the supplied control.
		/// </summary>
		public SelectSchema(System.Windows.Forms.Control control)
		{
			ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();

			m_label.Location = new System.Drawing.Point (resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELSCHMA_LABEL_LOC_X, ControlPropertyConsts.LABEL_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELSCHMA_LABEL_LOC_Y, ControlPropertyConsts.LABEL_LOCATION_Y)); 
			m_label.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELSCHMA_LABEL_SIZE_X, ControlPropertyConsts.LABEL_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELSCHMA_LABEL_SIZE_Y, ControlPropertyConsts.LABEL_SIZE_Y)); 
			m_label.TabIndex = ControlPropertyConsts.LABEL_TAB_INDEX; 
			m_label.TabStop = false; 
			m_label.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.SCHEMAS_LABEL_TEXT); 
			m_label.Visible = false; 

			m_schemas.Location = new System.Drawing.Point (resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELSCHMA_SCHMAS_LOC_X, ControlPropertyConsts.SCHEMAS_LOCATION_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELSCHMA_SCHMAS_LOC_Y, ControlPropertyConsts.SCHEMAS_LOCATION_Y)); 
			m_schemas.Size = new System.Drawing.Size(resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELSCHMA_SCHMAS_SIZE_X, ControlPropertyConsts.SCHEMAS_SIZE_X), resources.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_SELSCHMA_SCHMAS_SIZE_Y, ControlPropertyConsts.SCHEMAS_SIZE_Y)); 
			m_schemas.TabIndex = ControlPropertyConsts.SCHEMAS_TAB_INDEX; 
			// CheckOnClick toggles an item's box with a single click, and IntegralHeight lets the
			// list adjust its height so no item is shown only in part.
			m_schemas.CheckOnClick = true;
			m_schemas.IntegralHeight = true;
			m_schemas.Sorted = true;
			m_schemas.Visible = false;
			
			// Add controls to this panel
			control.Controls.Add(m_label);
			control.Controls.Add(m_schemas);
		}

		public virtual bool show(IWizardInteraction interactor)
		{
			m_label.Visible = true;
			m_schemas.Visible = true;

			// Populate the list of schemas
			m_schemas.FindForm().Cursor = Cursors.WaitCursor;
			// Clearing first stops a second show from listing every schema twice; it also throws
			// away the previous checks.
			m_schemas.Items.Clear();

			ISchemaIterator schemas = ((IReverseEngWizardInteraction) interactor).getTarget().Schemas;
			while (schemas.hasMore())
			{
				m_schemas.Items.Add(new SchemaListBoxItem(this, schemas.next()));
			}

			m_schemas.FindForm().Cursor = Cursors.Default;
			m_schemas.FindForm().ActiveControl = m_schemas;

			return true;
		}

		/// <summary>
		/// The array follows CheckedIndices order, which is the sorted display order. When the
		/// interaction is null or nothing is checked, the interaction's Schemas is left as it was.
		/// </summary>
		public virtual void hide(IWizardInteraction interactor)	
		{	
			// the checked ISchemas get you the schemas
			ISchemaInteraction[] selectedSchemaInteractors;
			ISchemaInteraction[] temp = new ISchemaInteraction[m_schemas.CheckedIndices.Count];
			
			for (int i = 0; i < temp.Length; i++) 
			{
				temp[i] = ((SchemaListBoxItem) m_schemas.Items[m_schemas.CheckedIndices[i]]).ISchemaInteraction;
			}
			selectedSchemaInteractors = temp;
				
			if ((interactor != null) && (selectedSchemaInteractors.Length > 0))
			{
				// The iterator keeps this array itself. Because each hide call builds a new array,
				// a later hide does not alter an iterator that was already handed over.
				ISchemaIterator selectedSchemas = new AnonymousClassISchemaIterator(selectedSchemaInteractors, this);
				((IReverseEngWizardInteraction) interactor).Schemas = selectedSchemas;
			}			

			m_label.Visible = false;
			m_schemas.Visible = false;
		}

		public virtual bool querySupportsBackButton()	
		{
			return true;
		}
		
		public virtual bool querySupportsCancelButton()	
		{
			return true;
		}
		
		public virtual bool querySupportsResizing()	
		{
			return false;
		}
		
		public virtual bool validateData(IWizardInteraction interactor)	
		{
			bool ret;

			// With zero checked items the page shows a message box parented to its form and
			// returns false; with one or more it returns true.
			if (m_schemas.CheckedIndices.Count != 0)
			{
				ret = true;
			}
			else
			{
				ret = false;
				ResourceLoader resources = GUIResources.queryGUIResources().queryResourceLoader();
				System.Windows.Forms.MessageBox.Show(m_label.FindForm(), resources.queryString(LocalizedResourcesConsts_Fields.MUST_PICK_A_SCHEMA_TO_RE), resources.queryString(LocalizedResourcesConsts_Fields.RE_WIZARD_TITLEBAR_TEXT));
			}

			return ret;
		}

		~SelectSchema()
		{
			m_schemas.Items.Clear();
		}

		/// <summary>
		/// Wraps one schema so the list can show its name. ToString yields an empty string when the
		/// wrapped schema is null, and the ISchemaInteraction getter then returns null.
		/// </summary>
		private class SchemaListBoxItem
		{
			private void InitBlock(SelectSchema enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private SelectSchema enclosingInstance;
			private ISchemaInteraction m_interactor;

			public virtual ISchemaInteraction ISchemaInteraction
			{
				get
				{
					ISchemaInteraction ret = null;
					
					if (m_interactor != null)
					{
						ret = m_interactor;
					}
					
					return ret;
				}
			}
			public SelectSchema Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public SchemaListBoxItem(SelectSchema enclosingInstance, ISchemaInteraction interactor)
			{
				InitBlock(enclosingInstance);
				m_interactor = interactor;
			}
			public override string ToString()
			{
				string ret = "";

				if (m_interactor != null)
				{
					ret = m_interactor.Name;
				}

				return ret;
			}
			~SchemaListBoxItem()
			{
				m_interactor = null;
			}
		}
	
		/// <summary>
		/// Walks the array once from index 0, with no reset. For a two-element array, hasMore is
		/// true at index 0 and 1 and false at 2; because next does no check of its own, calling it
		/// at index 2 throws IndexOutOfRangeException.
		/// </summary>
		private class AnonymousClassISchemaIterator : ISchemaIterator 
		{
			public AnonymousClassISchemaIterator(ISchemaInteraction[] selectedSchemaInteractors, SelectSchema enclosingInstance)
			{
				InitBlock(selectedSchemaInteractors, enclosingInstance);
			}
			private void  InitBlock(ISchemaInteraction[] selectedSchemaInteractors, SelectSchema enclosingInstance)
			{
				this.selectedSchemaInteractors = selectedSchemaInteractors;
				this.enclosingInstance = enclosingInstance;
				// m_schema and selectedSchemaInteractors point to the same array; only m_schema is
				// read by hasMore and next.
				m_schema = selectedSchemaInteractors;
				m_currentIndex = 0;
			}
			private ISchemaInteraction[] selectedSchemaInteractors;
			private SelectSchema enclosingInstance;
			public SelectSchema Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private ISchemaInteraction[] m_schema;
			private int m_currentIndex;
			public virtual bool hasMore()
			{
				bool ret = false;
				
				if (m_currentIndex < m_schema.Length)
					ret = true;
				
				return ret;
			}
			
			public virtual ISchemaInteraction next()
			{
				ISchemaInteraction temp = m_schema[m_currentIndex];
				m_currentIndex++;
				return temp;
			}
		}
	}
}
