using System;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util;
using static com.rational.rose.dm.core.user.Win32Api;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	/// <summary>
	/// This class represent a parameter interactor and its ui definition
	/// </summary>
	public class Parameter
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name = "parameterInteractor">Parameter interactor behind this view</param>
		public Parameter(IParameterInteraction parameterInteractor)
		{
			m_parameterInteraction = parameterInteractor;
			m_parameterInteraction = (IParameterInteraction) parameterInteractor;
			m_realItem = new ListViewItem(parameterInteractor.getName());
		}
		/// <summary>
		/// Associates a handler for change notifications to this object.
		/// </summary>
		/// <param name = "newHandler">handler to add</param>
		public virtual void addDataChangeEventHandler(DataChangeEventHandler newHandler)
		{
			m_dataChangeHandler += newHandler;
		}
		/// <summary>
		/// Removes the object from a list of registered handlers for change
		/// notifications.
		/// If the handler is not in the list this operation is harmless.
		/// </summary>
		/// <param name = "handler">handler to be removed from data change event
		/// notification list</param>
		public virtual void removeDataChangeEventHandler(DataChangeEventHandler handler)
		{
			// Removing a handler that was never added leaves the delegate unchanged.
			if (handler != null)
				m_dataChangeHandler -= handler;
		}
		/// <summary>
		/// Adds THIS parameter to the end of given parameter list
		/// </summary>
		/// <param name = "parent">a parameter list control</param>
		public virtual void addTo(ParameterList parent)
		{
			m_parent = parent;
			parent.Items.Add(m_realItem);
			updateParameter();
			// The delegates are kept so removeFrom can unsubscribe the same instances.
			m_afterLabelEditHandler = new LabelEditEventHandler(onAfterLabelEdit);
			parent.AfterLabelEdit += m_afterLabelEditHandler;
			m_beforeLabelEditHandler = new LabelEditEventHandler(onBeforeLabelEdit);
			parent.BeforeLabelEdit += m_beforeLabelEditHandler;
		}
		/// <summary>
		/// Deletes THIS parameter from its container list
		/// </summary>
		public virtual void delete()
		{
			// The row leaves the view before the parameter is removed from its stored procedure.
			removeFrom();
			this.m_parameterInteraction.StoredProcedure.removeParameter(m_parameterInteraction);
		}
		/// <summary>
		/// Deletes THIS parameter from its parent list.
		/// </summary>
		public virtual void removeFrom()
		{
			if (m_parent != null)
			{
				m_parent.Items.Remove(m_realItem);
				// Without unsubscribing, the list would keep referencing this object and keep
				// calling its handlers.
				m_parent.AfterLabelEdit -= m_afterLabelEditHandler;
				m_parent.BeforeLabelEdit -= m_beforeLabelEditHandler;
				m_parent = null;
			}
		}
		/// <summary>
		/// Creates a duplicate of THIS
		/// </summary>
		/// <returns>copy of this object</returns>
		public virtual Parameter duplicate()
		{
			// The copy shares the same interaction but has its own list item, no parent and no
			// handlers until addTo is called.
			return new Parameter(m_parameterInteraction);
		}
		/// <summary>
		/// Gets the parameter interaction behind this view.
		/// </summary>
		/// <returns>the parameter interaction</returns>
		public virtual IParameterInteraction ParameterInteraction
		{
			get { return this.m_parameterInteraction; }
		}
		private void fireChangeNotification()
		{
			fireChangeNotification(null);
		}
		private void fireChangeNotification(DataChangeEvent eventInfo)
		{
			if (m_dataChangeHandler != null)
				m_dataChangeHandler(this, eventInfo != null ? eventInfo : new DataChangeEvent());
		}
		/// <summary>
		/// Selects THIS parameter
		/// </summary>
		public virtual void select()
		{
			// Requires addTo first; m_parent is null before that and after removeFrom.
			m_parent.Focus();
			this.m_realItem.EnsureVisible();
			this.m_realItem.Focused = true;
			this.m_realItem.Selected = true;
		}
		/// <summary>
		/// Moves THIS parameter to the position of the other parameter
		/// </summary>
		/// <param name = "otherParameter">parameter whose position is taken</param>
		public virtual void swapPositions(Parameter otherParameter)
		{
			int source_Renamed = m_realItem.Index;
			int target = otherParameter.m_realItem.Index;
			// After the removal, items above the source shift down by one. With source 1 and
			// target 2, the other row moves to 1 and this row is inserted at 2, so adjacent rows
			// swap. Both rows must be in the same attached list.
			m_parent.Items.RemoveAt(source_Renamed);
			m_parent.Items.Insert(target, m_realItem);
		}
		/// <summary>
		/// Destructor
		/// </summary>
		~Parameter()
		{
		}
		/// <summary>
		/// Tells whether or not the parameter name may be edited
		/// </summary>
		public virtual bool Enabled
		{
			set { m_enabled = value; }
		}
		private bool Editable
		{
			get { return m_enabled; }
		}
		private void onAfterLabelEdit(object source, LabelEditEventArgs event_Renamed)
		{
			// Every row in the list subscribes to the same list event, so only the row whose
			// current index matches reacts. The index is read at event time because swapPositions
			// changes it.
			if (event_Renamed.Item == m_realItem.Index)
			{
				// Cleared on every end of edit, including rejected ones; a reopened edit sets it
				// again through onBeforeLabelEdit.
				m_editingParameterName = false;
				
				// someone did ESC
				if (event_Renamed.Label == null)
				{
					m_parameterInteraction.setName(m_parameterInteraction.Name);
					fireChangeNotification();
				}
				else
				{
					try
					{
						m_parameterInteraction.setName(event_Renamed.Label);
						fireChangeNotification();
					}
					catch (com.rational.rose.dm.util.InvalidOperationException e)
					{
						System.Windows.Forms.MessageBox.Show(e.Message, GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.MESSAGE_TITLE), MessageBoxButtons.OK);
						// Keeps the previous label text, since the interaction refused the new
						// name.
						event_Renamed.CancelEdit = true;
						// Posting rather than sending lets this handler return and the cancelled
						// edit close before the label editor is reopened on the same row, so the
						// user can correct a rejected name.
						User32.PostMessage(m_parent.Handle.ToInt32(), windynamic_Fields.LVM_EDITLABEL, m_realItem.Index, 0);
					}
				}
			}
		}
		private void onBeforeLabelEdit(object source, LabelEditEventArgs event_Renamed)
		{
			// Same per-row filter as in onAfterLabelEdit; other rows ignore the event.
			if (event_Renamed.Item == m_realItem.Index)
			{
				// m_enabled starts false, so name edits are cancelled until Enabled is set to
				// true.
				if (!Editable)
					event_Renamed.CancelEdit = true;
				else
					m_editingParameterName = true;
			}
		}
		private void updateParameter()
		{
			m_realItem.Text = m_parameterInteraction.Name;
			ListViewItem.ListViewSubItem dataTypeSubItem = new ListViewItem.ListViewSubItem(m_realItem, m_parameterInteraction.DataType);
			// Index 0 is the item text. Each insert needs all lower indexes filled, so these
			// inserts must stay in ascending index order.
			m_realItem.SubItems.Insert(DATA_TYPE_SUBITEM, dataTypeSubItem);
			ListViewItem.ListViewSubItem precisionSubItem = new ListViewItem.ListViewSubItem(m_realItem, m_parameterInteraction.Precision.ToString());
			m_realItem.SubItems.Insert(PRECISION_SUBITEM, precisionSubItem);
			ListViewItem.ListViewSubItem scaleSubItem = new ListViewItem.ListViewSubItem(m_realItem, m_parameterInteraction.Scale.ToString());
			m_realItem.SubItems.Insert(SCALE_SUBITEM, scaleSubItem);
			ListViewItem.ListViewSubItem lengthSubItem = new ListViewItem.ListViewSubItem(m_realItem, m_parameterInteraction.Length.ToString());
			m_realItem.SubItems.Insert(LENGTH_SUBITEM, lengthSubItem);
			if(m_parameterInteraction.ForBitData)
			{
				// Bit-data flag is shown as the text TRUE or FALSE.
				ListViewItem.ListViewSubItem forBitDataSubItem = new ListViewItem.ListViewSubItem(m_realItem, "TRUE");
				m_realItem.SubItems.Insert(FOR_BIT_DATA_SUBITEM, forBitDataSubItem);	
			}
			else
			{
				ListViewItem.ListViewSubItem forBitDataSubItem = new ListViewItem.ListViewSubItem(m_realItem, "FALSE");
				m_realItem.SubItems.Insert(FOR_BIT_DATA_SUBITEM, forBitDataSubItem);
			}
			ListViewItem.ListViewSubItem defaultValueSubItem = new ListViewItem.ListViewSubItem(m_realItem, m_parameterInteraction.DefaultValue);
			m_realItem.SubItems.Insert(DEFAULT_VALUE_SUBITEM, defaultValueSubItem);
			ListViewItem.ListViewSubItem directionSubItem = new ListViewItem.ListViewSubItem(m_realItem, m_parameterInteraction.Direction);
			m_realItem.SubItems.Insert(DIRECTION_SUBITEM, directionSubItem);
		}
		// -------------------------------------------------------------------------
		/// <summary>
		/// This class describes the data type of a parameter in the view
		/// </summary>
		private class DataType
		{
			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name = "dataTypeInteraction">data type interactor behind this view</param>
			public DataType(Parameter parameter, IDataTypeInteraction dataTypeInteraction)
			{
				InitBlock(parameter);
				m_dataType = dataTypeInteraction;
			}
			/// <summary>
			/// Gets data type's string representation. used by combo box
			/// </summary>
			/// <returns>data type's name</returns>
			public override string ToString()
			{
				// Shown as the combo box entry text.
				return m_dataType.Name;
				}
			public virtual IDataTypeInteraction toDataTypeInteraction()
			{
				return m_dataType;
			}
			private void  InitBlock(Parameter parameter)
			{
				enclosingInstance = parameter;
			}
			public Parameter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private Parameter enclosingInstance;
			private IDataTypeInteraction m_dataType;
		}
		// ---------------------------------------------------------------------------
		/// <summary>
		/// event handler for data type changes
		/// </summary>
		private EventHandler m_dataTypeChangedHandler;
		/// <summary>
		/// event handler for default value changes
		/// </summary>
		private EventHandler m_defaultValueChangedHandler;
		/// <summary>
		/// event handler for label edit gesture
		/// </summary>
		private LabelEditEventHandler m_afterLabelEditHandler;
		private  LabelEditEventHandler m_beforeLabelEditHandler;
		// -------------------------------------------------------------------------
		// Constants
		// -------------------------------------------------------------------------
		
		// indexes for sub items in a parameter
		private static int DATA_TYPE_SUBITEM;
		private static int PRECISION_SUBITEM;
		private static int SCALE_SUBITEM;
		private static int LENGTH_SUBITEM;
		private static int FOR_BIT_DATA_SUBITEM;
		private static int DEFAULT_VALUE_SUBITEM;
		private static int DIRECTION_SUBITEM;
		//--------------------------------------------------------------------
		// Member Variables
		//--------------------------------------------------------------------
		
		private IParameterInteraction m_parameterInteraction;
		private DataChangeEventHandler m_dataChangeHandler;
		/// <summary>
		/// Tells whether or not the parameter name is being edited. This is used 
		/// to determine if two operations occuring at the same time (name edit and tab change)
		/// have to be sequentialized
		/// </summary>
		private bool m_editingParameterName = new bool();
		/// <summary>
		/// Tells whether or not the parameter name may be edited
		/// </summary>
		private bool m_enabled = new bool();
		// list item containing parameter
		private ListViewItem m_realItem;
		private ParameterList m_parent;
		/// <summary>
		/// Column positions of the sub items; they must match the column order of the parameter
		/// list.
		/// </summary>
		static Parameter()
		{
			{
				DATA_TYPE_SUBITEM = 1;
				PRECISION_SUBITEM = 2;
				SCALE_SUBITEM = 3;
				LENGTH_SUBITEM = 4;
				FOR_BIT_DATA_SUBITEM = 5;
				DEFAULT_VALUE_SUBITEM = 6;
				DIRECTION_SUBITEM = 7;
			};
		}
	}
}
