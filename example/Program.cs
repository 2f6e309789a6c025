// The example host: does the modelling host's part for the add-in, on the in-memory host stand-in
// (stubs/RationalRose). It writes the installer's registry values, gives the host the add-in's
// default property values, registers the two add-ins, activates them, opens an empty model, and
// then reads typed commands from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Interop.Rational.RationalRose;
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.platform.dublin.collaboration.interaction;
using com.rational.rose.dm.util;

namespace HostExample
{
	public class Program
	{
		/// <summary>
		/// Printed by the help command. execute lower-cases only the command word and the add kind;
		/// item names must match exactly.
		/// </summary>
		private const string HELP =
@"Commands (names with spaces in double quotes; items by qualified name, e.g. ""Logical View::Schemas""):
  tree                              print the model tree
  props <item>                      print an item's properties (tagged values) and documentation
  select <item> [<item> ...]        select items
  menu                              list the context-menu entries for the selection
  pick <number|internal name>       pick a context-menu entry
  spec <item>                       open the item's specification
  add <kind> <parent> <name> [<stereotype>]
                                    add package|class|attribute|operation|parameter|subsystem|component
  add association <class> <class>   add an association between two classes
  add dependency <class> <class>    add a dependency from the first class to the second
  rename <item> <new name>          rename an item
  move <item> <new parent>          move a package, class, attribute or component
  stereotype <item> <stereotype>    change an item's stereotype
  delete <item>                     delete an item
  addschema | adddomainpackage | reverse    the host's menu entries for the add-in
  log                               print the error log
  help                              this text
  quit                              deactivate the add-in and leave";

		private readonly RoseApplicationClass m_app;
		private readonly RoseDataModeler m_dataModeler;
		private readonly RoseAddInClass m_dataModelerAddIn;
		/// <summary>
		/// Holds the entries from the last menu command. pick resolves numbers against this list,
		/// so after the selection changes, menu must run again before pick sees the new entries.
		/// </summary>
		private IList<RoseContextMenuItemClass> m_menu = new List<RoseContextMenuItemClass>();

		public Program(string installDirectory)
		{
			// The registry values are written before the application object exists, so they are
			// already present when the add-ins are registered and activated.
			writeInstallerRegistryValues(installDirectory);
			writeSybaseDataSource();
			writeDB2DataSource();

			m_app = new RoseApplicationClass();
			// The default the add-in's property set gives the host: no element is a data-model item
			// until the add-in marks it.
			m_app.SetDefaultPropertyValue(Constants_Fields.str_ToolName, Constants_Fields.str_dmItem, Constants_Fields.tv_FALSE);
			// Each error-log message is also echoed to the console as it is written, besides being
			// kept for the log command.
			m_app.ErrorLogWritten += delegate(string message) { Console.WriteLine("[error log] " + message); };

			// The host creates both add-in classes from their ProgIds and registers them by name.
			m_dataModeler = new RoseDataModeler();
			Rose2DMCommunicator communicator = new Rose2DMCommunicator();
			// Only the data-modeller's add-in object is kept, because start activates it and quit
			// deactivates it; the object returned for the communicator is dropped.
			m_dataModelerAddIn = m_app.AddInManagerObject.Register(RegistryConsts_Fields.DATA_MODELER_TOOL_NAME, m_dataModeler);
			m_app.AddInManagerObject.Register(RegistryConsts_Fields.ROSE_2_DM_COMM_TOOL_NAME, communicator);
		}

		/// <summary>What the add-in's installer writes: its install directory and the help directory.</summary>
		private static void writeInstallerRegistryValues(string installDirectory)
		{
			// Both keys get the same directory, so the help directory value points at the install
			// directory.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryConsts_Fields.DATA_MODELER_REG_KEY_ROOT))
				key.SetValue("InstallDir", installDirectory);
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryConsts_Fields.ROSE_KEY_ROOT))
				key.SetValue(RegistryConsts_Fields.HELP_DIR_VALUE, installDirectory);
		}

		/// <summary>What a Sybase client's set-up registers: an ODBC data source of the Sybase driver,
		/// which the Sybase target lists; the ADODB stand-in serves it from stubs/SybaseCatalog.sql.</summary>
		private static void writeSybaseDataSource()
		{
			// The source is listed under ODBC Data Sources and also has a key of its own name that
			// holds its driver path and database.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources"))
				key.SetValue("Sybase ASE", "Sybase ASE ODBC Driver");
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBC.INI\Sybase ASE"))
			{
				key.SetValue("Driver", @"C:\Sybase\DataAccess\ODBC\dll\sybdrvodb.dll");
				key.SetValue("Database", "dm");
			}
		}

		/// <summary>What a DB2 client's set-up registers: a machine ODBC data source under the DB2
		/// driver. It is named after the PostgreSQL database that ADODB_POSTGRESQL names, whose
		/// SYSCAT and SYSIBM stand-ins answer for DB2 (README).</summary>
		private static void writeDB2DataSource()
		{
			// The name comes from the Database= key of the connection string in the environment
			// variable, matched case-insensitively, then trimmed and upper-cased. For example,
			// Host=h;Database=dm_test gives DM_TEST, and a missing variable or key gives DM.
			Match database = Regex.Match(Environment.GetEnvironmentVariable(ADODB.Connection.SERVER_VARIABLE) ?? "", @"Database=([^;]+)", RegexOptions.IgnoreCase);
			string name = database.Success ? database.Groups[1].Value.Trim().ToUpperInvariant() : "DM";
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources"))
				key.SetValue(name, "IBM DB2 ODBC DRIVER");
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBC.INI\" + name))
				key.SetValue("Driver", "DB2CLI.DLL");
		}

		/// <summary>Activates the add-in (it activates its communicator) and opens the empty model.</summary>
		public void start()
		{
			// Activation comes first, so the open-model event reaches an active add-in; the loop
			// then reports each registered add-in's state and how many context-menu entries it
			// holds.
			m_dataModelerAddIn.Activate();
			m_app.FireOpenModel();
			foreach (RoseAddInClass addIn in m_app.AddInManagerObject.AddInObjects)
				Console.WriteLine("add-in " + addIn.Name + ": " + (addIn.IsActive() ? "active" : "inactive")
					+ ", " + addIn.ContextMenuItems.Count + " context-menu entries");
		}

		/// <summary>
		/// Runs the main thread in a single-threaded apartment, which Windows Forms features such
		/// as the clipboard and drag and drop require.
		/// </summary>
		[STAThread]
		public static int Main(string[] args)
		{
			Program host = new Program(AppDomain.CurrentDomain.BaseDirectory);
			host.start();
			Console.WriteLine("Type help for the commands.");
			string line;
			// The loop ends at end of input, when ReadLine gives null, or when execute returns
			// false. Either way, quit then deactivates the add-in.
			while ((line = Console.ReadLine()) != null)
			{
				if (!host.execute(line))
					break;
			}
			host.quit();
			return 0;
		}

		/// <summary>
		/// Splits on whitespace outside double quotes; each quote toggles quoting and is dropped.
		/// For example, add class "Logical View" "My Class" gives four words, and a"b c"d gives the
		/// single word ab cd. A quote that opens a word keeps "" as an empty word, and an unclosed
		/// quote runs to the end of the line.
		/// </summary>
		private static List<string> split(string line)
		{
			List<string> words = new List<string>();
			StringBuilder word = null;
			bool quoted = false;
			foreach (char c in line)
			{
				if (c == '"')
				{
					quoted = !quoted;
					if (word == null)
						word = new StringBuilder();
				}
				else if (char.IsWhiteSpace(c) && !quoted)
				{
					if (word != null)
						words.Add(word.ToString());
					word = null;
				}
				else
					(word = word ?? new StringBuilder()).Append(c);
			}
			if (word != null)
				words.Add(word.ToString());
			return words;
		}

		/// <summary>Runs one command; false for quit.</summary>
		public bool execute(string line)
		{
			List<string> w = split(line);
			if (w.Count == 0)
				return true;
			// A missing word makes the list indexer throw ArgumentOutOfRangeException, which is
			// reported as a missing argument. Other failures, such as find's ArgumentException for
			// an unknown name or a bad cast in add or move, print their message. The loop goes on
			// after either.
			try
			{
				switch (w[0].ToLowerInvariant())
				{
					case "quit":
					case "exit":
						return false;
					case "help":
						Console.WriteLine(HELP);
						break;
					case "tree":
						printTree(m_app.CurrentModelObject, 0);
						break;
					case "props":
						RoseItemBase element = find(w[1]);
						foreach (RosePropertyClass property in element.Properties)
							Console.WriteLine(property.ToolName + "/" + property.Name + " = " + property.Value);
						if (element.Documentation.Length > 0)
							Console.WriteLine("documentation: " + element.Documentation);
						break;
					case "select":
						// The lookup is lazy, so names are resolved with find while SetSelection
						// enumerates them; with no names, an empty sequence is passed.
						m_app.CurrentModelObject.SetSelection(w.Skip(1).Select(find));
						Console.WriteLine("selected: " + string.Join(", ", m_app.CurrentModelObject.Selection.Select(e => e.GetQualifiedName())));
						break;
					case "menu":
						listMenu();
						break;
					case "pick":
						pick(w[1]);
						break;
					case "spec":
						Console.WriteLine(m_app.OpenSpecification(find(w[1]))
							? "OnPropertySpecOpen: true (the host goes on with its own specification dialog)"
							: "OnPropertySpecOpen: false (the host does not open its own specification dialog)");
						break;
					case "add":
						// The stereotype word is optional and defaults to empty. For association
						// and dependency, the third word names the second class rather than a new
						// item.
						add(w[1].ToLowerInvariant(), find(w[2]), w[3], w.Count > 4 ? w[4] : "");
						break;
					case "rename":
						rename(find(w[1]), w[2]);
						break;
					case "move":
						move(find(w[1]), find(w[2]));
						break;
					case "stereotype":
						changeStereotype(find(w[1]), w.Count > 2 ? w[2] : "");
						break;
					case "delete":
						delete(find(w[1]));
						break;
					case "addschema":
						// Each of these three calls the add-in's handler by method name and passes
						// the application object as its argument.
						m_app.Invoke(m_dataModeler, "OnAddSchema", m_app);
						break;
					case "adddomainpackage":
						m_app.Invoke(m_dataModeler, "OnAddDomainPackage", m_app);
						break;
					case "reverse":
						m_app.Invoke(m_dataModeler, "OnReverseEngineer", m_app);
						break;
					case "log":
						foreach (string message in m_app.ErrorLog)
							Console.WriteLine(message);
						break;
					default:
						Console.WriteLine("unknown command " + w[0] + "; type help");
						break;
				}
			}
			catch (ArgumentOutOfRangeException)
			{
				Console.WriteLine("missing argument; type help");
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
			return true;
		}

		public void quit()
		{
			m_dataModelerAddIn.Deactivate();
			Console.WriteLine("add-in deactivated");
		}

		/// <summary>
		/// Searches every element for an exact, case-sensitive match on the qualified name. The
		/// first match wins when two share a name, and no match throws ArgumentException, which
		/// execute prints.
		/// </summary>
		private RoseItemBase find(string qualifiedName)
		{
			RoseItemBase item = m_app.CurrentModelObject.AllElements().FirstOrDefault(e => e.GetQualifiedName() == qualifiedName);
			if (item == null)
				throw new ArgumentException("no item " + qualifiedName);
			return item;
		}

		/// <summary>
		/// Depth 0 is the element passed in, normally the model, and is not printed itself. Each
		/// deeper level is indented two more spaces, so an element at depth 2 starts two spaces in;
		/// stereotypes, attribute types and role suppliers are appended after the name.
		/// </summary>
		private static void printTree(RoseItemBase element, int depth)
		{
			if (depth > 0)
			{
				StringBuilder text = new StringBuilder();
				text.Append(' ', 2 * (depth - 1)).Append(element.IdentifyClass()).Append(' ').Append(element.Name);
				if (element.Stereotype.Length > 0)
					text.Append(" \u00ab").Append(element.Stereotype).Append('\u00bb');
				RoseAttributeClass attribute = element as RoseAttributeClass;
				if (attribute != null && attribute.Type.Length > 0)
					text.Append(" : ").Append(attribute.Type);
				RoseRoleClass role = element as RoseRoleClass;
				if (role != null && role.GetSupplier() != null)
					text.Append(" -> ").Append(role.GetSupplier().GetQualifiedName());
				Console.WriteLine(text);
			}
			foreach (RoseItemBase child in element.OwnedElements)
				printTree(child, depth + 1);
		}

		private void listMenu()
		{
			// The menu is queried again for the current selection. Captions starting with Submenu,
			// Separator and EndSubmenu only shape the indentation and get no printed number, but
			// they still take list positions, so printed numbers can skip. For example, the
			// entries Submenu X, A, EndSubmenu print X > and then number 2 for A, indented two
			// spaces.
			m_menu = m_app.QueryContextMenu();
			int depth = 0;
			for (int i = 0; i < m_menu.Count; i++)
			{
				RoseContextMenuItemClass item = m_menu[i];
				if (item.Caption == "EndSubmenu")
				{
					depth--;
					continue;
				}
				string indent = new string(' ', 2 * depth);
				if (item.Caption == "Separator")
					Console.WriteLine("      " + indent + "----");
				else if (item.Caption.StartsWith("Submenu "))
				{
					Console.WriteLine("      " + indent + item.Caption.Substring("Submenu ".Length) + " >");
					depth++;
				}
				else
					Console.WriteLine(string.Format("{0,4}  {1}{2}{3}{4}  [{5}]", i + 1, indent, item.Caption,
						item.Enabled ? "" : " (disabled)", item.Checked ? " (checked)" : "", item.InternalName));
			}
		}

		private void pick(string which)
		{
			int number;
			// A number from 1 to the list's length picks that position. Anything else, including
			// an out-of-range number, is matched against internal names. An entry with an empty
			// internal name, or a disabled one, is refused before the host is asked to select it.
			RoseContextMenuItemClass item = int.TryParse(which, out number) && number >= 1 && number <= m_menu.Count
				? m_menu[number - 1]
				: m_menu.FirstOrDefault(i => i.InternalName == which);
			if (item == null || item.InternalName.Length == 0)
				throw new ArgumentException("no menu entry " + which + "; list them with menu");
			if (!item.Enabled)
				throw new ArgumentException(item.Caption + " is disabled");
			m_app.SelectContextMenuItem(item);
		}

		private void add(string kind, RoseItemBase parent, string name, string stereotype)
		{
			IRoseItem added;
			// The parent must have the type that the kind's method belongs to; otherwise the cast
			// throws InvalidCastException. package and category are one kind, and so are component
			// and module.
			switch (kind)
			{
				case "package":
				case "category":
					added = ((RoseCategoryClass) parent).AddCategory(name);
					break;
				case "class":
					added = ((RoseCategoryClass) parent).AddClass(name);
					break;
				case "attribute":
					added = ((RoseClassClass) parent).AddAttribute(name, "", "");
					break;
				case "operation":
					added = ((RoseClassClass) parent).AddOperation(name, "");
					break;
				case "parameter":
					added = ((RoseOperationClass) parent).AddParameter(name, "", "", 0);
					break;
				case "subsystem":
					added = ((RoseSubsystemClass) parent).AddSubsystem(name);
					break;
				case "component":
				case "module":
					added = ((RoseSubsystemClass) parent).AddModule(name);
					break;
				case "association":
					// The other class is looked up first, so an unknown name throws before
					// anything is added. It is then passed by qualified name, with an empty first
					// argument.
					added = ((RoseClassClass) parent).AddAssociation("", find(name).GetQualifiedName());
					break;
				case "dependency":
					added = ((RoseClassClass) parent).AddClassDependency("", find(name).GetQualifiedName());
					break;
				default:
					throw new ArgumentException("unknown kind " + kind + "; type help");
			}
			// The stereotype is set before the new-element event is fired, so the add-in sees it
			// when notified.
			added.Stereotype = stereotype;
			Console.WriteLine("added " + added.GetQualifiedName());
			m_app.FireNewModelElement(added);
		}

		private void rename(RoseItemBase item, string newName)
		{
			string oldName = item.Name;
			item.Name = newName;
			// The event carries the old name, which is read before the rename.
			m_app.FireModifiedModelElement(item, 1, oldName);
		}

		private void move(RoseItemBase item, RoseItemBase newParent)
		{
			// The old owner is read before relocating and sent with the event.
			RoseItemBase oldParent = item.Owner;
			bool moved;
			// Packages and classes move under packages, attributes under classes, and components
			// and subsystems under subsystems. A parent of another type fails the cast.
			if (item is RoseCategoryClass)
				moved = ((RoseCategoryClass) newParent).RelocateCategory((RoseCategory) item);
			else if (item is RoseClassClass)
				moved = ((RoseCategoryClass) newParent).RelocateClass((RoseClass) item);
			else if (item is RoseAttributeClass)
				moved = ((RoseClassClass) newParent).RelocateAttribute((RoseAttribute) item);
			else if (item is RoseModuleClass)
				moved = ((RoseSubsystemClass) newParent).RelocateModule((RoseModule) item);
			else if (item is RoseSubsystemClass)
				moved = ((RoseSubsystemClass) newParent).RelocateSubsystem((IRoseSubsystem) item);
			else
				throw new ArgumentException("only packages, classes, attributes, subsystems and components move");
			// A false result means the host refused the move, and then no modification event is
			// fired.
			if (!moved)
				throw new ArgumentException("cannot move " + item.Name + " there");
			m_app.FireModifiedModelElement(item, 10, oldParent);
		}

		private void changeStereotype(RoseItemBase item, string stereotype)
		{
			// With no stereotype word the stereotype becomes empty; the old one goes with the
			// event.
			string oldStereotype = item.Stereotype;
			item.Stereotype = stereotype;
			m_app.FireModifiedModelElement(item, 8, oldStereotype);
		}

		private void delete(RoseItemBase item)
		{
			// The parent is read before deletion because the deleted event needs it. The order
			// prepare, delete, deleted lets the add-in see the item while it is still in the
			// model, and a model root has no owner and is refused.
			RoseItemBase parent = item.Owner;
			if (parent == null)
				throw new ArgumentException("the model roots cannot be deleted");
			m_app.FirePrepareToDelete(item);
			m_app.CurrentModelObject.DeleteElement(item);
			m_app.FireDeletedModelElement(item, parent);
		}
	}
}
