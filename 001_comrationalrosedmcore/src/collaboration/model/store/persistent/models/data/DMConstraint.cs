/*
 * Presents a UML operation as a database constraint. Its settings are kept as tag values on the
 * operation, through the inherited getTagValue and setTagValue. Its key columns are kept as
 * dependencies from the operation to attributes. The owning table or domain is rebuilt from the
 * operation's parent class on each access, except while the factory holds this very operation as
 * its removed object; then the removed object's owner is used instead. Relationships are found by
 * matching this constraint's name, case-insensitively, against the constraint names of the table's
 * roles, including a role the factory is removing from this table.
 */
using System;

using IUMLDependencyRelation  = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLDependencyRelation;
using IUMLAttribute           = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLAttribute;
using IUMLItem                = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLItem;
using IUMLOperation           = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLOperation;
using IDMConstraint           = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMConstraint;
using IDMDomain               = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMDomain;
using IDMRelationship         = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMRelationship;
using IDMRole                 = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMRole;
using IDMTable                = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMTable;
using Constants_Fields        = com.rational.rose.dm.util.Constants_Fields;
using TagValue                = com.rational.rose.dm.util.TagValue;
using IUniqueIdentity         = com.rational.rose.dm.core.collaboration.model.store.IUniqueIdentity;
using IUMLFactory             = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLFactory;
using Tags_Fields             = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.Tags_Fields;
using ConstraintType_Fields   = com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.ConstraintType_Fields;
using Tokenizer               = SupportClass.Tokenizer;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{

	/// <summary>
	/// This Class will find Constraint In RDM
	/// </summary>
	public class DMConstraint:DMItem,IDMConstraint
	{
		virtual public  IUMLOperation IUMLOperation
		{
			get
			{
				// The cast assumes the wrapped UML item passed to the constructor is an operation;
				// any other item makes this getter throw.
				return  (IUMLOperation) UMLItem;
			}
		}
		virtual public  IDMTable Table
		{
			get
			{
				// The removed-object case applies only when the factory's removed object is an
				// operation whose unique id equals this constraint's identifier, so lookups still
				// work while this operation is being removed.
				if (m_factory.hasRemovedObject() && m_factory.getRemovedObject() is IUMLOperation && m_factory.getRemovedObject().UniqueId.Equals(UniqueId.Identifier))
				{
					// Each call builds a new DMTable and overwrites m_parentTable, replacing any
					// table passed to the three-argument constructor.
					m_parentTable = new DMTable(m_factory.getRemovedObjectOwner(), m_factory);
					return m_parentTable;
				}
				else
				{
					m_parentTable = new DMTable(IUMLOperation.ParentClass, m_factory);
					return m_parentTable;
				}
			}
			
		}
		//setter and getter here for parent table is used internally for the purpose of more efficient computing
		public  IUMLFactory m_factory = null;
        /// <summary>
        /// Holds the table passed to the constructor, and after each Table read, the table built
        /// there.
        /// </summary>
        public IDMTable m_parentTable = null;
		/// <summary>
		/// Holds the domain passed to the constructor, and after each Domain read, the domain built
		/// there.
		/// </summary>
		public IDMDomain m_parentDomain = null;
		virtual public  IDMDomain Domain
		{
			get
			{
				// Uses the same removed-operation test as Table, and like Table it builds a new
				// DMDomain on each call.
				if (m_factory.hasRemovedObject() && m_factory.getRemovedObject() is IUMLOperation && m_factory.getRemovedObject().UniqueId.Equals(UniqueId.Identifier))
				{
					m_parentDomain = new DMDomain(m_factory.getRemovedObjectOwner(), m_factory);
					return m_parentDomain;
				}
				else
				{
					m_parentDomain = new DMDomain(IUMLOperation.ParentClass, m_factory);
					return m_parentDomain;
				}
			}
			
		}
		/// <summary>
		/// Returns the first relationship whose role carries this constraint's name, or null if no
		/// role matches.
		/// </summary>
		virtual public  IDMRelationship Relationship
		{
			get
			{
				return ConstraintRelationship;
			}
			
		}
		virtual public  IDMConstraint ReferencedUniqueConstraint
		{
			get
			{
				IDMConstraint referencedConstraint = null;
				//retrieve relationship information first
				IDMRelationship relationship = ConstraintRelationship;
				
				if (relationship != null)
				{
					// The parent role of the matching relationship names the referenced constraint
					// and owns the table that holds it.
					IDMRole childRole = relationship.ParentRole;
					string referencedConstraintName = childRole.getConstraintName();
					// An empty referenced constraint name returns null without touching the role's
					// table.
					if(referencedConstraintName=="") return null;
					IDMTable relatedTable = childRole.ParentTable;
					// The lookup is by name on the referenced table, so renaming that constraint
					// breaks the link.
					referencedConstraint = relatedTable.getConstraint(referencedConstraintName);
				}
				return referencedConstraint;
			}
		}
		/// <summary>
		/// Gives one entry per relationship in ConstraintRelationships, in the same order; no
		/// matches give an empty array.
		/// </summary>
		virtual public  IDMTable[] RelatedTables
		{
			get
			{
				IDMTable thisTable = Table;
				
				IDMRelationship[] relationships = ConstraintRelationships;
				IDMTable[] relatedTables = new IDMTable[relationships.Length];
				
				for (int i = 0; i < relationships.Length; i++)
				{
					// Table is read once before the loop, so each call to getRelatedTable gets the
					// same table object.
					relatedTables[i] = relationships[i].getRelatedTable(thisTable);
				}
				return relatedTables;
			}
		}
		virtual public  bool Constraint
		{
			get
			{
				// Both sides are upper-cased, so a tag of "true" and one of "TRUE" give the same
				// result.
				bool isConstraint = getTagValue(Tags_Fields.IsConstraint).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper());
				return isConstraint;
			}
		}
		virtual public  bool PrimaryKeyConstraint
		{
			get
			{
				bool isConstraint, isPrimaryKey;
				
				isPrimaryKey = false;
				// The constraint type is read only when the IsConstraint tag holds true; otherwise
				// the result is false whatever the type tag says.
				if (isConstraint = getTagValue(Tags_Fields.IsConstraint).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()))
				{
					string constraintType = getTagValue(Tags_Fields.ConstraintType);
					
					isPrimaryKey = constraintType.ToUpper().Equals(ConstraintType_Fields.PrimaryKey.ToUpper());
				}
				return isPrimaryKey;
			}
		}
		virtual public  bool ForeignKeyConstraint
		{
			get
			{
				bool isConstraint, isForeignKey;
				
				isForeignKey = false;
				if (isConstraint = getTagValue(Tags_Fields.IsConstraint).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()))
				{
					string constraintType = getTagValue(Tags_Fields.ConstraintType);
					
					isForeignKey = constraintType.ToUpper().Equals(ConstraintType_Fields.ForeignKey.ToUpper());
				}
				return isForeignKey;
			}
		}
		virtual public  bool UnqiueConstraint
		{
			get
			{
				bool isConstraint, isUnique;
				
				isUnique = false;
				if (isConstraint = getTagValue(Tags_Fields.IsConstraint).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()))
				{
					string constraintType = getTagValue(Tags_Fields.ConstraintType);
					
					isUnique = false;
					// Either the ConstraintType_Fields.Unique value or the literal "Unqiue" counts
					// as unique, compared case-insensitively.
					if (constraintType.ToUpper().Equals(ConstraintType_Fields.Unique.ToUpper()) || constraintType.ToUpper().Equals("Unqiue".ToUpper()))
						isUnique = true;
				}
				return isUnique;
			}
		}
		virtual public  bool CheckConstraint
		{
			get
			{
				bool isConstraint, isCheckConstraint;
				
				isCheckConstraint = false;
				if (isConstraint = getTagValue(Tags_Fields.IsConstraint).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()))
				{
					string constraintType = getTagValue(Tags_Fields.ConstraintType);
					
					isCheckConstraint = constraintType.ToUpper().Equals(ConstraintType_Fields.Check.ToUpper());
				}
				return isCheckConstraint;
			}
		}

        //RECORD THE ORDERING OF KEY COLUMNS.

		virtual public  IUniqueIdentity[] KeyListUniqueIdentities
		{
			// Converts each KeyList string into an identity in the same order, so the column order
			// is kept.
			get
			{
				string[] keyListUniqueIdStrings = KeyList;
				IUniqueIdentity[] keyListUniqueIdentities = new IUniqueIdentity[keyListUniqueIdStrings.Length];
				for (int i = 0; i < keyListUniqueIdentities.Length; i++)
					keyListUniqueIdentities[i] = UniqueIdentityFactory.createUniqueIdentity(keyListUniqueIdStrings[i]);
				return keyListUniqueIdentities;
			}
		}
		/// <summary>
		/// The ordered key column ids come from the operation's dependencies when it has any, and
		/// otherwise from the KeyList tag.
		/// </summary>
		virtual public  string[] KeyList
		{
			get
			{
				IUMLDependencyRelation[] keyListUMLDependencyObjects = IUMLOperation.Dependencies;
				int length = keyListUMLDependencyObjects.Length;
				string[] keyListUniqueIdentities = new string[length];

                if (length > 0) 
				{
                    try 
					{
                        int index = 0;
                        for (index = 0; index < length; index++) 
						{
                            // A missing or empty KeyOrder tag gives 0, which the range check below
                            // rejects, leaving that slot unfilled.
                            int order = getKeyOrder(keyListUMLDependencyObjects[index]);
                            if (order > 0 && order <= length)
							{
                                // Each supplier id goes into the slot given by its one-based
                                // order. For example, orders 2, 1, 3 on dependencies A, B, C yield
                                // [B, A, C].
                                keyListUniqueIdentities[order - 1] = keyListUMLDependencyObjects[index].Supplier.UniqueId;
							}
						}
                        // A gap means a dependency had no usable order, or two dependencies shared
                        // one; orders 1, 1, 3 leave slot 2 null.
                        bool isempty = false;
                        for (index = 0; index < length && !isempty; index++) 
						{
                            if (keyListUniqueIdentities[index] == null)
							{
                                isempty = true;
							}
						}
                        // If any gap is found, the orders are discarded: ids are taken in
                        // dependency order and the KeyOrder tags are rewritten 1..n, so later
                        // reads take the first path.
                        if (isempty) 
						{
                            int ordinalPosition = 1;
                            for (index = 0; index < length; index++) 
							{
                                keyListUniqueIdentities[index] = keyListUMLDependencyObjects[index].Supplier.UniqueId;
                                setKeyOrder(keyListUMLDependencyObjects[index], ordinalPosition);
                                ordinalPosition++;
                            }
                        }
                    }
					catch (System.IndexOutOfRangeException ex) 
					{
                        Console.Out.Write(ex.ToString());
                    }
                }
				else 
				{
                    // With no dependencies, the comma-separated tag is split; "a,b" gives ["a",
                    // "b"].
                    string keyListString = getTagValue(Tags_Fields.KeyList);
                    Tokenizer keyListTokens = new Tokenizer(keyListString, ",");
                    length = keyListTokens.Count;
                    keyListUniqueIdentities = new string[length];
                    try 
					{
                        for (int i = 0; i < length; i++) 
						{
                            keyListUniqueIdentities[i] = keyListTokens.NextToken();
                        }
                    }
					catch (System.IndexOutOfRangeException ex) 
					{
                        Console.Out.Write(ex.ToString());
                    }
                }
				return keyListUniqueIdentities;
			}
		}
		/// <summary>
		/// Returns the relationship of the first role whose constraint name matches this
		/// constraint's name case-insensitively. If none matches, it prints every role's constraint
		/// name to the console and returns null.
		/// </summary>
		private IDMRelationship ConstraintRelationship
		{
			get
			{
				IDMRelationship relationship = null;
				IDMRole childRole = null;
				string constraintName = this.Name;
				IDMRole[] roles = this.Table.Roles;
				
				// A role the factory is removing from this table is appended, so its relationship
				// can still be found during removal.
				if (m_factory.hasRemovedObject() && m_factory.getRemovedObject() is com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLRole && m_factory.getRemovedObjectOwner().UniqueId.Equals(this.Table.UniqueId.Identifier))
				{
					IDMRole[] removeRoles = new IDMRole[roles.Length + 1];
					// Copies all existing roles into the first roles.Length slots of the new
					// array; the last slot takes the removed role.
					Array.Copy(roles, 0, removeRoles, 0, removeRoles.Length - 1);
					removeRoles[removeRoles.Length - 1] = new DMRole(m_factory.getRemovedObject(), m_factory);
					roles = removeRoles;
				}
				
				
				for (int i = 0; i < roles.Length; i++)
				{
					if (constraintName.ToUpper().Equals(roles[i].getConstraintName().ToUpper()))
					{
						childRole = roles[i];
						break;
					}
				}
				
				if (childRole != null)
					relationship = childRole.Relationship;
				else
				{
					for (int i = 0; i < roles.Length; i++)
					{
						Console.Out.WriteLine(roles[i].getConstraintName());
					}
				}
				
				return relationship;
			}
		}
		/// <summary>
		/// Unlike ConstraintRelationship, this collects every role whose name matches, so one
		/// constraint can yield several relationships.
		/// </summary>
		virtual public  IDMRelationship[] ConstraintRelationships
		{
			get
			{
				System.Collections.ArrayList v = new System.Collections.ArrayList(10);
				
				string constraintName = this.Name;
				
				IDMRole[] roles = this.Table.Roles;
				
				if (m_factory.hasRemovedObject() && m_factory.getRemovedObject() is com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLRole && m_factory.getRemovedObjectOwner().UniqueId.Equals(this.Table.UniqueId.Identifier))
				{
					IDMRole[] removeRoles = new IDMRole[roles.Length + 1];
					Array.Copy(roles, 0, removeRoles, 0, removeRoles.Length - 1);
					removeRoles[removeRoles.Length - 1] = new DMRole(m_factory.getRemovedObject(), m_factory);
					roles = removeRoles;
				}
				
				for (int i = 0; i < roles.Length; i++)
				{
					// Matching is case-insensitive, so "FK_Order" and "fk_order" both match; a
					// role with the same name in the table adds a duplicate entry.
					if (constraintName.ToUpper().Equals(roles[i].getConstraintName().ToUpper()))
						v.Add(roles[i].Relationship);
				}
				
				IDMRelationship[] relationshipsByConstraint = new IDMRelationship[v.Count];
				v.CopyTo(relationshipsByConstraint);
				return relationshipsByConstraint;
			}
		}


		/// <summary>
		/// The factory is kept for item lookups and for removed-object checks in Table, Domain and
		/// the relationship getters.
		/// </summary>
		public DMConstraint(IUMLItem anIUMLItem, IUMLFactory umlFactory) : base(anIUMLItem)
		{
			m_factory = umlFactory;
		}
		
		/// <summary>
		/// Sets the cached parent table, which Table replaces on its next read.
		/// </summary>
		public DMConstraint(IUMLItem anIUMLItem, IUMLFactory umlFactory, IDMTable dmTable) : this(anIUMLItem, umlFactory)
		{
			m_parentTable = dmTable;
		}
		
		public DMConstraint(IUMLItem anIUMLItem, IUMLFactory umlFactory, IDMDomain dmDomain) : this(anIUMLItem, umlFactory)
		{
			m_parentDomain = dmDomain;
		}
		/// <summary>
		/// TagValue.tagToBoolean turns the IsCluster tag text into the result.
		/// </summary>
		public virtual bool isClustered()
		{
			TagValue c1 = new TagValue();
			return c1.tagToBoolean(getTagValue(Tags_Fields.IsCluster));
		}
		
		/// <summary>
		/// Writes tv_TRUE or tv_FALSE and returns whatever setTagValue reports.
		/// </summary>
		public virtual bool setClustered(bool flag)
		{
			if (flag)
				return setTagValue(Tags_Fields.IsCluster, Constants_Fields.tv_TRUE);
			else
				return setTagValue(Tags_Fields.IsCluster, Constants_Fields.tv_FALSE);
		}
		
		public virtual string getTableSpace()
		{
			return getTagValue(Tags_Fields.TableSpace);
		}
		
		public virtual bool setTableSpace(string tableSpace)
		{
			return setTagValue(Tags_Fields.TableSpace, tableSpace);
		}
		
		/// <summary>
		/// TagValue.tagToInt turns the FillFactor tag text into the result, and setFillFactor
		/// stores the value as a decimal string.
		/// </summary>
		public virtual int getFillFactor()
		{
			TagValue c1 = new TagValue();
			return c1.tagToInt(getTagValue(Tags_Fields.FillFactor));
		}
		
		public virtual bool setFillFactor(int fillFactor)
		{
			return setTagValue(Tags_Fields.FillFactor, fillFactor.ToString());
		}

		public virtual bool addKey(IUniqueIdentity uniqueIdentity) 
		{
			return addKey(uniqueIdentity.Identifier);
		}


		/// <summary>
		/// Appends to the KeyList tag, adding a comma only when the list is not empty: "a" plus "b"
		/// gives "a,b". Duplicates are not checked.
		/// </summary>
		public virtual bool addKey(string newKey) 
		{
			string keyList = getTagValue(Tags_Fields.KeyList);
			if (keyList.Length > 0)
				keyList += ",";
			keyList += newKey;
			return setTagValue(Tags_Fields.KeyList, keyList);
		}

		public virtual bool addKey(IUniqueIdentity uniqueIdentity, int ordinalPosition) 
		{
			return addKey(uniqueIdentity.Identifier, ordinalPosition);
		}



		/// <summary>
		/// ordinalPosition is zero-based, and the stored KeyOrder is one more: position 0 becomes
		/// order 1.
		/// </summary>
		public virtual bool addKey(string newKey, int ordinalPosition) 
		{
			bool success = false;
			// A dependency is made only when the id resolves to an attribute; other ids are still
			// appended to the KeyList tag.
			IUMLItem keyItem = m_factory.findItemWithId(newKey);
			if (keyItem is IUMLAttribute) 
			{
				IUMLDependencyRelation dependency = IUMLOperation.addDependency("", (IUMLAttribute)keyItem);
				if (dependency != null) 
				{
					string stereotype = IUMLOperation.getStereotype();
					// The new dependency takes the operation's stereotype.
					dependency.setStereotype(stereotype);
					setKeyOrder(dependency, ordinalPosition+1);
					success = true;
				}
			}
			// Runs even when no dependency was made, so the tag and the dependencies can differ;
			// the result reports only the dependency.
			addKey(newKey);
			return success;
		}



		/// <summary>
		/// Reads the KeyOrder tag under the tool name; a null or empty tag gives 0, and a
		/// non-numeric tag makes Int32.Parse throw.
		/// </summary>
		public virtual int getKeyOrder(IUMLDependencyRelation key)
		{
			int keyOrder = 0;
			string strOrder = key.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.KeyOrder);
			if (strOrder != null && strOrder.Length > 0) 
			{
				int order = System.Int32.Parse(strOrder);
				keyOrder = order;
			}
			return keyOrder;
		}

		public virtual void setKeyOrder(IUMLDependencyRelation key, int ordinalPosition)
		{
			key.setTagValue(Constants_Fields.str_ToolName, Tags_Fields.KeyOrder, System.Convert.ToString(ordinalPosition));
		}

		/// <summary>
		/// Removes the first dependency to the given column, then rebuilds the KeyList tag from the
		/// remaining suppliers in dependency order. The result is false when no dependency matched.
		/// </summary>
		public virtual bool removeKey(string remKey) 
		{
			bool success = true;
			success = removeKeyCol(remKey);
			setTagValue(Tags_Fields.KeyList, "");
			
			// The dependencies are read again after the removal, so the rebuilt tag lists only the
			// remaining columns.
			IUMLDependencyRelation[] dependies = IUMLOperation.Dependencies;
			// Cannot use index pattern while deleting here.
			foreach (IUMLDependencyRelation IUMLDependencyRelation in dependies)
			{
				IUMLItem dependantClass = IUMLDependencyRelation.Supplier;
				addKey(dependantClass.UniqueId);
			}
			return success;
		}

		//Helper method to remove the unique constraint from the pk list
		bool removeKeyCol(string remKey)
		{
			// The loop stops after the first supplier whose unique id matches, so at most one
			// dependency is removed.
			IUMLDependencyRelation[] dependies = IUMLOperation.Dependencies;
			int i = 0;
			int length = dependies.Length;
			bool found = false;
			bool success = false;
			for (; i < length && !found; i++)
			{
				IUMLItem dependantClass = dependies[i].Supplier;
				if (dependantClass.UniqueId.Equals(remKey)) 
				{
					success = IUMLOperation.removeDependency(dependies[i]);
					found = true;
				}
			}
			return success;
		}

		/// <summary>
		/// Empties the tag first, then removes every dependency, leaving KeyList with no key
		/// columns from either source.
		/// </summary>
		public virtual void clearKeyList() 
		{
			setTagValue(Tags_Fields.KeyList, "");
			IUMLDependencyRelation[] dependies = IUMLOperation.Dependencies;
			for (int i = 0; i < dependies.Length; i++) 
			{
				IUMLOperation.removeDependency(dependies[i]);
			}
		}

		/// <summary>
		/// The check predicate, deferral mode and initial check time are stored as plain tag
		/// strings, without checking.
		/// </summary>
		public virtual string getCheckPredicate() 
		{
			return getTagValue(Tags_Fields.Checkpredicate);
		}

		public virtual bool setCheckPredicate(string checkPredicate) 
		{
			return setTagValue(Tags_Fields.Checkpredicate, checkPredicate);
		}

		public virtual string getDeferalMode() 
		{
			return getTagValue(Tags_Fields.DeferalMode);
		}

		public virtual bool setDeferalMode(string deferalMode) 
		{
			return setTagValue(Tags_Fields.DeferalMode, deferalMode);
		}

		public virtual string getInitialCheckTime() 
		{
			return getTagValue(Tags_Fields.IniitialCheckTime);
		}

		public virtual bool setInitialCheckTime(string initialCheckTime) 
		{
			return setTagValue(Tags_Fields.IniitialCheckTime, initialCheckTime);
		}

		/// <summary>
		/// Passes removal straight to the wrapped operation.
		/// </summary>
		public virtual void removeFromClass() 
		{
			IUMLOperation.removeFromClass();
		}
	}
}
