/*
 * Wraps one Rose model element, an IRoseItem COM object, as a data-modeler item. The constructor
 * classifies the element once into an integer code from DublinTags_Renamed: through the Rose
 * engine for elements flagged as data-modeler items and for attributes whose stereotype is not
 * "Column" in any case, otherwise by stereotype and then by Rose class name. The Boolean type
 * properties then just compare against that code. add, delete, edit and update map the code to a
 * CommandControlCenter command and invoke it, but delete handles columns, relationships, foreign
 * keys and unique constraints itself through a DeleteEventHandler. A static LockedItems list,
 * keyed by the element's unique ID, lets edit refuse an item that is already being edited, and
 * cleanUp, also run by the finalizer, releases the wrapped COM element.
 */
namespace com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication
{
	
	using System;
	using Interop.Rational.RationalRose;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// Implements IDataModelerItem over an IRoseItem. The type code is decided once, in the
	/// constructor. Later changes to the element's stereotype or tool properties are therefore not
	/// seen by this instance; a new DublinItem must be created to reclassify the element.
	/// </summary>
	internal class DublinItem : com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem
	{
        /// <summary>
        /// The unique ID is fetched from Rose on first read and cached in m_id, so it stays stable
        /// for the object's life. It is also the key in the shared lock list. The first read needs
        /// a non-null m_roseItem, so a DublinItem built with a null element throws here. Once
        /// cached, the ID is still returned after cleanUp, because cleanUp does not clear m_id.
        /// </summary>
        public virtual string ID
		{
			get
			{
				if (m_id == null)
					m_id = m_roseItem.GetUniqueID();
				return m_id;
			}
			
		}
		
        /// <summary>
        /// Like the other single-code tests below, this compares m_itemType, which identifyType
        /// fixed at construction, with one DublinTags_Renamed constant. No Rose call is made, so
        /// these properties are cheap and keep working after cleanUp.
        /// </summary>
        public virtual bool CheckConstraint
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.CHECK_CONSTRAINT);
			}
			
		}
		
        /// <summary>
        /// Unlike the type tests, this reads the element's ShortenNameEngine tool property live
        /// from Rose on every call, so it reflects the property's current value rather than
        /// anything fixed at construction.
        /// </summary>
        public virtual bool ShortenNameEngine
		{
			get
			{
				Interop.Rational.RationalRose.IRoseProperty prop = m_roseItem.FindProperty(com.rational.rose.dm.util.Constants_Fields.str_ToolName, com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel.Tags_Fields.ShortenNameEngine);
				// The property wrapper is handed to StackUsingQueue.pushIntoRCWStack instead of
				// being released at once. This happens before the null test, so a null reference
				// is pushed as well when the property is absent.
				com.rational.rose.dm.util.collections.StackUsingQueue.pushIntoRCWStack(prop);
				
				// A missing property gives false. Both sides are uppercased before comparing, so
				// "true", "True" and "TRUE" all give true, while any other text, including an
				// empty value, gives false.
				if (prop == null)
					return false;
				else if(prop.Value.ToUpper().Equals("TRUE".ToUpper()))
					return true;
				else
					return false;
			}
			
		}
		
        /// <summary>
        /// VIEW_COLUMN is a separate code, so an item typed as a view column answers false here.
        /// </summary>
        public virtual bool Column
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COLUMN);
			}
			
		}
		
        /// <summary>
        /// OBJECT_IDENTITY_ATTRIBUTE is not assigned by this class's own stereotype or Rose-class
        /// paths, so it can only come from the engine's identifyRoseElement. It is one of the codes
        /// that DataModelerItem rejects.
        /// </summary>
        public virtual bool ObjectIdentityAttribute
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OBJECT_IDENTITY_ATTRIBUTE);
			}
			
		}
		
        /// <summary>
        /// Set by identifyTypeFromRoseClass for a Rose Subsystem that is not reference-equal to the
        /// model's RootSubsystem.
        /// </summary>
        public virtual bool ComponentViewPackage
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COMPONENT_VIEW_PACKAGE);
			}
			
		}
		
        /// <summary>
        /// Set by identifyTypeFromRoseClass when the element is the same wrapper object as the
        /// model's RootSubsystem.
        /// </summary>
        public virtual bool ComponentViewRoot
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COMPONENT_VIEW_ROOT);
			}
			
		}
		
        /// <summary>
        /// ReadOnly uses this test, together with Tablespace, to judge the item by its parent
        /// subsystem instead of by its package.
        /// </summary>
        public virtual bool Database
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DATABASE);
			}
			
		}
		
        /// <summary>
        /// Works as an exclusion list. The eleven codes tested below mark plain object-model
        /// elements, view roots and bookkeeping items, and they give false. Every other code gives
        /// true, including DUBLINITEM. For example, a TABLE item gives true and an OMCLASS item
        /// gives false. add, delete, edit and update all refuse to run when this is false.
        /// </summary>
        public virtual bool DataModelerItem
		{
			get
			{
				bool isDataModelerItem;
				if ((m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DESIGN_ANCESTOR_BOOKKEEPING) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COMPONENT_VIEW_PACKAGE) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COMPONENT_VIEW_ROOT) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.LOGICAL_VIEW_ROOT) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OBSERVER_BOOKKEEPING) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OMATTRIBUTE) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OMCLASS) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OMCOMPONENT) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OBJECT_IDENTITY_ATTRIBUTE) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OM_IDENTITY_CONSTRAINT) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OMPACKAGE))
					isDataModelerItem = false;
				else
					isDataModelerItem = true;
				return isDataModelerItem;
			}
			
		}
		
        /// <summary>
        /// FOREIGN_KEY is not assigned by the stereotype or Rose-class paths here, so only the
        /// engine's identifyRoseElement produces it. delete removes such items directly rather than
        /// through a command.
        /// </summary>
        public virtual bool ForeignKey
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.FOREIGN_KEY);
			}
			
		}
		
		/// <summary>
		/// One of the three codes that Relationship accepts. add, edit and update map it to the
		/// same relationship command as the other two.
		/// </summary>
		public virtual bool IdentifyingRelationship
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.IDENTIFYING_RELATIONSHIP);
			}
			
		}
		
        /// <summary>
        /// The result is cached in one direction only. Once m_isLocked is true, the shared list is
        /// not consulted again until this instance's unlock clears the flag. While it is false,
        /// every read checks the shared list by ID, and a hit sets the flag.
        /// </summary>
        public virtual bool Locked
		{
			get
			{
				// If another wrapper of the same element holds the lock, this sets m_isLocked here
				// too. unlock on this instance will then remove the shared entry.
				if (!m_isLocked)
					m_isLocked = s_lockedItems.isLocked(ID);
				
				return m_isLocked;
			}
			
		}
		
        /// <summary>
        /// True only for the category that was reference-equal to the model's RootCategory when the
        /// item was classified.
        /// </summary>
        public virtual bool LogicalViewRoot
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.LOGICAL_VIEW_ROOT);
			}
			
		}
		
        public virtual bool NonIdentifyingRelationship
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.NON_IDENTIFYING_RELATIONSHIP);
			}
			
		}
		
        /// <summary>
        /// Set for a Rose "Attribute" only when identifyTypeFromRoseClass runs. That method is
        /// reached only after identifyType did not route the element to the engine and no
        /// stereotype matched.
        /// </summary>
        public virtual bool OMAttribute
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OMATTRIBUTE);
			}
			
		}
		
        /// <summary>
        /// Set when Rose reports the exact class name "Class". Class components report other names
        /// and do not take this branch.
        /// </summary>
        public virtual bool OMClass
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OMCLASS);
			}
			
		}
		
        public virtual bool OMComponent
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OMCOMPONENT);
			}
			
		}
		
        /// <summary>
        /// Set for a Rose Category that is neither the model's root category nor its use-case root
        /// category.
        /// </summary>
        public virtual bool OMPackage
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OMPACKAGE);
			}
			
		}
		
        /// <summary>
        /// PACKAGE is not assigned by any path in this class, so an item with this code was typed
        /// by the engine.
        /// </summary>
        public virtual bool Package
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.PACKAGE);
			}
			
		}
		
        /// <summary>
        /// For databases and tablespaces, read-only means the owning subsystem is not modifiable.
        /// For everything else, it is decided by the nearest controlled package on the item's
        /// qualified-name path, with the model's own ReadOnly flag as the fallback. The active
        /// model is queried on every read and cleaned up before each return.
        /// </summary>
        public virtual bool ReadOnly
		{
			get
			{
				com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerModel model = m_dmApplication.queryActiveModel();
				bool readOnly = false;
				
				if (readOnly == false)
				{
					// The cast to IRoseModule assumes a database or tablespace element is a Rose
					// module. This branch returns early and so bypasses the cleanUp at the end,
					// which is why model.cleanUp is called here first.
					if (Database || Tablespace)
					{
						model.cleanUp();
						
						bool temp_bool;
						temp_bool = !((Interop.Rational.RationalRose.IRoseSubsystem)((Interop.Rational.RationalRose.IRoseModule) m_roseItem).ParentSubsystem).IsModifiable();
						return temp_bool;
					}
					else
					{
						// All other items are judged by the Rose category (package) that contains
						// them, found through the model by qualified name.
						IRoseModel roseModel = (IRoseModel) model.toRoseModel();
						string name = m_roseItem.GetQualifiedName();
						IRoseCategoryCollection categories = roseModel.FindCategories(name);
						IRoseCategory category = null;
						// The full qualified name is tried first. On a hit, the first category is
						// taken, at index 1, because Rose collections are indexed from 1.
						if (categories.Count > 0)
						{
							category = categories.GetAt((short) 1);
						}
						else
						{
							// With no hit, the last "::segment" is stripped and the search
							// repeated. For "A::B::C::T", the searches are "A::B::C", then "A::B",
							// then "A". The loop then ends, because "A" has no "::" left. If none
							// matches, category stays null.
							int index = name.LastIndexOf("::");
							while (index > 0)
							{
								// The previous, empty collection is released before it is replaced
								// by the next search result.
								com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(categories);
								
								name = name.Substring(0, index);
								categories = roseModel.FindCategories(name);
								
								if (categories.Count > 0)
								{
									category = categories.GetAt((short) 1);
									break;
								}
								else
								{
									category = null;
								}
								index = name.LastIndexOf("::");
							}
						}
						
						bool controlled = false;
						// Climbs through ParentCategory until a category reports IsControlled.
						// Each category left behind is released on the way. If no ancestor is
						// controlled, the loop ends when ParentCategory yields null.
						while (category != null)
						{
							controlled = category.IsControlled();
							
							if (controlled)
							{
								break;
							}
							
							IRoseCategory parentCategory = category.ParentCategory;
							com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(category);
							category = parentCategory;
						}
						
						// A controlled package decides by its own IsModifiable. With no controlled
						// package on the path, the model-level ReadOnly flag is used instead.
						if (category != null)
							readOnly = !category.IsModifiable();
						else
							readOnly = model.ReadOnly;
						
						// The controlled category, if one was found, and the last FindCategories
						// result are released here, so no COM reference from the search outlives
						// the call.
						if(category != null)
							com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(category);
						com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(categories);
					}
				}
				model.cleanUp();	
				
				return readOnly;
			}
			
		}
		
        /// <summary>
        /// Accepts the identifying, non-identifying and generic RELATIONSHIP codes. These are the
        /// same three codes that delete removes directly through DeleteEventHandler.
        /// </summary>
        public virtual bool Relationship
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.NON_IDENTIFYING_RELATIONSHIP) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.IDENTIFYING_RELATIONSHIP) || (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.RELATIONSHIP);
			}
			
		}
		
        public virtual bool RelationshipRole
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.RELATIONSHIP_ROLE);
			}
			
		}
		
        public virtual bool Schema
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.SCHEMA);
			}
			
		}
		
        /// <summary>
        /// Note the constant is SCHEMAS_ROOT, a different code from SCHEMA.
        /// </summary>
        public virtual bool SchemaRoot
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.SCHEMAS_ROOT);
			}
			
		}
		
        public virtual bool GlobalTypesRoot
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.GLOBAL_TYPES_ROOT);
			}
			
		}
		
		public virtual bool DomainPackage
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DOMAIN_PACKAGE);
			}
			
		}
		
		public virtual bool StoredProcedurePackage
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.STORED_PROCEDURES_PACKAGE);
			}
			
		}
		
        public virtual bool Table
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TABLE);
			}
			
		}
		
        public virtual bool Trigger
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TRIGGER);
			}
			
		}
		
        public virtual bool UniqueConstraint
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.UNIQUE_CONSTRAINT);
			}
			
		}
		
        public virtual bool View
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW);
			}
			
		}
		
        public virtual bool Dependency
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DEPENDENCY);
			}
			
		}
		
        public virtual bool ViewDependency
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_DEPENDENCY);
			}
			
		}
		
        public virtual bool ViewColumn
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_COLUMN);
			}
			
		}
		
        public virtual bool ViewTrigger
		{
			get
			{
				return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_TRIGGER);
			}
			
		}

        /// <summary>
        /// TABLESPACE is not assigned by this class's stereotype or Rose-class paths. ReadOnly
        /// pairs this test with Database.
        /// </summary>
        public virtual bool Tablespace
        {
            get
            {
                return (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TABLESPACE);
            }

        }			
		
		/// <summary>
		/// Rose gives no direct parent link here, so the parent is found by name. For "Logical
		/// View::Schemas::S1::T1", parentName is "Logical View::Schemas::S1", and the model is
		/// searched for items named "S1". Among those, the one whose qualified name equals
		/// parentName is wrapped. A new DublinItem is created on every read.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem Parent
		{
			get
			{
				// have to do too much just to find out what the parent's type is.
				// IRoseItem does not return the parent item.
				
				// I have to somehow find the item from the - qualified name.
				string qName = m_roseItem.GetQualifiedName();
				// The element's qualified name must contain "::". Without it, LastIndexOf returns
				// -1 and Substring throws ArgumentOutOfRangeException.
				string parentName = qName.Substring(0, qName.LastIndexOf("::"));
				
				IRoseApplication app = (IRoseApplication) m_dmApplication.toRoseApplication();
				IRoseModel rmodel = app.CurrentModel;
				// Rose is searched by the parent's simple name, the text after its last "::".
				// Several elements can share that name, so the loop below keeps only an exact
				// qualified-name match.
				IRoseItemCollection items = rmodel.FindItems(
					parentName.Substring(parentName.LastIndexOf("::") + 2));
				
				com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem parent = null;
				
				// Indices run from 1 to Count. Non-matching items are released at once. The
				// matched item is not released, because the new DublinItem takes it over and
				// releases it in its own cleanUp.
				for (System.Int16 i = 1, iLen = items.Count; i <= iLen; i++)
				{
					IRoseItem item = items.GetAt(i);
					string stringName = item.GetQualifiedName();
					if (parentName.CompareTo(stringName) == 0)
					{
						parent = new DublinItem(m_dmApplication, item);
						break;
					}
					com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(item);
					item = null;
				}
				com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(items);
				com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(rmodel);
				items = null; rmodel = null; app = null;
				
				// When nothing matches, a DublinItem with no Rose element is returned instead of
				// null. Its type is DUBLINITEM, and members that touch the element, such as ID or
				// toRoseItem, will throw.
				if (parent == null)
					return new DublinItem(m_dmApplication, null);
				else
					return parent;																				
			}
			
		}
		
        /// <summary>
        /// Returns the raw DublinTags_Renamed code for callers that need more than the Boolean
        /// tests offer.
        /// </summary>
        public virtual int Type
		{
			get
			{
				return m_itemType;
			}
			
		}
		
		/// <summary>
		/// Registry of unique IDs that are currently locked for editing. One instance is shared by
		/// every DublinItem through s_lockedItems, so locks hold across wrappers of the same
		/// element.
		/// </summary>
		private class LockedItems
		{
			
			public LockedItems()
			{
				// The capacity of 10 is only the starting size; the list grows as more IDs are
				// locked.
				m_lockedItems = new System.Collections.ArrayList(10);
			}
			
			/// <summary>
			/// The check and the add run under a monitor on the registry, so two callers cannot
			/// both receive true for the same ID. A repeated ID returns false, which
			/// DublinItem.lock_Renamed turns into ItemAlreadyLockedException.
			/// </summary>
			public virtual bool lock_Renamed(string identifier)
			{
				lock (this)
				{
					if (!m_lockedItems.Contains(identifier))
					{
						m_lockedItems.Add(identifier);
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			
			/// <summary>
			/// Contains compares the strings for equality, so a lock is found only under the exact
			/// same unique ID.
			/// </summary>
			public virtual bool isLocked(string identifier)
			{
				
				if (m_lockedItems.Contains(identifier))
					return true;
				else
					return false;
			}
			
			/// <summary>
			/// DublinItem.unlock calls this after checking its own m_isLocked flag. The removal
			/// itself is done by SupportClass.VectorRemoveElement.
			/// </summary>
			public virtual void unlock(string identifier)
			{
				SupportClass.VectorRemoveElement(m_lockedItems, identifier);
			}
			// A dirty list of items that are in use by the add-in

			
			private System.Collections.ArrayList m_lockedItems;
		}
		
		/// <summary>
		/// Used to reach the Rose application and the active model, and passed as the application
		/// argument to every command. Set by the constructor and cleared by cleanUp.
		/// </summary>
		private com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerApplication m_dmApplication = null;
		/// <summary>
		/// Filled lazily by the ID property and never cleared, so it survives cleanUp.
		/// </summary>
		private string m_id = null; // Unique ID to identify this item
		/// <summary>
		/// True after this instance took the lock, or after Locked found the ID in the shared list.
		/// Only unlock resets it.
		/// </summary>
		private bool m_isLocked = false; // Is the item locked ? 
        /// <summary>
        /// Set to DUBLINITEM by the constructor, then overwritten by identifyType. DUBLINITEM means
        /// no more specific type was recognised.
        /// </summary>
        private int m_itemType;							// what is this item's type?
		
		/// <summary>
		/// During static initialization, s_lockedItems still holds its default null, so the
		/// conditional yields a new LockedItems. A single registry then serves every DublinItem.
		/// </summary>
		private static LockedItems s_lockedItems = (s_lockedItems == null)?
            new LockedItems():s_lockedItems; ///////////////// dirty list of items in use
		
		/// <summary>
		/// Owned by this instance. cleanUp releases it through RCWRelease and sets it to null,
		/// after which members that call into Rose fail.
		/// </summary>
		private IRoseItem m_roseItem;	// Rose COM object
		
		/// <summary>
		/// A null roseItem is accepted and skips identification, leaving the type at DUBLINITEM.
		/// Parent uses this to represent a parent it cannot find.
		/// </summary>
		public DublinItem(com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerApplication dmApp, IRoseItem roseItem):base()
		{
			m_dmApplication = dmApp;
			m_roseItem = roseItem;
			m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DUBLINITEM;
			m_id = null;
			
			if (roseItem != null)
			{
				identifyType();
			}
		}

		public virtual void  add()
		{
			// Items outside the data-modeler set, such as OMCLASS or LOGICAL_VIEW_ROOT, are
			// refused before any Rose lookup is made.
			if (!DataModelerItem)
				throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException("Not a data modeler item!");
			
			// send this to CommandControlCenter for execution
			string commandName = null;
			
			com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter ccc = null;
            try
            {
			    // identify the parent item
			    string qName = m_roseItem.GetQualifiedName();
			    string parentName = qName.Substring(0, qName.LastIndexOf("::"));
			    IRoseApplication app = (IRoseApplication) m_dmApplication.toRoseApplication();
			    IRoseModel rmodel = app.CurrentModel;
			    IRoseItemCollection items = rmodel.FindItems(
				    parentName.Substring(parentName.LastIndexOf("::") + 2));
			
			    com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem parent = null;
			    for (System.Int16 i = 1, iLen = items.Count; i <= iLen; i++)
			    {
				    // Collections are indexed from 1. Each non-matching item is released; the
				    // match is owned by the new parent DublinItem.
				    IRoseItem item = items.GetAt(i);
				    string stringName = item.GetQualifiedName();
				    if (parentName.CompareTo(stringName) == 0)
				    {
					    parent = new DublinItem(m_dmApplication, item);
					    break;
				    }
				    com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(item);
				    item = null;
			    }
			    com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(items);
			    com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(rmodel);
			    items = null; rmodel = null; app = null;
			
			    // Unlike Parent, add treats a missing parent as an error rather than falling back
			    // to an empty item.
			    if (parent == null)
				    throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException("Item has no parent!");
			
                // Add commands receive the parent first and this item second.
                com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem[] commandListt = new com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem[]{parent, this};
			    // All three relationship codes map to ADD_RELATIONSHIP. Any code not listed, for
			    // example CHECK_CONSTRAINT or TABLESPACE, throws CommandNotAvailableException.
			    if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COLUMN)
				    commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.ADD_COLUMN;
			    else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DATABASE)
				    commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.ADD_DATABASE;
			    else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.IDENTIFYING_RELATIONSHIP)
				    commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.ADD_RELATIONSHIP;
			    else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.NON_IDENTIFYING_RELATIONSHIP)
				    commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.ADD_RELATIONSHIP;
			    else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.RELATIONSHIP)
				    commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.ADD_RELATIONSHIP;
			    else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.SCHEMA)
				    commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.ADD_SCHEMA;
			    else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TABLE)
				    commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.ADD_TABLE;
			    else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW)
				    commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.ADD_VIEW;
			    else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TRIGGER)
				    commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.ADD_TRIGGER;
			    else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DEPENDENCY)
				    commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.ADD_DEPENDENCY;
			    else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_DEPENDENCY)
				    commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.ADD_VIEW_DEPENDENCY;
			    else
				    throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException();
			
			    // The command centre is obtained on each call, and the command runs with the
			    // application and the two-item array.
			    ccc = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.queryCommandControlCenter(null);
			    ccc.invokeCommand(commandName, m_dmApplication, commandListt);
            }
            catch (com.rational.rose.dm.core.collaboration.interaction.userCommand.NoSuchCommandException v)
            {
                // Only NoSuchCommandException is translated here, keeping its message.
                // CommandNotAvailableException thrown inside the try for a missing parent or an
                // unmapped type passes out as is, since neither catch matches it.
                throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException(v.Message);
            }
		}
		
        /// <summary>
        /// Releases the wrapped element and drops the application reference. A second call does
        /// nothing more, because m_roseItem is checked for null. m_id and any lock held are left as
        /// they are, so a locked item stays in the shared list after cleanUp.
        /// </summary>
        public virtual void  cleanUp()
		{
			if (m_roseItem != null)
			{
				com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(m_roseItem);
				m_roseItem = null;
			}
			m_dmApplication = null;
		}
		

        /// <summary>
        /// Runs cleanUp when the object is collected and discards any exception, so no error
        /// escapes from the finalizer thread.
        /// </summary>
        ~DublinItem()
		{
			try
			{
				cleanUp();
			}
			catch (System.Exception e)
			{
			}				
		}		

        public virtual void  delete(com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem parent)
		{	
			// Same guard as add: non-data-modeler items are refused before anything else runs.
			if (!DataModelerItem)
				throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException();
			
			try
			{
				// send this to CommandControlCenter for execution
				string commandName = null;
				
				// parent is used only in this array, which command-based deletes hand over. The
				// direct deletes for the six types below do not use it.
				com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem[] commandListt = new com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem[]{parent, this};
				
				// Columns, foreign keys, unique constraints and the three relationship codes are
				// removed here through DeleteEventHandler instead of through a named command.
				if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COLUMN || m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.FOREIGN_KEY || m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.IDENTIFYING_RELATIONSHIP || m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.NON_IDENTIFYING_RELATIONSHIP || m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.RELATIONSHIP || m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.UNIQUE_CONSTRAINT)
				{
					// An empty name marks the delete as done here, so the invokeCommand block at
					// the end is skipped.
					commandName = "";
					
					com.rational.rose.dm.core.collaboration.interaction.AddInInfo.queryAddInInfo();
					// The engine builds a persistent-store seed from the element's own Rose
					// application. A DMFactory and a DublinFactory are then made from that one
					// seed: the first for the handler, the second to wrap the Rose element as UML
					// objects.
					com.rational.rose.dm.core.engine.RoseDataModelerEngine engine = (com.rational.rose.dm.core.engine.RoseDataModelerEngine) com.rational.rose.dm.core.collaboration.interaction.AddInInfo.queryRoseEngine();
					IRoseApplication app = (IRoseApplication) m_roseItem.Application;
					com.rational.rose.dm.core.collaboration.interaction.IInteractionEvents events = com.rational.rose.dm.core.collaboration.interaction.AddInInfo.queryAddInInfo().queryInteractionEvents();
					com.rational.rose.dm.core.feature.invocation.construction.IPersistentModelStoreSeed seed = engine.createPersistentModelStoreSeed(app);
					com.rational.rose.dm.core.collaboration.model.store.persistent.models.data.DMFactory dmfactory = new com.rational.rose.dm.core.collaboration.model.store.persistent.models.data.DMFactory(seed);
					com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLFactory umlfactory = new com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.DublinFactory(seed);
					
					// The handler is given the add-in's interaction events and the data-model
					// factory.
					DeleteEventHandler dHandler = new DeleteEventHandler(events, dmfactory);
					
					switch (m_itemType)
					{
						
						
						case com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COLUMN: 
							// A column is deleted in the context of its table. The attribute's
							// owning class is wrapped as a DMTable, and the DMColumn is built
							// against that table before deleteColumn runs.
							com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLAttribute attribute = umlfactory.getAttribute(m_roseItem);
							com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLClass umlClass = umlfactory.getParentClassForAttribute(m_roseItem);
							com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMTable table = new com.rational.rose.dm.core.collaboration.model.store.persistent.models.data.DMTable((com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLItem) umlClass, umlfactory);
							com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMColumn column = new com.rational.rose.dm.core.collaboration.model.store.persistent.models.data.DMColumn((com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLItem) attribute, umlfactory, table);
							dHandler.deleteColumn(column, table);
							break;
						
						
						case com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.IDENTIFYING_RELATIONSHIP: 
						case com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.RELATIONSHIP: 
						case com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.NON_IDENTIFYING_RELATIONSHIP: 
							// All three relationship codes share one path: the element is read as
							// a UML association and wrapped as a DMRelationship.
							com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMRelationship rel = new com.rational.rose.dm.core.collaboration.model.store.persistent.models.data.DMRelationship(umlfactory.getAssociation(m_roseItem), umlfactory);
							dHandler.deleteRelationship(rel);
							
							break;
						
						
						case com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.FOREIGN_KEY: 
						case com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.UNIQUE_CONSTRAINT: 
							// Foreign keys and unique constraints are Rose operations. The
							// constraint wraps the operation, and its table is the operation's
							// owning class. umlClass here is the variable declared in the column
							// case, which shares the switch's scope.
							com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMConstraint constraint = new com.rational.rose.dm.core.collaboration.model.store.persistent.models.data.DMConstraint((com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLItem) umlfactory.getOperation(m_roseItem), umlfactory);
							umlClass = umlfactory.getParentClassForOperation(m_roseItem);
							com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMTable table2 = new com.rational.rose.dm.core.collaboration.model.store.persistent.models.data.DMTable((com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLItem) umlClass, umlfactory);
							dHandler.deleteConstraint(constraint, table2);
							break;
						}
					// The Rose application taken from the element is queued through
					// pushIntoRCWStack once the switch has finished.
					com.rational.rose.dm.util.collections.StackUsingQueue.pushIntoRCWStack(app);
				}
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.CHECK_CONSTRAINT)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_CHECK_CONSTRAINT;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DATABASE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_DATABASE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DOMAIN_PACKAGE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_DOMAIN_PACKAGE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DOMAIN)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_DOMAIN;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.STORED_PROCEDURES_PACKAGE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_STORED_PROCEDURE_PACKAGE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.STORED_PROCEDURE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_STORED_PROCEDURE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.RELATIONSHIP_ROLE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_RELATIONSHIP_ROLE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.SCHEMA)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_SCHEMA;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TABLE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_TABLE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_VIEW;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TRIGGER)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_TRIGGER;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DEPENDENCY)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_DEPENDENCY;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_DEPENDENCY)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_VIEW_DEPENDENCY;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_COLUMN)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_VIEWCOLUMN;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_TRIGGER)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_VIEW_TRIGGER;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TABLESPACE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_TABLESPACE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TABLESPACE_DEPENDENCY)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.DELETE_TABLESPACE_DEPENDENCY;
				else
					throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException();
				
				// Only the command-mapped types reach this point with a name. For example, a TABLE
				// item yields DELETE_TABLE and is passed along with the array of parent and this
				// item. Types outside both lists have already thrown CommandNotAvailableException.
				if (commandName.Length != 0)
				{
					com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter
						cc = com.rational.rose.dm.core.collaboration.interaction.userCommand
						.CommandControlCenter.queryCommandControlCenter(null);
					cc.invokeCommand(commandName, m_dmApplication, commandListt);
				}
			}
			catch (com.rational.rose.dm.core.collaboration.interaction.userCommand.NoSuchCommandException nsfce)
			{
				// Only a missing command is translated, and the original message is kept.
				throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException(nsfce.Message);
				
			}
		}
		
        public virtual void  edit()
		{
			// Non-data-modeler items are refused before any lock is taken.
			if (!DataModelerItem)
				throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException();
			
			try
			{
				// The lock is taken before the type is checked. An item that is already locked
				// raises ItemAlreadyLockedException, which the last catch swallows, so editing a
				// locked item does nothing and raises no error.
				lock_Renamed();
				// send this to CommandControlCenter for execution
				string commandName = null;
				
				// edit maps more codes than add, delete or update, including INDEX, DOMAIN_COLUMN
				// and DOMAIN_CHECK_CONSTRAINT. All three relationship codes share
				// EDIT_RELATIONSHIP.
				if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.CHECK_CONSTRAINT)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_CHECK_CONSTRAINT;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COLUMN)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_COLUMN;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DATABASE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_DATABASE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DOMAIN_PACKAGE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_DOMAIN_PACKAGE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DOMAIN)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_DOMAIN;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.STORED_PROCEDURE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_STORED_PROCEDURE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.STORED_PROCEDURES_PACKAGE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_STORED_PROCEDURE_PACKAGE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DOMAIN_COLUMN)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_DOMAIN_COLUMN;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DOMAIN_CHECK_CONSTRAINT)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_DOMAIN_CHECK_CONSTRAINT;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.FOREIGN_KEY)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_FOREIGN_KEY;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.IDENTIFYING_RELATIONSHIP)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_RELATIONSHIP;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.NON_IDENTIFYING_RELATIONSHIP)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_RELATIONSHIP;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.RELATIONSHIP)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_RELATIONSHIP;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.RELATIONSHIP_ROLE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_RELATIONSHIP_ROLE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.SCHEMA)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_SCHEMA;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TABLE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_TABLE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TABLESPACE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_TABLESPACE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_VIEW;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TRIGGER)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_TRIGGER;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.UNIQUE_CONSTRAINT)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_UNIQUE_CONSTRAINT;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.INDEX)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_INDEX;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_COLUMN)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_VIEW_COLUMN;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_TRIGGER)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.EDIT_VIEW_TRIGGER;
				else
				{
					//   in this case the dmItem could not be edited by this tool
					//   (or without a modification to the tool.

					// if this item could not be edited (or not implemented yet), 
					// the item should be unlocked.

					unlock();
					// Raised after the lock has been released. Neither catch below handles this
					// type, so the caller receives it.
					throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException();
				}
				com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter
					cc = com.rational.rose.dm.core.collaboration.interaction.userCommand
					.CommandControlCenter.queryCommandControlCenter(null);
				// edit passes this item alone, with no parent. When invokeCommand returns
				// normally, the lock is still held after edit returns.
				cc.invokeCommand(commandName, m_dmApplication, this);
			}
			catch (com.rational.rose.dm.core.collaboration.interaction.userCommand.NoSuchCommandException nsfce)
			{
				// The lock is released before rethrowing, so a later edit of the same element can
				// lock it again.
				unlock();
				throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException(nsfce.Message);
			}
			catch (com.rational.rose.dm.core.collaboration.interaction.dmApplication.ItemAlreadyLockedException e)
			{
				// The display already activated and no need to monitor the lack of focus
				// for the particular item. Only the thing is, the user can't double click the item.
				// If he does, this exception will be issued.
				// no need to throw any exception here.
			}
		}
		
        /// <summary>
        /// The lock key is ID, so two wrappers of one Rose element compete for one lock. The loser
        /// gets ItemAlreadyLockedException and its m_isLocked is left unchanged.
        /// </summary>
        public virtual void  lock_Renamed()
		{
			if (!s_lockedItems.lock_Renamed(ID))
				throw new com.rational.rose.dm.core.collaboration.interaction.dmApplication.ItemAlreadyLockedException();
			m_isLocked = true;
		}
		
        /// <summary>
        /// Hands out the wrapped COM object itself, not a copy, so the reference becomes unusable
        /// once cleanUp releases it. A DublinItem built without an element, or one after cleanUp,
        /// throws NullReferenceException here.
        /// </summary>
        public virtual object toRoseItem()
		{
			if (m_roseItem == null)
				throw new System.NullReferenceException();
			return m_roseItem;
		}
		
        public virtual void  unlock()
		{
			// The shared entry is removed only if this instance thinks it holds the lock, so an
			// unlock without a prior lock, or a second unlock, leaves other holders alone.
			if (m_isLocked)
			{
				s_lockedItems.unlock(ID);
				m_isLocked = false;
			}
		}
		
        public virtual void  update(com.rational.rose.dm.core.engine.IAdditionalInvocationInfo updateReason)
		{
			// As in add and delete, non-data-modeler items are refused first.
			if (!DataModelerItem)
				throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException();
			
			// send this to CommandControlCenter for execution
			try
			{
				
				string commandName = null;
				
				// update has no entry for VIEW, VIEW_COLUMN, VIEW_TRIGGER, TABLESPACE or
				// DEPENDENCY. Those codes, like any other unlisted code, end in
				// CommandNotAvailableException.
				if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.CHECK_CONSTRAINT)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_CHECK_CONSTRAINT;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COLUMN)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_COLUMN;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DATABASE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_DATABASE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DOMAIN_PACKAGE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_DOMAIN_PACKAGE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.STORED_PROCEDURES_PACKAGE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_STORED_PROCEDURE_PACKAGE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.STORED_PROCEDURE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_STORED_PROCEDURE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DOMAIN)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_DOMAIN;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.IDENTIFYING_RELATIONSHIP)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_RELATIONSHIP;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.FOREIGN_KEY)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_FOREIGN_KEY;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.NON_IDENTIFYING_RELATIONSHIP)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_RELATIONSHIP;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.RELATIONSHIP)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_RELATIONSHIP;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.RELATIONSHIP_ROLE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_RELATIONSHIP_ROLE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.SCHEMA)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_SCHEMA;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TABLE)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_TABLE;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TRIGGER)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_TRIGGER;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.UNIQUE_CONSTRAINT)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_UNIQUE_CONSTRAINT;
				else if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_DEPENDENCY)
					commandName = com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter.UPDATE_VIEW_DEPENDENCY;
				else
					throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException();
				
				com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandControlCenter
					cc = com.rational.rose.dm.core.collaboration.interaction.userCommand
					.CommandControlCenter.queryCommandControlCenter(null);
                // updateReason is passed on unchanged as an extra argument. Unlike edit, update
                // takes no lock.
                cc.invokeCommand(commandName, m_dmApplication, this, updateReason);

			}
			catch (com.rational.rose.dm.core.collaboration.interaction.userCommand.NoSuchCommandException nsfce)
			{
				throw new com.rational.rose.dm.core.collaboration.interaction.userCommand.CommandNotAvailableException(nsfce.Message);
			}
		}
		
		
        /// <summary>
        /// Reports whether the element carries the add-in's data-modeler flag property set to
        /// tv_TRUE. CompareTo is case-sensitive here, unlike the uppercase match in
        /// ShortenNameEngine.
        /// </summary>
        private bool looksLikeDMItem()
		{
			bool result;
			Interop.Rational.RationalRose.IRoseProperty prop = m_roseItem.FindProperty(com.rational.rose.dm.util.Constants_Fields.str_ToolName, com.rational.rose.dm.util.Constants_Fields.str_dmItem);
			if (prop != null && prop.Value.CompareTo(com.rational.rose.dm.util.Constants_Fields.tv_TRUE) == 0)
				result = true;
			else
				result = false;
			// The property wrapper is released right away, since only its value was needed.
			if (prop != null)
			{
				com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(prop);
				prop = null;
			}
			return result;
		}
		
		// Looks at the Name Tag. 
        public virtual bool hasDataModelerAssignedName()
		{
			// Reports whether the DMName tool property has text. A missing property, an empty
			// value, or a value of only spaces such as "   " all give false, because the value is
			// trimmed before its length is checked.
			bool result;
			Interop.Rational.RationalRose.IRoseProperty prop = m_roseItem.FindProperty(com.rational.rose.dm.util.Constants_Fields.str_ToolName, com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.Tags_Fields.DMName);
			if (prop != null && prop.Value.Trim().Length > 0)
				result = true;
			else
				result = false;
			if (prop != null)
			{
				com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(prop);
				prop = null;
			}
			return result;
		}
		


        /// <summary>
        /// Chooses the type code in up to three stages. An element flagged by looksLikeDMItem, or a
        /// Rose "Attribute" whose stereotype is not "Column" in any case, is classified by the
        /// engine alone. Otherwise the stereotype is tried first. Only if that leaves DUBLINITEM is
        /// a ClassDependency split into VIEW_DEPENDENCY or DEPENDENCY by the engine, and any other
        /// element classified by its Rose class name.
        /// </summary>
        private void  identifyType()
		{
			// ROSE COM doesn't support mechanism to access its clas re method
			//   to allow the identification of the returned subclass
			// so this is a cheezy version of the identification method.
			
			// 1. case of Attribute
			
			// First of all, ObjectModel identifier and the element identifier
			// capitalizes on isKeywordStatement, isColumn which identifies
			// if an attribute is keyword and also if an attribute is column
			// (making sure we exclude copied attributes in keyword)
			// If these query methods return false, identifyTypeFromSterotype method
			// will discard the attribute, because they only identify errorous
			// attribute or column.  Once these conditions are passed, now it is
			// time to convert it to return proper type
			// Note that the identifier don't go through deposition statement
			// because the actual identifying is being done dmType.
			if (looksLikeDMItem() || (m_roseItem.IdentifyClass().CompareTo("Attribute") == 0 && 
                !m_roseItem.Stereotype.ToUpper().Equals("Column".ToUpper())))
			{
				// The Rose engine from AddInInfo is used through its IRoseElementIdentifier role,
				// and identifyRoseElement returns the code from the element and its application.
				com.rational.rose.dm.core.collaboration.interaction.AddInInfo.queryAddInInfo();
				com.rational.rose.dm.core.engine.IRoseElementIdentifier identifier = (com.rational.rose.dm.core.engine.IRoseElementIdentifier)com.rational.rose.dm.core.collaboration.interaction.AddInInfo.queryRoseEngine();
				IRoseApplication app = (IRoseApplication) m_roseItem.Application;
				m_itemType = identifier.identifyRoseElement(m_roseItem, app);
				// The application wrapper is queued rather than released directly, and the locals
				// are dropped.
				com.rational.rose.dm.util.collections.StackUsingQueue.pushIntoRCWStack(app);
				app = null; identifier = null;
			}
			else
			{
				// update ItemType information in dmTypeList
				// Identification of dmItem or not comes from this complicated
				// way of identification procedure because we don't want to
				// require our clients to make a stereotype as a part of item's invariant.
				// We negotiated this with TAS group because it feels intrusive
				// if a client uses Dependency for their own purpose such that
				// the client might very well disturbed.
				// therefore, the practice of this tool should err the item
				// towards false positive.  Which means that the items that
				// couldn't identify as a data-modeler item.
				identifyTypeFromStereotype();
				
				// this happens if the component is not decided as a dmItem.
				// however, to allow better identification of subclass of Classes
				// component must be decided as a subclass of ClassComponent.
				if (m_itemType == com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DUBLINITEM)
				{
					// Reached only when no stereotype matched, so the element is classified by its
					// Rose class name.
					string roseClass = m_roseItem.IdentifyClass();
					
					// 2. ClassDependency that are actually dependency are
					// identified in identifyTypeFromStereotype method because the
					// m_itemType for dependency has to be initialized before
					// delegating the job to identifier.  
					// However, we want to identify them since the create commands
					// for view dependency are distinct.
					if (roseClass.CompareTo("ClassDependency") == 0)
					{
						
						//In terms of the data model, The dependency class is DMConstraint
						//because it represents Primary key, Foreign key, UniqueConstraints
						//and they are all dependencies though they represent
						//different kind of information.  In our framework we have
						//decided to convert this to individual types because it 
						//makes it easy to depict.  ROSE COM doesn't support retrieval
						//of construction function by there's a reserved word "base_class."
						//I was able to get an information about it through it, but it
						//was very gruesome job.
						
						// in the existing tool, diagram is the drawing area
						// the corresponding tool doesn't exist, so it's hard
						// to implement the interaction in that drawing area.
						// currently doing exact copy of existing tool.
						// see the history chapter of the dublin design document for reconstruction.
						com.rational.rose.dm.core.collaboration.interaction.AddInInfo.queryAddInInfo();
						com.rational.rose.dm.core.engine.IRoseElementIdentifier engine = (com.rational.rose.dm.core.engine.IRoseElementIdentifier) com.rational.rose.dm.core.collaboration.interaction.AddInInfo.queryRoseEngine();
						IRoseApplication app = (IRoseApplication) m_roseItem.Application;
						
						// The engine decides whether the dependency belongs to a view.
						// VIEW_DEPENDENCY and DEPENDENCY lead to different add, delete and update
						// commands.
						if (engine.isViewDependency(m_roseItem, app))
							m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_DEPENDENCY;
						else
							m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DEPENDENCY;
						// As in the engine path above, the application wrapper is queued through
						// pushIntoRCWStack.
						com.rational.rose.dm.util.collections.StackUsingQueue.pushIntoRCWStack(app);
						app = null; engine = null;
					}
					// 3. We can create its type from its class type.
					//    use IdentifyClass to determin if this is subclass
					//    of classes.
					else
						identifyTypeFromRoseClass();
				}
			}
		}
		
        /// <summary>
        /// Classifies by the exact Rose class name: "Class", "Attribute", "ClassDependency",
        /// "Subsystem" or "Category". Any other name leaves the code at DUBLINITEM. Any exception
        /// during classification also resets the code to DUBLINITEM, so construction does not fail
        /// because of it.
        /// </summary>
        private void  identifyTypeFromRoseClass()
		{
			try
			{
				// Names are compared with CompareTo, so the match is exact and case-sensitive.
				string roseClass = m_roseItem.IdentifyClass();
				
				// if this is the class exactly --- note this is not
				// ClassComponent 
				
				// this is called 'operation class'
				if (roseClass.CompareTo("Class") == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OMCLASS;
				
                // this is called 'operation attribute'
                else if (roseClass.CompareTo("Attribute") == 0)
                    m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OMATTRIBUTE;
				
                // this is called 'dependency'
                else if (roseClass.CompareTo("ClassDependency") == 0)
                    m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DEPENDENCY;
				
				else if (roseClass.CompareTo("Subsystem") == 0)
				{
					// 4. Distinguish if this is a Root package or not
					IRoseModel model = m_roseItem.Model;
					// Subsystems are told apart by reference equality with the model's
					// RootSubsystem wrapper, not by name.
					IRoseSubsystem rootPackage = model.RootSubsystem;
					if (object.ReferenceEquals(m_roseItem, rootPackage))
					{
						m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COMPONENT_VIEW_ROOT;
					}
					else
					{
						m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COMPONENT_VIEW_PACKAGE;
					}
					// The root subsystem and model references are released once the comparison is
					// done.
					com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(rootPackage);
					com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(model);
					rootPackage = null; model = null;
				}
				
				// fetching the class already done, no need to check componentinstance.
				// OM Components are not fetched as "class" for some reason.
				else if (roseClass.CompareTo("Category") == 0)
				{
					// 5. package informaiton is needed to discriminate
					IRoseModel model = m_roseItem.Model;
					// Both roots are fetched so a category can be compared with each of them by
					// reference.
					IRoseCategory lView = model.RootCategory;
					IRoseCategory oView = model.RootUseCaseCategory;
					// The logical-view root gets LOGICAL_VIEW_ROOT. The use-case root matches
					// neither branch and keeps DUBLINITEM. Every other category becomes OMPACKAGE.
					if (object.ReferenceEquals(m_roseItem, lView))
					{
						m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.LOGICAL_VIEW_ROOT;
					}
					else if (!object.ReferenceEquals(m_roseItem, oView))
					{
						m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.OMPACKAGE;
					}
					// All three wrappers fetched for the comparison are released on this path.
					com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(oView);
					com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(lView);
					com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(model);
					oView = null; lView = null; model = null;
				}
			}
			catch (System.Exception e)
			{
				// Any failure during classification leaves the item as a plain DUBLINITEM instead
				// of a partly classified one.
				m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DUBLINITEM;
			}
		}

        /// <summary>
        /// Maps the stereotype text to a type code using the Constants_Fields stereotype strings.
        /// Comparison is exact and case-sensitive, and the first matching branch wins. An empty
        /// stereotype, or one that matches none of the strings, gives DUBLINITEM, which tells
        /// identifyType to continue with the Rose-class stages.
        /// </summary>
        private void identifyTypeFromStereotype()
		{
			//  different from identifyTypeFromRoseClass, this doesn't use
			//  m_roseItem.identifyClass() to look at the actual types of item
			//  and match, it goes through one if statement by another
			//  to look at the stereotype value.  The reason why this is done
			//  is that stereotype can assume anything that we can set,
			//  and which means whether the item is actually DataModeler's item
			//  or not we have no idea, because identifyClass() says 
			//  item instances in a list of matches but those items could well be
			//  an item that is not managed by the adds in.
			//  Pay a performance penalty and be conservative. Perform good with
			//  cost.
			
			string stereotype = m_roseItem.Stereotype;
			// The final else, after the inner chain, pairs with this length test. An empty
			// stereotype therefore lands there, while a non-matching stereotype lands on the inner
			// chain's last else; both give DUBLINITEM.
			if (stereotype.Length > 0)
				// if a stereotype is specified?
				if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_Column) == 0)
					// for stereotype that represents column
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.COLUMN;
				else if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_Check) == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.CHECK_CONSTRAINT;
				else if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_Database) == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DATABASE;
				else if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_Identifying) == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.IDENTIFYING_RELATIONSHIP;
				else if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_NonIdentifying) == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.NON_IDENTIFYING_RELATIONSHIP;
				else if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_Schema) == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.SCHEMA;
				else if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_Table) == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TABLE;
				else if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_Trigger) == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.TRIGGER;
				else if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_Unique) == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.UNIQUE_CONSTRAINT;
				else if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_View) == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW;
				else if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_Column) == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_COLUMN;
				else if (stereotype.CompareTo(com.rational.rose.dm.util.Constants_Fields.stereotype_ViewDependency) == 0)
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.VIEW_DEPENDENCY;

					// If nothing is identified, return this as it is
					// so that the type identifier can identify it further
					// through Rose COM ID
				else
					m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DUBLINITEM;
			else
				// if no stereotype is specified, return it as it is
				// so that the type identifier can identify it further through
				// ID retrieval.
				m_itemType = com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.interfaces.DublinTags_Renamed.DUBLINITEM;
		}
	}
}
