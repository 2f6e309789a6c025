namespace com.rational.rose.dm.core.user.foundation
{
	using Font = System.Drawing.Font;
	using FontStyle = System.Drawing.FontStyle;

	using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	
	[System.ComponentModel.ToolboxItem(true)]
	abstract public class PropertyPage:System.Windows.Forms.TabPage
	{
		/// <summary>
		/// Handlers can be added but not removed; remove is empty, so a subscriber stays registered
		/// for the page's lifetime.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		virtual public event DataChangeEventHandler DataChangeEvent
		{
			add
			{
				m_registeredDataChangeHandlers += value;
			}
			
			remove
			{
			}
		}
		[System.ComponentModel.Browsable(false)]
		virtual public com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction Selected
		{
			
			// Setting Selected has no effect on this base page.
			set
			{
			}
			
		}
		///<summary>
		/// The interactor for this property page.
		///</summary>
		protected internal com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction m_interactor;
		
		/// <summary> The gui elements for this page.</summary>
		private GUIElements m_theGUIElements;

		private DataChangeEventHandler m_dataChangeEventHandler;

		private DataChangeEventHandler m_registeredDataChangeHandlers; //Delegate

		/// <summary> Returns the help topic id of this page.</summary>
		protected internal abstract int queryHelpTopicID();

		private class GUIElements
		{
			public virtual int NumGUIElements
			{
				get
				{
					return m_guiElements.Count;
				}
				
			}
			///<summary>
			/// The list of GUI elements.
			///</summary>
			private System.Collections.ArrayList m_guiElements;
			private PropertyPage enclosingInstance;
			public PropertyPage Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public GUIElements(PropertyPage enclosingInstance)
			{
				InitBlock(enclosingInstance);
				m_guiElements = new System.Collections.ArrayList(10);
			}
			/// <summary> Add a GUI element to the list of elements to be managed.
			/// </summary>
			public virtual void  addGUIElement(GUIElement newPage)
			{
				m_guiElements.Add(newPage);
			}
			/// <summary> Return the element at the given index.
			/// </summary>
			public virtual GUIElement getGUIElementByIndex(int index)
			{
				return (GUIElement) m_guiElements[index];
			}
			/// <summary> Remove all of the GUI elements.
			/// </summary>
			public virtual void  removeAllGUIElements()
			{
				m_guiElements.RemoveRange(0, m_guiElements.Count);
			}
			private void  InitBlock(PropertyPage enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
		}
		public void Dispose()
		{
			// The tab page is disposed before the managed elements; each element is then disposed
			// once and the list emptied.
			base.Dispose(true);

			// dispose all of the components.
			for (int i = 0, limit = m_theGUIElements.NumGUIElements; i < limit; i++)
			{
				GUIElement guiObject = m_theGUIElements.getGUIElementByIndex(i);
				guiObject.dispose();
			}
			m_theGUIElements.removeAllGUIElements();
		}

		/// <summary> Method for managing clearing of gui.
		/// </summary>
		public virtual void  clearElements()
		{
			for (int i = 0, limit = m_theGUIElements.NumGUIElements; i < limit; i++)
			{
				GUIElement guiObject = m_theGUIElements.getGUIElementByIndex(i);
				guiObject.clearControls();
			}
		}
		/// <summary> A method for managing enabling and disabling of GUI elements.
		/// </summary>
		public virtual void  enableElements(bool enable, bool readOnlyModel)
		{
			for (int i = 0, limit = m_theGUIElements.NumGUIElements; i < limit; i++)
			{
				GUIElement guiObject = m_theGUIElements.getGUIElementByIndex(i);
				guiObject.enableControls(enable, readOnlyModel);
			}
		}

		public virtual void  init()
		{
			for (int i = 0, limit = m_theGUIElements.NumGUIElements; i < limit; i++)
			{
				GUIElement guiObject = m_theGUIElements.getGUIElementByIndex(i);
				guiObject.init();
			}
		}
		/// <summary> Load the interactor into the GUI</summary>
		public void  load(IInteraction interactor)
		{
			m_interactor = interactor;
			internalLoad();
		}
		
		/// <summary> This method can be overridden by subclasses to react to the data change.
		/// While this method must be visible from the outside to allow event processing,
		/// it need not be called directly.
		/// </summary>
		public virtual void  onDataChange(System.Object source, System.EventArgs event_Renamed)
		{
		  // Data changes from any managed element are forwarded to the page's subscribers with the
		  // page as sender.
		  if (m_registeredDataChangeHandlers != null)
		    m_registeredDataChangeHandlers.Invoke(this, event_Renamed);
		}
		///<summary> Show the help that is appropriate for this page.
		///</summary>
		public virtual void  showHelp()
		{
			// WinHelp needs a window handle, so calling this creates the page's handle if it does
			// not exist yet.
			Win32Api.User32.WinHelp(this.Handle.ToInt32(), 
				                    GUIResources.queryGUIResources().queryHelpFileName(),
				                    Win32Api.User32.HELP_CONTEXT,
				                    queryHelpTopicID());
		}
		protected internal PropertyPage()
		{
			m_theGUIElements = new GUIElements(this);
		}
		~PropertyPage()
		{
			m_interactor = null;
		}
		/// <summary> Add a GUI element that is to be managed.
		/// </summary>
		protected internal virtual void  addGUIElement(GUIElement newElement)
		{
			m_theGUIElements.addGUIElement(newElement);
			// A single shared handler is created lazily and attached to every added element, so
			// all elements report through onDataChange.
			if (m_dataChangeEventHandler == null)
				m_dataChangeEventHandler = new DataChangeEventHandler(onDataChange);
			newElement.DataChangeEvent += m_dataChangeEventHandler;
		}
		/// <summary> One method to load the interactor into the GUI. This is not the general method, because
		/// it does nothing but load the elements.
		/// </summary>
		protected internal virtual void  internalLoad()
		{
			for (int i = 0, limit = m_theGUIElements.NumGUIElements; i < limit; i++)
			{
				GUIElement guiObject = m_theGUIElements.getGUIElementByIndex(i);
				guiObject.load(m_interactor);
			}
		}
		/// <summary> Returns all of the GUI elements managed by this page.
		/// </summary>
		protected internal GUIElement[] queryGUIElements()
		{
			int n = m_theGUIElements.NumGUIElements;
			GUIElement[] elements = new GUIElement[n];
			for (int i = 0; i < n; i++)
				elements[i] = m_theGUIElements.getGUIElementByIndex(i);
			return elements;
		}
	}
}
