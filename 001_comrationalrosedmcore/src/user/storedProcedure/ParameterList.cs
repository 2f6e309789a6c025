using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.util.resources;
using System;
using System  .Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace com.rational.rose.dm.core.user.storedProcedure
{
	/// <summary> Parameter List manages the listing of parameters</summary>
	public class ParameterList:System.Windows.Forms.ListView
	{
		/// <summary>
		/// The attribute indices run from 1 to 7, so this count equals the highest index,
		/// DIRECTION_ATTRIBUTE.
		/// </summary>
		public  const int NUM_DISPLAYED_ATTRIBUTE = 7;
		public const int DATA_TYPE_ATTRIBUTE = 1;
		public const int PRECISION_ATTRIBUTE = 2;
		public const int SCALE_ATTRIBUTE = 3;
		public const int LENGTH_ATTRIBUTE = 4;
		public const int FOR_BIT_DATA_ATTRIBUTE = 5;
		public const int DEFAULT_VALUE_ATTRIBUTE = 6;
		public const int DIRECTION_ATTRIBUTE = 7;

		/// <summary> The method interactor that is the owner of the parameter list.</summary>
		private IStoredProcedureInteraction m_interactor;
		
		/// <summary> The parent control of the parameter list.</summary>
		private System.Windows.Forms.Control m_parent;
		
		/// <summary> The parameter list viewer that is associated with the parameter list.</summary>
		private ParameterListViewer m_parentViewer;
		
		/// <summary> The callback method to asynchronously called when the user click on
		/// the parameter list.
		/// </summary>
		private System.EventHandler m_asyncCallback;
		
		/// <summary> The list of parameter owned by the parameter list.</summary>
		private Parameters m_parameters;
		
		/// <summary> The callback method to called when a parameter is changed.</summary>
		private DataChangeEventHandler m_parameterChangedHandler;
		
		/// <summary> The callback method for when the data changes.</summary>
		private DataChangeEventHandler m_dataChangeHandler;
		
		/// <summary> The event handler to be notified when a new parameter is selected.</summary>
		private IParameterListEvents m_eventHandler;
		
		/// <summary> Enabled status of the parameter list.</summary>
		private bool m_enabled;
		
		/// <summary> The number of times the display of the parameter list should be updated.</summary>
		private int m_updating;
		
		/// <summary> Sets Enabled for parameter list</summary>
		/// <param name="value">The new Enabled value
		/// </param>
		virtual public bool Enabled
		{
			set
			{
				m_enabled = value;
				for (int i = 0, size = m_parameters.NumParameters; i < size; i++)
				{
					m_parameters.getParameterByIndex(i).Enabled = value;
				}
				// A disabled list gets the control background colour, so the list looks disabled.
				// Each parameter is also updated above.
				this.BackColor = value?SystemColors.Window:SystemColors.Control;
			}
			
		}
		/// <summary> Gets the currently selected parameter in this list.
		/// 
		/// </summary>
		/// <returns> The selected Parameter or <b>null</b> if no parameter is selected.
		/// </returns>
		virtual public Parameter SelectedParameter
		{
			get
			{
				return querySelectedParameter();
			}
			
		}
		/// <summary> Does the parameter list has any parameter selected.
		/// 
		/// </summary>
		/// <returns> <b>true </b>if any parameter is selected, <b>false </b>otherwise.
		/// </returns>
		virtual public bool AnyParameterSelected
		{
			get
			{
				return (null != querySelectedParameter());
			}
			
		}
		/// <summary> Is the currently selected parameter the first in the list.
		/// 
		/// </summary>
		/// <returns> <b>true </b>if there is currently selected parameter in the list
		/// and the currently selected parameter is the first parameter in the
		/// list, <b>false </b>otherwise.
		/// </returns>
		virtual public bool SelectedParameterFirstParameter
		{
			get
			{
				bool firstParameter;
				Parameter currentParameter = querySelectedParameter();
				
				if (currentParameter != null)
					firstParameter = (m_parameters.getIndexOfParameter(currentParameter) == 0);
				else
					firstParameter = false;
				
				return firstParameter;
			}
			
		}
		/// <summary> Is the currently selected parameter the last in the list.
		/// 
		/// </summary>
		/// <returns> <b>true </b>if there is currently selected parameter in the list
		/// and the currently selected parameter is the last parameter in the
		/// list, <b>false </b>otherwise.
		/// </returns>
		virtual public bool SelectedParameterLastParameter
		{
			get
			{
				bool lastParameter;
				Parameter currentParameter = querySelectedParameter();
				
				if (currentParameter != null)
					lastParameter = (this.Items.Count - 1 == m_parameters.getIndexOfParameter(currentParameter));
				else
					lastParameter = false;
				
				return lastParameter;
			}
			
		}
		
		/// <summary> Constructs a new parameter list for parameters.
		/// 
		/// </summary>
		/// <param name="theParent">the parameter list's parent control
		/// </param>
		/// <param name="theListViewer">the associated parameter list viewer
		/// </param>
		/// <param name="eventHandler">the event handler that is to be notified if the user
		/// clicks on the parameter list
		/// </param>
		public ParameterList(System.Windows.Forms.Control theParent, ParameterListViewer theListViewer, IParameterListEvents eventHandler):base()
		{
			m_parentViewer = theListViewer;
			m_parent = theParent;
			m_parameters = new Parameters(this);
			m_eventHandler = eventHandler;
			ResourceLoader loader = GUIResources.queryGUIResources().queryResourceLoader();
			
			this.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.FullRowSelect = true;
			this.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.HideSelection = false;
			this.LabelEdit = true;
			this.MultiSelect = false;
			this.TabStop = true;
			this.View = System.Windows.Forms.View.Details;
			System.Windows.Forms.ColumnHeader param;
			param = new System.Windows.Forms.ColumnHeader();
			param.Text = loader.queryString(LocalizedResourcesConsts_Fields.NAME_COLUMN_TEXT);
			param.Width = 308;
			this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]{param});
			this.Click += new System.EventHandler(this.onClicked);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.onKeyUp);
			m_asyncCallback = new System.EventHandler(this.onAsyncCallback);
			
			// This handler must exist before any parameter is added, because
			// Parameters.addParameter subscribes it to each parameter.
			m_parameterChangedHandler = new DataChangeEventHandler(this.onParameterChanged);
		}
		
		/// <summary> This operation performs the initialization of the parameter list after the 
		/// initial sizing of parameters is set to a desired value. Subclasses should
		/// perform their initialization here. Clients should not need to call this
		/// explicitly, it is called directly by ParameterListViewer.
		/// </summary>
		public virtual void  init()
		{
			// Bottom is added only after the initial size is set, so the list then stretches
			// vertically with its parent. Before init it keeps the height given by setInitialSize.
			this.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		}
		
		/// <summary> Add the specified data chnange event handler to this methodlist
		/// 
		/// </summary>
		/// <param name="newHandler">the data change event handler to be added  
		/// </param>
		public virtual void  addDataChangeEventHandler(DataChangeEventHandler newHandler)
		{
			m_dataChangeHandler += newHandler;
		}
		
		/// <summary> Remove the specified data change event handler from the methodlist.
		/// 
		/// </summary>
		/// <param name="handler">the data change event handler to be removed
		/// </param>
		public virtual void  removeDataChangeEventHandler(DataChangeEventHandler handler)
		{
			if ((System.Object) handler != null)
			{
				m_dataChangeHandler -= handler;
			}
		}
		
		/// <summary> Gets the parameter in this list with the specified index.
		/// 
		/// </summary>
		/// <param name="index">the index of the parameter
		/// </param>
		/// <returns> The parameter associated with the index.
		/// </returns>
		public virtual Parameter getParameterByIndex(int index)
		{
			return m_parameters.getParameterByIndex(index);
		}
		
		/// <summary> Gets the index of the specified parameter in this parameter list
		/// 
		/// </summary>
		/// <param name="parameter">the parameter whose index is needed
		/// </param>
		/// <returns> the index of the specified parameter
		/// </returns>
		public virtual int getIndexOfParameter(Parameter parameter)
		{
			return m_parameters.getIndexOfParameter(parameter);
		}
		
		/// <summary> Sets the current display width and height of the parameter list.
		/// 
		/// </summary>
		/// <param name="width">the initial parameter list widht
		/// </param>
		/// <param name="height">the initial parameter list height.
		/// </param>
		public virtual void  setInitialSize(int width, int height)
		{
			System.Windows.Forms.ColumnHeader[] headers = new System.Windows.Forms.ColumnHeader[this.Columns.Count];
			
			for (int i = 0; i < this.Columns.Count; i++)
				headers[i] = this.Columns[i];
			// This replaces the 308 width set in the constructor. It needs at least one column,
			// which the constructor always adds.
			headers[0].Width = 288;
			
			this.Size = new System.Drawing.Size(width, height);
		}
		
		/// <summary> Adds the specified parameter to this parameter list.
		/// 
		/// </summary>
		/// <param name="newParameter">the parameter that is to be added
		/// </param>
		/// <returns> The added parameter.
		/// </returns>
		public virtual Parameter addParameter(IParameterInteraction newParameter)
		{
			return addParameter(new Parameter(newParameter));
		}
		
		/// <summary> Adds the specified parameter to the parameter list.
		/// 
		/// </summary>
		/// <param name="newParameter">the new parameter to be added.
		/// </param>
		public virtual Parameter addParameter(Parameter newParameter)
		{
			// add parameter - sets for changes
			m_updating++;
			// The counter is raised around the add so that changes made while attaching the item
			// do not trigger a selection. Selection happens only after it drops, and only if no
			// outer load is still running.
			newParameter.Enabled = true;
			m_parameters.addParameter(newParameter);
			m_updating--;
			selectParameter(newParameter);
			return newParameter;
		}
		
		/// <summary> Deletes the current parameter.
		/// 
		/// Preconditions: (parameterSelected = true)
		/// 
		/// </summary>
		public virtual Parameter deleteCurrentParameter()
		{
			Parameter cp = querySelectedParameter();
			if (cp != null)
			{
				// cp has to be a parameter
				int index = m_parameters.getIndexOfParameter(cp);
				// The index is taken before the delete, so after it the collection is one shorter.
				// With three parameters, deleting index 2 leaves Size 2, which equals index, so
				// index 1 is selected. Deleting index 1 selects the one that moved into index 1.
				m_parameters.deleteParameter(cp);
				
				// select a new parameter 
				// if we deleted the first parameter, select the new top parameter, 
				// if we deleted the last parameter, select the parameter above it,
				// otherwise, select the parameter that took its place
				if (index == 0)
				{
					if (m_parameters.Size == 0)
						selectParameter(null);
					else
						selectParameter(m_parameters.getParameterByIndex(index));
				}
				else if (index == m_parameters.Size)
				{
					selectParameter(m_parameters.getParameterByIndex(index - 1));
				}
				else
				{
					selectParameter(m_parameters.getParameterByIndex(index));
				}
				
				// This runs before the posted selection callback, so the enable update sees the
				// state before parameterSelected has been called.
				m_parentViewer.parameterUpdateEnableControls();
			}
			
			return cp;
		}
		
		/// <summary> Edits the current parameter.</summary>
		public virtual void  editCurrentParameter()
		{
			// Get the current parameter
			Parameter cp = querySelectedParameter();
			
			// Selecting the current parameter again only re-runs the focus and the posted
			// notification. With no selection, the owner is told null.
			selectParameter(cp);
		}
		
		/// <summary> Loads all the parameters of the method from database.</summary>
		public virtual void  load(IParameterIterator allParameters)
		{
			BeginUpdate();
			m_updating++;
			
			m_parameters.removeAllParameters();
			
			while (allParameters.hasMore())
			{
				// Each add leaves m_updating at 1, so no parameter is selected while loading.
				addParameter(allParameters.next());
			}
			
			// Painting resumes before the counter drops. Load itself never selects, so afterwards
			// the list has no selection.
			EndUpdate();
			m_updating--;
			// An empty result leaves nothing to show, so the viewer's detail controls are cleared.
			if (m_parameters.NumParameters <= 0)
				m_parentViewer.clearControls();
		}
		
		/// <summary> Moves the current parameter down.
		/// 
		/// </summary>
		public virtual Parameter moveCurrentParameterDown()
		{
			Parameter cp = querySelectedParameter();
			if (cp != null)
			{
				// The collection is reordered first, and it also swaps the stored positions. Then
				// the interaction is swapped with its neighbour, and the parameter is selected
				// again so the owner is notified.
				m_parameters.moveParameterDown(cp);
				cp.ParameterInteraction.swap(cp.ParameterInteraction.NextParameter);
				selectParameter(cp);
			}
			
			return cp;
		}
		
		/// <summary> Moves the current parameter up.
		/// 
		/// </summary>
		public virtual Parameter moveCurrentParameterUp()
		{
			Parameter cp = querySelectedParameter();
			if (cp != null)
			{
				m_parameters.moveParameterUp(cp);
				cp.ParameterInteraction.swap(cp.ParameterInteraction.PreviousParameter);
				selectParameter(cp);
			}
			
			return cp;
		}
		
		~ParameterList()
		{
		}

        /// <summary> Gets the parameter that is currently selected in this parameter list.
        /// 
        /// Preconditions: (parameterSelected == true)
        /// 
        /// </summary>
        /// <returns> The parameter that is currently selected.
        /// </returns>
        private Parameter querySelectedParameter()
        {
            ListViewItem[] selectedItems = new ListViewItem[this.SelectedItems.Count];
            int i;
            for (i = 0; i < this.SelectedItems.Count; i++)
                selectedItems[i] = this.SelectedItems[i];

            // MultiSelect is off, so at most one item is selected. The ListView item index is used
            // as the index into m_parameters, which relies on both keeping the same order.
            Parameter parameter = (selectedItems.Length > 0) ? m_parameters.getParameterByIndex(selectedItems[0].Index) : null;

            return parameter;
        }
		
		/// <summary> Select the first parameter and get ready to add a new parameter</summary>
		public virtual void  selectParameter(Parameter selectedParameter)
		{
			// Selection is suppressed while m_updating is above zero. It is a counter rather than
			// a flag so nested suspensions work: load raises it to 1, and each addParameter inside
			// raises it to 2 and lowers it back to 1, so no selection happens until load ends.
			if (m_updating == 0)
			{
				// Focus keeps arrow and space keys on the list, so onKeyUp can report later
				// selection changes.
				Focus();
				if (selectedParameter != null)
					selectedParameter.select();
				
				// The owner is told through a posted message, not directly, so parameterSelected
				// runs after the ListView has processed the new selection. This posts even when
				// nothing is selected, so the owner also hears about an empty list.
				// Control.BeginInvoke needs the window handle to exist.
				BeginInvoke(m_asyncCallback);
			}
		}
		
		private void  updateParameterSelectionStatus()
		{
			Parameter cp = querySelectedParameter();
			
			m_eventHandler.parameterSelected(cp);
		}
		
		/// <summary> Asynchronous callback method is called when the user clicks on a method</summary>
		/// <param name="source">The event source.
		/// </param>
		/// <param name="event_Renamed">The event information.
		/// </param>
		private void  onAsyncCallback(System.Object source, System.EventArgs event_Renamed)
		{
			m_eventHandler.parameterSelected(querySelectedParameter());
		}
		
		/// <summary> Method called when the user clicks on the parameter list.</summary>
		/// <param name="source">Event source.
		/// </param>
		/// <param name="event_Renamed">Event information.
		/// </param>
		private void  onClicked(System.Object source, System.EventArgs event_Renamed)
		{
			updateParameterSelectionStatus();
			
			Parameter theParameter = querySelectedParameter();
			
			if (theParameter != null)
			{
				ListView listView = (ListView) source;
				Point mousePosition = new Point(0);
				// GetMessagePos packs screen coordinates with x in the low 16 bits and y in the
				// high 16 bits. For example, 0x00C80064 gives x = 100 and y = 200. PointToClient
				// then makes them relative to the list.
				mousePosition.X = Win32Api.User32.GetMessagePos() & 0xffff;
				mousePosition.Y = (int) ((SupportClass.Identity(0xffff0000L) & Win32Api.User32.GetMessagePos()) >> 16);
				mousePosition = listView.PointToClient(mousePosition);
				
				//create a LVHITTESTINFO structure to hold information about the hit test
				Win32Api.LVHITTESTINFO hit = new Win32Api.LVHITTESTINFO();
				//set the coordinate members of the LVHITTESTINFO structure
				hit.pt_x = mousePosition.X;
				hit.pt_y = mousePosition.Y;
				
				//send a LVM_SUBITEMHITTEST message to the SysListView32 control to detect
				//if a click was registered on a subitem
				if (- 1L != (long) (ulong) Win32Api.User32.SendMessage((uint) ((System.IntPtr) this.Handle).ToInt32(), (int) Win32Api.LVM_CONSTANTS.LVM_SUBITEMHITTEST, 0, ref hit))
				{
					int iSubItem = hit.iSubItem;
					
					//create a RECT structure to hold subitem rectangle data
					Win32Api.RECT subItemRect = new Win32Api.RECT();
					
					//send a LVM_GETSUBITEMRECT message to get returned rectangle params
					Win32Api.User32.SendMessage((uint) Win32Api.User32.SendMessage(((System.IntPtr) this.Handle).ToInt32(), (int) Win32Api.LVM_CONSTANTS.LVM_GETHEADER, 0, 0), (int) Win32Api.HDM_MESSAGES.HDM_GETITEMRECT, iSubItem, ref subItemRect);
					
					//Create a SCROLLINFO structure to get Horizontal Scroll Info
					Win32Api.SCROLLINFO scrollInfo = new Win32Api.SCROLLINFO();
					
					//initialize the scroll info structure
					scrollInfo.cbSize = Marshal.SizeOf(scrollInfo);
					scrollInfo.fMask = (int) Win32Api.SBMASK.SIF_POS;
					
					//get the horizontal scroll position from the list view control
					Win32Api.User32.GetScrollInfo(((System.IntPtr) this.Handle).ToInt32(), (int) Win32Api.WINDOWS_CONSTANTS.SB_HORZ, scrollInfo);
					
					// The collection index is also used as the ListView item index below.
					int parameterIndex = m_parameters.getIndexOfParameter(theParameter);
					
					//create a normalized rectangle to hold the clicked listview subitem params
					System.Drawing.Rectangle subItemBounds = new System.Drawing.Rectangle(subItemRect.left, subItemRect.top, subItemRect.right - subItemRect.left, subItemRect.top - subItemRect.bottom);
					
					//normalize the subitem rectangle horizontal position by
					//subtracting it from the list view's internal offset
					subItemBounds.X -= scrollInfo.nPos;
					
					//normalize the vertical position of the subitem
					subItemBounds.Y = listView.Items[parameterIndex].Bounds.Y;
					
					//normalize the vertical size of the subitem
					subItemBounds.Height = listView.Items[parameterIndex].Bounds.Height;
					
					if (parameterIndex != - 1)
						editCurrentParameter();
					else
						m_parentViewer.parameterUpdateEnableControls();
				}
			}
		}
		
		/// <summary> Method called when parameter is changed.</summary>
		/// <param name="source">Event source.
		/// </param>
		/// <param name="eventInfo">Event information.
		/// </param>
		private void  onParameterChanged(System.Object source, System.EventArgs eventInfo)
		{
			// Invoking a delegate with no subscribers would throw, so changes are forwarded only
			// when someone has registered.
			if ((System.Object) m_dataChangeHandler != null)
			{
				m_dataChangeHandler(source, eventInfo);
			}
		}
		
		/// <summary> Method called when user presses a key.</summary>
		/// <param name="source">Event source.
		/// </param>
		/// <param name="event_Renamed">Event information
		/// </param>
		private void  onKeyUp(System.Object source, System.Windows.Forms.KeyEventArgs event_Renamed)
		{
			// This will be called if the key is an arrow key or the space bar
			if (System.Windows.Forms.Keys.Down == event_Renamed.KeyData || System.Windows.Forms.Keys.Up == event_Renamed.KeyData || System.Windows.Forms.Keys.Space == event_Renamed.KeyData)
				m_eventHandler.parameterSelected(querySelectedParameter());
		}
		/// <summary> Defines a collection of parameters</summary>
		private class Parameters
		{
			private void  InitBlock(ParameterList enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary> Gets the size of the collection of parameters.
			/// 
			/// </summary>
			/// <returns> The size of the collection.
			/// </returns>
			virtual public int Size
			{
				get
				{
					return m_parameters.Count;
				}
				
			}
			/// <summary> Gets the number of parameters in the collection</summary>
			virtual public int NumParameters
			{
				get
				{
					return m_parameters.Count;
				}
				
			}
			private ParameterList enclosingInstance;
			/// <summary> The collection list of parameters.</summary>
			private ArrayList m_parameters;

			public ParameterList Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			/// <summary> Constructs a new collection of paramters.</summary>
			public Parameters(ParameterList enclosingInstance)
			{
				InitBlock(enclosingInstance);
				this.m_parameters = new ArrayList(10);
			}
			
			/// <summary> Adds the specified parameter to the collection.
			/// 
			/// </summary>
			/// <param name="newParameter">the parameter to be added.
			/// </param>
			public virtual void  addParameter(Parameter newParameter)
			{
				// The parameter is appended to the list before it is attached to the view, and
				// then it is subscribed so its edits reach onParameterChanged and the owner's
				// handlers.
				m_parameters.Add(newParameter);
				newParameter.addTo(Enclosing_Instance);
				newParameter.addDataChangeEventHandler(Enclosing_Instance.m_parameterChangedHandler);
			}
			
			/// <summary> Deletes the specified parameter from the collection.
			/// 
			/// </summary>
			/// <param name="parameter">the parameter to be deleted
			/// </param>
			public virtual void  deleteParameter(Parameter parameter)
			{
				// The parameter is detached and unsubscribed before delete runs, so it is no
				// longer in the list or forwarding changes at that point.
				removeParameter(parameter);
				parameter.delete();
			}
			
			/// <summary> Gets the index of the specified parameter from the collection.
			/// 
			/// </summary>
			/// <param name="parameter">the parameter whose index is needed.
			/// </param>
			/// <returns> the index of the specified parameter.
			/// 
			/// Preconditions: the specified parameter should be in the collection.
			/// </returns>
			public virtual int getIndexOfParameter(Parameter parameter)
			{
				return m_parameters.IndexOf(parameter);
			}
			
			/// <summary> Gets the parameter associated with the specified index.
			/// 
			/// </summary>
			/// <param name="index">the index associated wit the parameter.
			/// </param>
			/// <returns> the parameter having the specified index.
			/// 
			/// Preconditions: the index must be valid.
			/// </returns>
			public virtual Parameter getParameterByIndex(int index)
			{
				return (Parameter) m_parameters[index];
			}
			
			/// <summary> Moves the specified parameter down in the collection.
			/// 
			/// </summary>
			/// <param name="parameter">the parameter to be moved.
			/// </param>
			public virtual void  moveParameterDown(Parameter parameter)
			{
				// need pos
				int pos = m_parameters.IndexOf(parameter);
				
				// At the last position this is a no-op. Otherwise, for [A,B,C], moving A down
				// removes it to give [B,C] and inserts it at 1 to give [B,A,C].
				if (pos + 1 < m_parameters.Count)
				{
					// swap db positions
					parameter.swapPositions(getParameterByIndex(pos + 1));
					
					// swap element in vector
					m_parameters.RemoveAt(pos);
					m_parameters.Insert(pos + 1, parameter);
				}
			}
			
			/// <summary> Moves the specified parameter up in the collection.
			/// 
			/// </summary>
			/// <param name="parameter">the parameter to be moved up.
			/// </param>
			public virtual void  moveParameterUp(Parameter parameter)
			{
				// need pos
				int pos = m_parameters.IndexOf(parameter);
				
				// At position 0 this is a no-op. For [A,B,C], moving C up removes it to give [A,B]
				// and inserts it at 1 to give [A,C,B].
				if (pos != 0)
				{
					// swap db positions
					parameter.swapPositions(getParameterByIndex(pos - 1));
					
					// swap element in vector
					m_parameters.RemoveAt(pos);
					m_parameters.Insert(pos - 1, parameter);
				}
			}
			
			/// <summary> Removes (does not delete) all parameters from the collection.</summary>
			public virtual void  removeAllParameters()
			{
				// The count is read once, and index 0 is always removed because the list shrinks
				// on each pass. Parameters are only detached here, never deleted.
				for (int i = 0, size = m_parameters.Count; i < size; i++)
					removeParameter(getParameterByIndex(0));
			}
			
			/// <summary> Removes  the specified parameter from the collection.
			/// 
			/// </summary>
			/// <param name="parameter">the parameter to be removed.
			/// </param>
			private void  removeParameter(Parameter parameter)
			{
				SupportClass.VectorRemoveElement(m_parameters, parameter);
				// The parameter is unsubscribed so that, once it is out of this list, its changes
				// are no longer forwarded to this list's owner.
				parameter.removeDataChangeEventHandler(Enclosing_Instance.m_parameterChangedHandler);
				parameter.removeFrom();
			}
		}
	}
}
