// Stand-in for the modelling host's COM interop API: the application object with its current model,
// error log, the tools' default property values and add-in manager. Registered add-ins are objects
// the host calls by method name, as the host does over COM: Activate/Deactivate call their
// OnActivate/OnDeactivate, and the Fire*/Query*/Select* methods are what the host's browser and
// menus do when the user acts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Interop.Rational.RationalRose
{
	public class RoseApplicationClass : IRoseApplication
	{
		private readonly RoseAddInManagerClass m_addInManager;
		private readonly List<string> m_errorLog = new List<string>();
		private readonly Dictionary<string, string> m_defaultProperties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private RoseModelClass m_currentModel;

		public RoseApplicationClass()
		{
			m_addInManager = new RoseAddInManagerClass(this);
			m_currentModel = new RoseModelClass(this, "untitled");
		}

		public IRoseAddInManager AddInManager
		{
			get { return m_addInManager; }
		}

		public RoseAddInManagerClass AddInManagerObject
		{
			get { return m_addInManager; }
		}

		public IRoseModel CurrentModel
		{
			get { return m_currentModel; }
		}

		public RoseModelClass CurrentModelObject
		{
			get { return m_currentModel; }
		}

		/// <summary>Replaces the current model with a new, empty one.</summary>
		public RoseModelClass NewModel(string name)
		{
			m_currentModel = new RoseModelClass(this, name);
			return m_currentModel;
		}

		/// <summary>
		/// Sets a tool's default value of a property, as the property set an add-in installs with
		/// the host does; items that have not overridden the property answer it.
		/// </summary>
		public void SetDefaultPropertyValue(string toolName, string propName, string value)
		{
			m_defaultProperties[toolName + "/" + propName] = value ?? "";
		}

		/// <summary>A tool's default value of a property, "" when the tool has none.</summary>
		internal string GetDefaultPropertyValue(string toolName, string propName)
		{
			string value;
			return m_defaultProperties.TryGetValue(toolName + "/" + propName, out value) ? value : "";
		}

		/// <summary>Called with each line the error log receives.</summary>
		public event Action<string> ErrorLogWritten;

		public IList<string> ErrorLog
		{
			get { return m_errorLog.AsReadOnly(); }
		}

		public void WriteErrorLog(string theMsg)
		{
			m_errorLog.Add(theMsg);
			if (ErrorLogWritten != null)
				ErrorLogWritten(theMsg);
		}

		/// <summary>Selects the object in the browser: it becomes the selection.</summary>
		public bool SelectObjectInBrowser(RoseObject theObject)
		{
			RoseItemBase item = theObject as RoseItemBase;
			if (item == null || item.Deleted)
				return false;
			m_currentModel.SetSelection(new RoseItemBase[] { item });
			return true;
		}

		/// <summary>The item whose name the user was last asked to edit in the browser.</summary>
		public RoseItem ItemInUserEdit { get; private set; }

		public void EnableUserEditOfItem(RoseItem theItem)
		{
			ItemInUserEdit = theItem;
		}

		/// <summary>
		/// Calls a method of an add-in object by name, as the host calls it over COM. Returns null
		/// when the add-in has no such method.
		/// </summary>
		public object Invoke(object addInObject, string method, params object[] args)
		{
			if (addInObject == null)
				return null;
			MethodInfo m = addInObject.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
			if (m == null)
				return null;
			try
			{
				return m.Invoke(addInObject, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		private IEnumerable<RoseAddInClass> activeAddIns()
		{
			return m_addInManager.AddInObjects.Where(a => a.IsActive()).ToList();
		}

		/// <summary>Tells every active add-in that a model was opened.</summary>
		public void FireOpenModel()
		{
			foreach (RoseAddInClass a in activeAddIns())
				Invoke(a.ComObject, "OnOpenModel", this);
		}

		/// <summary>The user created an element.</summary>
		public void FireNewModelElement(IRoseItem item)
		{
			foreach (RoseAddInClass a in activeAddIns())
				Invoke(a.ComObject, "OnNewModelElement", this, item);
		}

		/// <summary>
		/// The user changed an element. reason: 1 name, 2 language, 3 cardinality, 4 aggregation,
		/// 5 end point, 6 type, 7 initial value, 8 stereotype (context = old stereotype), 9 other,
		/// 10 context (context = old parent).
		/// </summary>
		public void FireModifiedModelElement(IRoseItem item, int reason, object context)
		{
			foreach (RoseAddInClass a in activeAddIns())
			{
				if (a.ComObject != null && a.ComObject.GetType().GetMethod("OnModifiedModelElementEx") != null)
					Invoke(a.ComObject, "OnModifiedModelElementEx", this, item, reason, context);
				else
					Invoke(a.ComObject, "OnModifiedModelElement", this, item, reason);
			}
		}

		/// <summary>The user is about to delete an element.</summary>
		public void FirePrepareToDelete(IRoseItem item)
		{
			foreach (RoseAddInClass a in activeAddIns())
				Invoke(a.ComObject, "OnPrepareToDelete", this, item);
		}

		/// <summary>An element was deleted from parentContext.</summary>
		public void FireDeletedModelElement(IRoseItem item, object parentContext)
		{
			foreach (RoseAddInClass a in activeAddIns())
				Invoke(a.ComObject, "OnDeletedModelElementEx", this, item, parentContext);
		}

		/// <summary>
		/// Opens the specification of an item: each active add-in is asked first; the host opens its
		/// own dialog only when every add-in answers true. Returns that answer.
		/// </summary>
		public bool OpenSpecification(IRoseItem item)
		{
			bool hostDialog = true;
			foreach (RoseAddInClass a in activeAddIns())
			{
				object r = Invoke(a.ComObject, "OnPropertySpecOpen", this, item);
				if (r is bool && !(bool) r)
					hostDialog = false;
			}
			return hostDialog;
		}

		/// <summary>The context-menu type the host uses for an item (0 when it has none).</summary>
		public static short ContextMenuTypeOf(RoseItem item)
		{
			if (item is RoseCategoryClass || item is RoseSubsystemClass)
				return 2;
			if (item is RoseClassClass)
				return 4;
			if (item is RoseAttributeClass)
				return 5;
			if (item is RoseOperationClass)
				return 6;
			if (item is RoseModuleClass)
				return 7;
			return 0;
		}

		/// <summary>
		/// Opens the context menu for the current selection: each active add-in updates the state
		/// of its entries (OnEnableContextMenuItems), then the entries of that menu type are
		/// returned in the order they were added.
		/// </summary>
		public IList<RoseContextMenuItemClass> QueryContextMenu()
		{
			IList<RoseItemBase> selection = m_currentModel.Selection;
			short menuType = selection.Count == 0 ? (short) 0 : ContextMenuTypeOf(selection[0]);
			List<RoseContextMenuItemClass> items = new List<RoseContextMenuItemClass>();
			foreach (RoseAddInClass a in activeAddIns())
			{
				Invoke(a.ComObject, "OnEnableContextMenuItems", this, (int) menuType);
				items.AddRange(a.ContextMenuItems.Where(i => i.ItemType == menuType));
			}
			return items;
		}

		/// <summary>The user picked a context-menu entry; its add-in is told its internal name.</summary>
		public bool SelectContextMenuItem(RoseContextMenuItemClass item)
		{
			object r = Invoke(item.AddIn.ComObject, "OnSelectedContextMenuItem", this, item.InternalName);
			return r is bool && (bool) r;
		}
	}

	public class RoseAddInManagerClass : IRoseAddInManager
	{
		private readonly RoseApplicationClass m_application;
		private readonly List<RoseAddInClass> m_addIns = new List<RoseAddInClass>();

		internal RoseAddInManagerClass(RoseApplicationClass application)
		{
			m_application = application;
		}

		public IRoseAddInCollection AddIns
		{
			get { return new RoseAddInCollectionClass(m_addIns); }
		}

		public IList<RoseAddInClass> AddInObjects
		{
			get { return m_addIns.AsReadOnly(); }
		}

		/// <summary>
		/// Registers an add-in under its name, inactive; addInObject is the object the host
		/// creates from the add-in's ProgId and calls.
		/// </summary>
		public RoseAddInClass Register(string name, object addInObject)
		{
			RoseAddInClass a = new RoseAddInClass(m_application, name, addInObject);
			m_addIns.Add(a);
			return a;
		}
	}

	public class RoseAddInCollectionClass : IRoseAddInCollection
	{
		private readonly List<RoseAddInClass> m_addIns;

		internal RoseAddInCollectionClass(IEnumerable<RoseAddInClass> addIns)
		{
			m_addIns = new List<RoseAddInClass>(addIns);
		}

		public short Count
		{
			get { return (short) m_addIns.Count; }
		}

		/// <summary>The 1-based index of the first add-in with that name, 0 when there is none.</summary>
		public short FindFirst(string name)
		{
			return (short) (m_addIns.FindIndex(a => a.Name == name) + 1);
		}

		public IRoseAddIn GetAt(short index)
		{
			if (index < 1 || index > m_addIns.Count)
				throw new ArgumentOutOfRangeException("index", index, "Index out of range (1.." + m_addIns.Count + ")");
			return m_addIns[index - 1];
		}
	}

	public class RoseAddInClass : IRoseAddIn
	{
		private readonly RoseApplicationClass m_application;
		private readonly List<RoseContextMenuItemClass> m_menuItems = new List<RoseContextMenuItemClass>();
		private bool m_active;

		internal RoseAddInClass(RoseApplicationClass application, string name, object comObject)
		{
			m_application = application;
			Name = name;
			ComObject = comObject;
		}

		public string Name { get; private set; }

		public object ComObject { get; private set; }

		public IList<RoseContextMenuItemClass> ContextMenuItems
		{
			get { return m_menuItems.AsReadOnly(); }
		}

		public bool IsActive()
		{
			return m_active;
		}

		/// <summary>Marks the add-in active, then calls its OnActivate.</summary>
		public void Activate()
		{
			if (m_active)
				return;
			m_active = true;
			m_application.Invoke(ComObject, "OnActivate", m_application);
		}

		/// <summary>Marks the add-in inactive, removes its context-menu entries, then calls its OnDeactivate.</summary>
		public void Deactivate()
		{
			if (!m_active)
				return;
			m_active = false;
			m_menuItems.Clear();
			m_application.Invoke(ComObject, "OnDeactivate", m_application);
		}

		public IRoseContextMenuItem AddContextMenuItem(short itemType, string fullCaption, string internalName)
		{
			RoseContextMenuItemClass item = new RoseContextMenuItemClass(this, itemType, fullCaption, internalName);
			m_menuItems.Add(item);
			return item;
		}
	}

	/// <summary>
	/// A context-menu entry. MenuState: 0 disabled, 1 enabled, 2 checked and disabled, 3 unchecked
	/// and disabled, 4 checked and enabled, 5 unchecked and enabled. The captions "Submenu text",
	/// "EndSubmenu" and "Separator" shape the menu.
	/// </summary>
	public class RoseContextMenuItemClass : IRoseContextMenuItem
	{
		internal RoseContextMenuItemClass(RoseAddInClass addIn, short itemType, string caption, string internalName)
		{
			AddIn = addIn;
			ItemType = itemType;
			Caption = caption ?? "";
			InternalName = internalName ?? "";
			MenuState = 1;
		}

		public RoseAddInClass AddIn { get; private set; }
		public short ItemType { get; private set; }
		public string Caption { get; private set; }
		public string InternalName { get; private set; }
		public short MenuState { get; set; }

		public bool Enabled
		{
			get { return MenuState == 1 || MenuState == 4 || MenuState == 5; }
		}

		public bool Checked
		{
			get { return MenuState == 2 || MenuState == 4; }
		}
	}
}
