/*
 * Wraps a UML package as a data-modeling package (a schema) and reads and writes its state through
 * tag values on that UML item. Each collection getter builds fresh wrappers around the package's
 * UML classes, utility classes or subpackages on every call, and keeps only those whose own flag
 * property says they are of the wanted kind. The linked database is resolved lazily from an id
 * tag, cached in m_database and, like Tables and AuxTables, can fall back to the factory's
 * removed-object slot. The add methods create the UML element, stamp a stereotype and tags on it,
 * then select it in the browser.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	public class DMPackage: DMItem, IDMPackage
	{
		/// <summary>
		/// Used for every id lookup, language push/pop, browser selection and removed-object query,
		/// so it must be non-null before any of those members run.
		/// </summary>
		public IUMLFactory m_factory = null;
		/// <summary>
		/// Cache for the Database getter. It stays null until a lookup succeeds or the setter
		/// assigns it, and once set it is kept: setDatabaseId writes only the tag and leaves this
		/// field as it is.
		/// </summary>
		public IDMDatabase m_database = null;
	
		//-----------------------------------------------------------------------------------------
		public DMPackage(IUMLItem anIUMLItem, IUMLFactory umlFactory): base(anIUMLItem)
		{
			m_factory = umlFactory;
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual IUMLPackage IUMLPackage
		{
			get
			{
				// The wrapped item must be a package; an item of another type makes this cast
				// throw InvalidCastException, and every member below that reads IUMLPackage
				// depends on it.
				return (IUMLPackage)UMLItem;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual bool Controlled
		{
			get
			{
				return IUMLPackage.Controlled;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual bool Loaded
		{
			get
			{
				return IUMLPackage.Loaded;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual bool Locked
		{
			get
			{
				return IUMLPackage.Locked;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual bool Modifiable
		{
			get
			{
				return IUMLPackage.Modifiable;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual  bool  Schema
		{
			 // Normal or Root Schema.
			 get
			 {	
				bool result = false;
                
				// The comparison upper-cases both sides, so any casing of the tv_TRUE text counts
				// as true and any other tag value gives false.
				if ( getTagValue( Tags_Fields.IsSchema ).ToUpper().Equals( Constants_Fields.tv_TRUE.ToUpper() ) )
					result = true;	 	 
				return result;	
			 }
		}
		//-----------------------------------------------------------------------------------------
		public virtual bool RootSchema
		{
			 get
			 {
				 bool result = false;
			                
				 // Read independently of Schema, so a package can report both flags, either one or
				 // neither.
				 if ( getTagValue( Tags_Fields.IsRootSchema ).ToUpper().Equals( Constants_Fields.tv_TRUE.ToUpper() ) )
					 result = true;	 	 
				 return result;				
			 }
		}

		//-----------------------------------------------------------------------------------------
		public virtual IDMDatabase Database
		{
			get
			{
				// Resolution runs only while the cache is empty; a failed lookup leaves it null,
				// so the next read tries again.
				if (m_database == null)
				{
					string uniqueId = getDatabaseId();
					IUMLItem anIUMLItem = m_factory.findItemWithId(uniqueId);
					// An empty id leaves m_database null, and the getter returns null.
					if (uniqueId.Length > 0)
					{
						// A live item found by the factory wins over the removed-object fallback.
						if (anIUMLItem != null) m_database = new DMDatabase(anIUMLItem, m_factory);
						// also checks the removed objects cache for the target element
						else if (m_factory.hasRemovedObject())
						{
							// The factory holds one removed object; it is used only when its id
							// equals the stored database id exactly, so a stale cache entry for
							// another item is ignored.
							IUMLItem removedObject = m_factory.getRemovedObject();
							if (uniqueId.Equals(removedObject.UniqueId))
								m_database = new DMDatabase(removedObject, m_factory);
						}
					}
				}
				// May be null when the id is empty or matches neither a live item nor the removed
				// object.
				return m_database;
			}
			// The setter writes the id tag and replaces the cached database, so later reads on
			// this instance return the newly assigned database.
			set {	setTagValue( Tags_Fields.IDMPackage_DatabaseID, value.UniqueId.Identifier ); m_database = value; }
		}

		//-----------------------------------------------------------------------------------------
		public virtual IDMTable[] Tables
		{
			get
			{		
				// Each class is tested as exactly one kind: classes whose IsAuxTable tag (read
				// under the tool name) is true go through DMAUXTable and its AuxTable flag, all
				// others through DMTable and its Table flag, so aux tables appear in this list
				// next to plain tables.
				ArrayList tables = new ArrayList(10);
				IUMLClass[] classes = IUMLPackage.Classes; 
				IDMTable fixedtable;
				IDMAUXTable tableEngineTable;

				for ( int i = 0; i < classes.Length; i++ )
				{	
					//auxtable filter
					if ( classes[i].getTagValue( Constants_Fields.str_ToolName, Tags_Fields.IsAuxTable ).ToUpper().Equals( Constants_Fields.tv_TRUE.ToUpper() ) )
					{ 
						tableEngineTable = new DMAUXTable(classes[i], m_factory, this);
						if (tableEngineTable.AuxTable) tables.Add(tableEngineTable);
					}
					else
					{	
						fixedtable = new DMTable(classes[i], m_factory,(IDMPackage) this);					
						if (fixedtable.Table) tables.Add(fixedtable);
					}
				}

				//This code will also enable the retrieval of the element from the removed cache
				IUMLItem removedElement;
				// A removed class still counts as a table of this package when its recorded
				// owner's id matches this package's identifier and no equal wrapper is already in
				// the list; Contains relies on the wrappers' Equals.
				if (m_factory.hasRemovedObject())
				{
					removedElement = m_factory.getRemovedObject();
					if ((removedElement is IUMLClass) && m_factory.getRemovedObjectOwner().UniqueId.Equals(UniqueId.Identifier) && (!tables.Contains (new DMTable (removedElement, m_factory))))
					{
						// The removed element is added without checking its Table flag and is
						// wrapped without a parent package, unlike the wrappers built in the loop.
						tables.Add(new DMTable (removedElement, m_factory));
					}
				}

				// A new typed array is built on each read, so callers may keep or change it; with
				// no matching classes it is empty, not null.
				IDMTable[] result = new IDMTable[tables.Count];
				tables.CopyTo(result);
				return result;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual IDMAUXTable[] AuxTables
		{
			get
			{
				ArrayList auxTables = new ArrayList(10);
				IDMAUXTable tableEngineTable;
				// Unlike Tables, every class is wrapped as an aux table and filtered only by the
				// wrapper's AuxTable flag, with no IsAuxTable tag pre-check.
				foreach (IUMLClass currentClass in IUMLPackage.Classes) 
				{ 
					tableEngineTable = new DMAUXTable(currentClass, m_factory, this);
					if (tableEngineTable.AuxTable) auxTables.Add(tableEngineTable);
				}

				//This code will also enable the retrieval of the element from the removed cache
				IUMLItem removedElement;
				if (m_factory.hasRemovedObject())
				{
					removedElement = m_factory.getRemovedObject();
					// Same removed-object rule as Tables: the element must be a class owned by
					// this package and not already listed.
					if ((removedElement is IUMLClass) && m_factory.getRemovedObjectOwner().UniqueId.Equals(UniqueId.Identifier) && (!auxTables.Contains (new DMAUXTable (removedElement, m_factory))))
					{
						auxTables.Add(new DMAUXTable (removedElement, m_factory));
					}
				}

				IDMAUXTable[] result = new IDMAUXTable[auxTables.Count];
				auxTables.CopyTo(result);
				return result;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual IDMView[] Views
		{
			get
			{		
				ArrayList views = new ArrayList(10);
				IDMView view;
				// Views has no removed-object fallback, so a removed view class is not returned
				// here.
				foreach (IUMLClass currentClass in IUMLPackage.Classes) 
				{ 
					view = new DMView(currentClass, m_factory, (IDMPackage) this);
					if (view.View) views.Add(view);
				}

				IDMView[] result = new IDMView[views.Count];
				views.CopyTo(result);
				return result;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual IDMPackage[] Packages
		{
			get
			{
				// Subpackages are not filtered on the Schema tag; the result has the same length
				// and order as the UML package's own list.
				IUMLPackage[] packages = IUMLPackage.Packages;
				IDMPackage[] schemas = new IDMPackage[packages.Length];
				for (int i = 0; i < packages.Length; i++)
					schemas[i] = new DMPackage(packages[i], m_factory);
				return schemas;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual IDMStoredProcedurePackage[] StoredProcedurePackages
		{
			get
			{
				ArrayList storedProcedurePackages = new ArrayList(10);
				IDMStoredProcedurePackage storedProcedurePackage;
				// Only utility classes are scanned, so stored procedure packages never show up
				// among the class-based collections.
				foreach (IUMLUtilityClass currentUtilityClass in IUMLPackage.UtilityClasses) 
				{ 
					storedProcedurePackage = new DMStoredProcedurePackage(currentUtilityClass, m_factory, this);
					if (storedProcedurePackage.StoredProcedurePackage) storedProcedurePackages.Add(storedProcedurePackage);
				}
			
				IDMStoredProcedurePackage[] result = new IDMStoredProcedurePackage[storedProcedurePackages.Count];
				storedProcedurePackages.CopyTo(result);
				return result;
			}
		}
		//-----------------------------------------------------------------------------------------
		public virtual string SourceName
		{
			get
			{
				// Any exception during the id lookup or the name read is caught and turned into an
				// empty name.
				try 
				{
					return m_factory.findItemWithId(getSourceId().Identifier).Name;
				}
				catch (Exception)
				{
					return "";
				}
			}
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual IDMTable getTable(string tableName)
		{
			// The class is wrapped without a Table flag check, so the caller gets a wrapper even
			// for a class that is not marked as a table.
			return new DMTable( IUMLPackage.getClass(tableName), m_factory, this );
		}
	
	
		//-----------------------------------------------------------------------------------------
		public virtual IDMTable addTable(string tableName)
		{
			// The language is pushed before the class is created and popped after the last tag is
			// set, so the new class and its tags are written under the tool's language.
			m_factory.pushDefaultLanguage( Constants_Fields.str_ToolName );				
			IDMTable metaTable = new DMTable( IUMLPackage.addClass(tableName), m_factory );			
			metaTable.Stereotype = Constants_Fields.stereotype_Table; 
			// Only dmItem and IsTable are set and IsAuxTable is left unset, so Tables routes this
			// class through DMTable.
			metaTable.setTagValue( Tags_Fields.dmItem, Constants_Fields.tv_TRUE );		
			metaTable.setTagValue( Tags_Fields.IsTable, Constants_Fields.tv_TRUE );			
			m_factory.popDefaultLanguage();	
			// Selection happens after the pop, once the class is fully tagged.
			m_factory.selectInBrowser( metaTable.IUMLClass );
			System.GC.Collect();
			return metaTable;
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual IDMTable addTable(string tableName, IUniqueIdentity databaseIdentity)
		{
			IDMTable table = addTable(tableName);
			// The item found by the factory lookup is wrapped as a database, as the Database
			// getter does.
			IDMDatabase database = new DMDatabase(m_factory.findItemWithId(databaseIdentity.Identifier), m_factory);
			table.Database = database;
			System.GC.Collect();
			return table;
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual bool removeTable(string tableName)
		{
			return IUMLPackage.removeClass(tableName);
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual bool removeTable(IUniqueIdentity identity)
		{
			IUMLItem table = m_factory.findItemWithId(identity.Identifier);
			// The id is used only to find the name; removal itself goes by name through
			// removeClass.
			return removeTable(table.Name);
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual IDMAUXTable getAuxTable(string auxtableName)
		{
			return new DMAUXTable( IUMLPackage.getClass(auxtableName), m_factory, this );
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual IDMAUXTable addAuxTable(string auxtableName)
		{
			m_factory.pushDefaultLanguage( Constants_Fields.str_ToolName );				
			IDMAUXTable tableEngineTable = new DMAUXTable( IUMLPackage.addClass(auxtableName), m_factory );			
			tableEngineTable.Stereotype = Constants_Fields.stereotype_Table;
			tableEngineTable.setTagValue( Tags_Fields.dmItem, Constants_Fields.tv_TRUE );	
			tableEngineTable.setTagValue( Tags_Fields.IsTable, Constants_Fields.tv_TRUE );
			// The extra IsAuxTable tag is what makes Tables wrap this class as DMAUXTable instead
			// of DMTable.
			tableEngineTable.setTagValue( Tags_Fields.IsAuxTable, Constants_Fields.tv_TRUE );			 
			m_factory.popDefaultLanguage();	
			m_factory.selectInBrowser( tableEngineTable.IUMLClass );
			System.GC.Collect();
			return tableEngineTable;
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual IDMTable addAuxTable(string auxtableName, IUniqueIdentity databaseIdentity)
		{
			IDMAUXTable table = addAuxTable(auxtableName);
			IDMDatabase database = new DMDatabase(m_factory.findItemWithId(databaseIdentity.Identifier), m_factory);
			table.Database = database;
			System.GC.Collect();
			return table;
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual bool removeAuxTable(string auxtableName)
		{
			return IUMLPackage.removeClass(auxtableName);
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual bool removeAuxTable(IUniqueIdentity identity)
		{
			IUMLItem table = m_factory.findItemWithId(identity.Identifier);
			return removeAuxTable(table.Name);
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual IDMView getView(string viewName)
		{
			return new DMView( IUMLPackage.getClass(viewName), m_factory, this );
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual IDMView addView(string viewName)
		{
			// Views are created without pushing the tool language, unlike tables and stored
			// procedure packages, and are wrapped with this package as parent.
			DMView metaView = new DMView( IUMLPackage.addClass(viewName), m_factory, this );			
			metaView.Stereotype = Constants_Fields.stereotype_View;
			metaView.setTagValue( Tags_Fields.dmItem, Constants_Fields.tv_TRUE );			
			metaView.setTagValue( Tags_Fields.IsView, Constants_Fields.tv_TRUE );			
			m_factory.selectInBrowser( metaView.IUMLClass );
			return metaView;
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual bool removeView(string viewName)
		{
			return IUMLPackage.removeClass(viewName);
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual bool removeView(IUniqueIdentity identity)
		{
			IUMLItem view = m_factory.findItemWithId(identity.Identifier);
			return removeView(view.Name);
		}
		//-----------------------------------------------------------------------------------------
		public virtual IDMPackage getPackage(string packageName)
		{
			return new DMPackage( IUMLPackage.getPackage(packageName), m_factory );
		}

		//-----------------------------------------------------------------------------------------
		public virtual IDMPackage addPackage(string packageName)
		{
			DMPackage schema = new DMPackage( IUMLPackage.addPackage(packageName), m_factory );			
			schema.Stereotype = Constants_Fields.stereotype_Schema;
			schema.setTagValue( Tags_Fields.dmItem, Constants_Fields.tv_TRUE );			
			// IsSchema makes the Schema property read true for the new package; IsRootSchema is
			// not set, so RootSchema stays false.
			schema.setTagValue( Tags_Fields.IsSchema, Constants_Fields.tv_TRUE );	
			schema.setTagValue( Tags_Fields.dmSchema, Constants_Fields.str_ToolName );		
			schema.setTagValue( Tags_Fields.ShortenNameEngine, Constants_Fields.tv_TRUE );			
			m_factory.selectInBrowser( schema.IUMLPackage );
			return schema;
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual bool removePackage( string packageName )
		{
			return IUMLPackage.removePackage(packageName);
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual bool removePackage(IUniqueIdentity identity)
		{
			IUMLItem schema = m_factory.findItemWithId(identity.Identifier);
			return removePackage(schema.Name);
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual string getDatabaseId()
		{
			string returnValue = getTagValue( Tags_Fields.IDMPackage_DatabaseID );	
			return returnValue;								
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool setDatabaseId( string databaseId )
		{
			// Only the tag changes; a database already cached in m_database is still returned by
			// the Database getter.
			return setTagValue( Tags_Fields.IDMPackage_DatabaseID, databaseId );	
		}
		//-----------------------------------------------------------------------------------------
		public virtual IDMStoredProcedurePackage getStoredProcedurePackage(string storedProcedurePackageName)
		{
			return new DMStoredProcedurePackage( IUMLPackage.getUtilityClass(storedProcedurePackageName), m_factory, this );
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual IDMStoredProcedurePackage addStoredProcedurePackage(string storedProcedurePackageName)
		{
			m_factory.pushDefaultLanguage( Constants_Fields.str_ToolName );				
			// The utility class is wrapped without a parent package, though
			// getStoredProcedurePackage passes this package.
			IDMStoredProcedurePackage metaStoredProcedurePackage = new DMStoredProcedurePackage( IUMLPackage.addUtilityClass(storedProcedurePackageName), m_factory );			
			metaStoredProcedurePackage.Stereotype = Constants_Fields.stereotype_StoredProcedurePackage;
			metaStoredProcedurePackage.setTagValue( Tags_Fields.dmItem, Constants_Fields.tv_TRUE );			
			metaStoredProcedurePackage.setTagValue( Tags_Fields.IsStoredProcedurePackage, Constants_Fields.tv_TRUE );			
			m_factory.popDefaultLanguage();	
			m_factory.selectInBrowser( metaStoredProcedurePackage.IUMLUtilityClass );
			return metaStoredProcedurePackage;
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual IDMStoredProcedurePackage addStoredProcedurePackage(string storedProcedurePackageName, IUniqueIdentity databaseIdentity)
		{
			IDMStoredProcedurePackage storedProcedurePackage = addStoredProcedurePackage(storedProcedurePackageName);
			// The linked database is set after the full tagging done by the single-argument
			// overload.
			IDMDatabase database = new DMDatabase(m_factory.findItemWithId(databaseIdentity.Identifier), m_factory);
			storedProcedurePackage.Database = database;
			return storedProcedurePackage;
		}
	
		//-----------------------------------------------------------------------------------------
		public virtual bool removeStoredProcedurePackage(string storedProcedurePackageName)
		{
			return IUMLPackage.removeUtilityClass(storedProcedurePackageName);
		}

		//-----------------------------------------------------------------------------------------
		public virtual bool removeStoredProcedurePackage(IUniqueIdentity identity)
		{
			IUMLItem storedProcedurePackage = m_factory.findItemWithId(identity.Identifier);
			// As with tables, the id is resolved to a name and removal goes by that name.
			return removeStoredProcedurePackage(storedProcedurePackage.Name);

		}

		//-----------------------------------------------------------------------------------------			
		public virtual IUniqueIdentity getSourceId()
		{
			// Builds an identity from the raw SourceId tag text, even when that tag is empty.
			return UniqueIdentityFactory.createUniqueIdentity(getTagValue( Tags_Fields.SourceId ));								
		}
	
		//-----------------------------------------------------------------------------------------			
		public virtual bool setSourceId( IUniqueIdentity uniqueIdentity )
		{
			return setTagValue( Tags_Fields.SourceId, uniqueIdentity.Identifier );	
		}
		
		//-----------------------------------------------------------------------------------------
		public virtual bool hasSourceId()
		{
			// True when the SourceId tag holds at least one character; it checks only presence and
			// does not try to resolve the id.
			return getTagValue( Tags_Fields.SourceId ).Length > 0;
		}

		//-----------------------------------------------------------------------------------------
		public virtual string getSourceType()
		{
			return getTagValue( Tags_Fields.SourceType );				
		}

		//-----------------------------------------------------------------------------------------			
		public virtual bool setSourceType( string sourceType )
		{
			return setTagValue( Tags_Fields.SourceType, sourceType );	
		}
	}
}
