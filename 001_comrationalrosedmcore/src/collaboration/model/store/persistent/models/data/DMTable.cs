using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	
	/// <summary> A database table backed by a UML class.
	/// </summary>
	public class DMTable:DMItem, IDMTable
	{
		/// <summary> Returns the UML Class that is associated with this table.
		/// 
		/// Modifies:  Nothing
		/// Effects:   Returns the UML Class that is associated with this table.
		/// </summary>
		virtual public IUMLClass IUMLClass
		{
			get
			{
				return (IUMLClass) UMLItem;
			}
			
		}
		/// <summary> Returns true if this UML class is stereotyped as a table or is flagged as
		/// a table. Returns false otherwise.
		/// 
		/// Modifies:  Nothing
		/// Effects:   Returns true if this UML class is stereotyped as a table or is flagged as
		/// a table. Returns false otherwise.
		/// </summary>
		virtual public bool Table
		{
			get
			{
				bool retBoolean = false;
				// The tag comparison ignores case, but the stereotype must match exactly; either
				// one alone is enough to count as a table.
				if (getTagValue(Tags_Fields.IsTable).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()) || Stereotype.Equals(Constants_Fields.stereotype_Table))
					retBoolean = true;
				
				return retBoolean;
			}
			
		}
		/// <summary> Returns the DatabaseId string of this table.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns the DatabaseId string of this table.
		/// </summary>
		virtual public string DatabaseId
		{
			get
			{
				// The database id is not stored on the table; it always comes from the owning
				// schema, so moving the class to another package changes it.
				string retString = Schema.getDatabaseId();
				return retString;
			}
			
		}
		/// <summary> Sets the database of that this table belongs to. Any previous database that this
		/// table belonged to is removed.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Sets the database of that this table belongs to. Any previous database that this
		/// table belonged to is removed.
		/// </summary>
		virtual public IDMDatabase Database
		{
			set
			{
				// Existing component links are dropped first so the table ends up assigned to
				// exactly one database; a null value fails after that removal has already
				// happened.
				IUMLClass.removeAllComponents();
				IUMLClass.addComponent(value.IUMLComponent);
			}
			
		}
		/// <summary> Returns the schema or package that this table belongs to.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns the schema or package that this table belongs to.
		/// </summary>
		virtual public IDMPackage Schema
		{
			get
			{
				// The package is built once and cached. A class with no parent package is placed
				// under the factory's removed-object owner, so Schema never returns null here.
				if (m_parentPackage == null)
					if (IUMLClass.ParentPackage.Null)
						m_parentPackage = new DMPackage(m_factory.getRemovedObjectOwner(), m_factory);
					else
						m_parentPackage = new DMPackage(IUMLClass.ParentPackage, m_factory);
				
				return m_parentPackage;
			}
			
		}
		/// <summary> Returns an array of IDMRoles (UML roles) on this table (UML class).
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of IDMRoles (UML roles) on this table (UML class).
		/// </summary>
		virtual public IDMRole[] Roles
		{
			get
			{
				IUMLRole[] tempRoles = IUMLClass.Roles;
				IDMRole[] retRoles = new IDMRole[tempRoles.Length];
				for (int i = 0; i < tempRoles.Length; i++)
					retRoles[i] = new DMRole(tempRoles[i], m_factory);
				
				return retRoles;
			}
			
		}
		/// <summary> Returns an array of IDMColumns (UML attributes) on this table
		/// (UML class).
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of IDMColumns (UML attributes) on this table
		/// (UML class).
		/// </summary>
		virtual public IDMColumn[] Columns
		{
			get
			{
				ArrayList temp = new ArrayList(10);
				IUMLAttribute[] tempCols = IUMLClass.Attributes;
				
				for (int i = 0; i < tempCols.Length; i++)
					temp.Add(new DMColumn(tempCols[i], m_factory));
				
				//This part checks the factory for a removed object and if it was a column
				//removed from this table then it includes it in the table
				//Columns
				if (m_factory.hasRemovedObject() && m_factory.getRemovedObject() is IUMLAttribute && m_factory.getRemovedObjectOwner().UniqueId.Equals(UniqueId.Identifier) && (!temp.Contains(new DMColumn(m_factory.getRemovedObject(), m_factory))))
					temp.Add(new DMColumn(m_factory.getRemovedObject(), m_factory));
				IDMColumn[] retCols = new IDMColumn[temp.Count];
				temp.CopyTo(retCols);
				return retCols;
			}
			
		}
		/// <summary> Returns an array of IDMConstraints (UML operations) on this table
		/// (UML class).
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of IDMConstraints (UML operations) on this table
		/// (UML class).
		/// </summary>
		virtual public IDMConstraint[] Constraints
		{
			get
			{
				ArrayList temp = new ArrayList(10);
				IUMLOperation[] tempConstraints = IUMLClass.Operations;
				
				for (int i = 0; i < tempConstraints.Length; i++)
					temp.Add(new DMConstraint(tempConstraints[i], m_factory));
				
				IDMConstraint[] retConstraints = new IDMConstraint[temp.Count];
				temp.CopyTo(retConstraints);
				return retConstraints;
			}
			
		}
		/// <summary> Returns an array of Primary Key IDMConstraints (UML operations) on this
		/// table (UML class).
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of Primary Key IDMConstraints (UML operations) on
		/// this table (UML class).
		/// </summary>
		virtual public IDMConstraint[] PrimaryKeyConstraints
		{
			get
			{
				ArrayList temp = new ArrayList(10);
				IDMConstraint constraint;
				foreach (IUMLOperation operationIter in IUMLClass.Operations)
				{
					// Every operation is wrapped and then tested, so a PK, FK, unique or check
					// list holds only the operations whose constraint reports that kind; the other
					// operations are skipped, not rejected.
					constraint = new DMConstraint(operationIter, m_factory, this);
					if (constraint.PrimaryKeyConstraint)
						temp.Add(constraint);
				}
				IDMConstraint[] retConstraints = new IDMConstraint[temp.Count];
				temp.CopyTo(retConstraints);
				return retConstraints;
			}
			
		}
		/// <summary> Returns an array of Foreign Key IDMConstraints (UML operations) on this
		/// table (UML class).
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of Foreign Key IDMConstraints (UML operations) on
		/// this table (UML class).
		/// </summary>
		virtual public IDMConstraint[] ForeignKeyConstraints
		{
			get
			{
				ArrayList temp = new ArrayList(10);
				IDMConstraint constraint;
				foreach (IUMLOperation operationIter in IUMLClass.Operations)
				{
					constraint = new DMConstraint(operationIter, m_factory, this);
					if (constraint.ForeignKeyConstraint)
						temp.Add(constraint);
				}
				IDMConstraint[] retConstraints = new IDMConstraint[temp.Count];
				temp.CopyTo(retConstraints);
				return retConstraints;
			}
			
		}
		/// <summary> Returns an array of Unique IDMConstraints (UML operations) on this table
		/// (UML class).
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of Unique IDMConstraints (UML operations) on this
		/// table (UML class).
		/// </summary>
		virtual public IDMConstraint[] UniqueConstraints
		{
			get
			{
				ArrayList temp = new ArrayList(10);
				IDMConstraint constraint;
				foreach (IUMLOperation operationIter in IUMLClass.Operations)
				{
					constraint = new DMConstraint(operationIter, m_factory, this);
					if (constraint.UnqiueConstraint)
						temp.Add(constraint);
				}
				IDMConstraint[] retConstraints = new IDMConstraint[temp.Count];
				temp.CopyTo(retConstraints);
				return retConstraints;
			}
			
		}
		/// <summary> Returns an array of Check IDMConstraints (UML operations) on this table
		/// (UML class).
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of Check IDMConstraints (UML operations) on this
		/// table (UML class).
		/// </summary>
		virtual public IDMConstraint[] CheckConstraints
		{
			get
			{
				ArrayList temp = new ArrayList(10);
				IDMConstraint constraint;
				foreach (IUMLOperation operationIter in IUMLClass.Operations)
				{
					constraint = new DMConstraint(operationIter, m_factory, this);
					if (constraint.CheckConstraint)
						temp.Add(constraint);
				}
				IDMConstraint[] retConstraints = new IDMConstraint[temp.Count];
				temp.CopyTo(retConstraints);
				return retConstraints;
			}
			
		}
		/// <summary> Returns an array of IDMIndexes (UML operations) on this table
		/// (UML class).
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of IDMIndexes (UML operations) on this table
		/// (UML class).
		/// </summary>
		virtual public IDMIndex[] Indexes
		{
			get
			{
				ArrayList temp = new ArrayList(10);
				IDMIndex index;
				foreach (IUMLOperation operationIter in IUMLClass.Operations)
				{
					// Operations are shared by constraints, indexes and triggers; the IsIndex
					// check picks out only the index ones.
					index = new DMIndex(operationIter, m_factory);
					if (index.Index)
						temp.Add(index);
				}
				IDMIndex[] retIndexes = new IDMIndex[temp.Count];
				temp.CopyTo(retIndexes);
				return retIndexes;
			}
			
		}
		/// <summary> Returns an array of IDMTriggers (UML operations) on this table
		/// (UML class).
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of IDMTriggers (UML operations) on this table
		/// (UML class).
		/// </summary>
		virtual public IDMTrigger[] Triggers
		{
			get
			{
				ArrayList temp = new ArrayList(10);
				IDMTrigger trigger;
				foreach (IUMLOperation operationIter in IUMLClass.Operations)
				{
					trigger = new DMTrigger(operationIter, m_factory);
					if (trigger.Trigger)
						temp.Add(trigger);
				}
				
				//This part checks the factory for a removed object and if it was an operation
				//removed from this table then it includes it in the table
				//Triggers
				if (m_factory.hasRemovedObject() && m_factory.getRemovedObject() is IUMLOperation && m_factory.getRemovedObjectOwner().UniqueId.Equals(UniqueId.Identifier) && !temp.Contains(new DMTrigger(m_factory.getRemovedObject(), m_factory)))
					temp.Add(new DMTrigger(m_factory.getRemovedObject(), m_factory));
				
				IDMTrigger[] retTriggers = new IDMTrigger[temp.Count];
				temp.CopyTo(retTriggers);
				return retTriggers;
			}
			
		}
		/// <summary> Returns an array of IDMRelationships (UML associations) on this table
		/// (UML class) where the roles of the association are not backed by a
		/// database constraint.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of IDMRelationships (UML associations) on this
		/// table (UML class) where the roles of the association are not backed
		/// by a database constraint.
		/// </summary>
		virtual public IDMRelationship[] ImplicitRelationships
		{
			get
			{
				ArrayList temp = new ArrayList(10);
				IDMRole[] roles = Roles;
				
				for (int i = 0; i < roles.Length; i++)
					if (roles[i].getConstraintName().Length == 0)
						temp.Add(roles[i].Relationship);
				
				IDMRelationship[] retRel = new IDMRelationship[temp.Count];
				temp.CopyTo(retRel);
				return retRel;
			}
			
		}
		/// <summary> Returns an array of synonyms to this table (UML class).
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of synonyms to this table (UML class).
		/// </summary>
		virtual public string[] Synonymns
		{
			get
			{
				string synonymns = getTagValue(Tags_Fields.Synonymns);
				// The tag holds a comma-separated list, e.g. "A,B,C" gives three entries. An
				// exception while reading tokens is written to the console and the remaining slots
				// stay null.
				SupportClass.Tokenizer st = new SupportClass.Tokenizer(synonymns, ",");
				int count = st.Count;
				string[] retSynonymns = new string[count];
				try
				{
					for (int i = 0; i < count; i++)
					{
						retSynonymns[i] = st.NextToken();
					}
				}
				catch (IndexOutOfRangeException e)
				{
					System.Console.Out.Write(e.ToString());
				}
				return retSynonymns;
			}
			
		}
		/// <summary> Returns the name of the source table this table is defined by,
		/// or an empty string if not defined by a source table.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns the name of the source table this table is defined by,
		/// or an empty string if not defined by a source table.
		/// </summary>
		virtual public string SourceName
		{
			get
			{
				try
				{
					// Any failure, such as no source id set or no item with that id, gives an
					// empty string instead of an exception.
					return m_factory.findItemWithId(getSourceId().Identifier).Name;
				}
				catch (System.Exception)
				{
					return "";
				}
			}
			
		}
		/// <summary> Returns an array of IDMRelationships (UML associations) on this table
		/// (UML class) where the (child?) roles of the association are not
		/// backed by a database constraint.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns an array of IDMRelationships (UML associations) on this
		/// table (UML class) where the (child?) roles of the association are
		/// not backed by a database constraint.
		/// </summary>
		virtual public IDMRelationship[] ChildImplicitRelationships
		{
			get
			{
				ArrayList temp = new ArrayList(10);
				IDMRole[] roles = Roles;
				
				for (int i = 0; i < roles.Length; i++)
					if (roles[i].getConstraintName().Length == 0)
						if (roles[i].Relationship.ParentRole.UniqueId.Identifier.ToUpper().Equals(roles[i].UniqueId.Identifier.ToUpper()))
							temp.Add(roles[i].Relationship);
				
				IDMRelationship[] retRel = new IDMRelationship[temp.Count];
				temp.CopyTo(retRel);
				return retRel;
			}
			
		}
		/// <summary> Handle to the factory that lets the IDM interfaces access the UML modeling
		/// tool's API.
		/// </summary>
		public IUMLFactory m_factory = null;
		/// <summary> Handle to the object that represents the parent package of this table.
		/// If the handle is null, then the first time that this package is asked for it, it will
		/// go ahead and create the DMPackage, and any subsequent requests for the package handle
		/// will pull from this member variable.
		/// </summary>
		public IDMPackage m_parentPackage = null;
		/// <summary> Constructor to DMTable object - path specified
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Constructor to DMTable object - path specified
		/// </summary>
		public DMTable(IUMLItem anIUMLItem, IUMLFactory umlFactory):base(anIUMLItem)
		{
			m_factory = umlFactory;
		}
		/// <summary> Constructor to DMTable object - path and package specified
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Constructor to DMTable object - path specified
		/// </summary>
		public DMTable(IUMLItem anIUMLItem, IUMLFactory umlFactory, IDMPackage parentPackage):this(anIUMLItem, umlFactory)
		{
			m_parentPackage = parentPackage;
		}
		/// <summary> Returns the column with the specified name from the UML Attributes of the
		/// table.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns the column with the specified name from the UML Attributes of the
		/// table.
		/// </summary>
		public virtual IDMColumn getColumn(string columnName)
		{
			// The lookup by name is wrapped directly; what happens with an unknown name depends on
			// getAttribute.
			return new DMColumn(IUMLClass.getAttribute(columnName), m_factory, this);
		}
		/// <summary> Adds a new column to the table by creating a new UML Attribute and returns it as
		/// an IDMColumn. Also, the newly created column has its dmItem tag set to true.
		/// 
		/// Modifies:  Creates a new UML attribute, with stereotype pk equal to 0 and fk equal to 0,
		/// on this table.
		/// Effects:   Adds a new column to the table
		/// </summary>
		public virtual IDMColumn addColumn(string columnName)
		{
			IDMColumn col = new DMColumn(IUMLClass.addAttribute(columnName), m_factory, this);
			col.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			// A new column starts outside both the primary key and any foreign key; key membership
			// has to be set afterwards.
			col.setAsNeitherPartOfPrimaryKeyOrForeignKey();
			return col;
		}
		/// <summary> Removes the column with the specified name from the table. If for some reason
		/// the column cannot be removed, the return is false, otherwise true.
		/// 
		/// Modifies:  Removes the UML attribute with the specified name from the table, if it exists.
		/// Effects:   Removes the column with the specified name from the table.
		/// </summary>
		public virtual bool removeColumn(string columnName)
		{
			return IUMLClass.removeAttribute(columnName);
		}
		/// <summary> Returns the constraint with the specified name from the UML Operations of the
		/// table.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns the constraint with the specified name from the UML Operations of the
		/// table.
		/// </summary>
		public virtual IDMConstraint getConstraint(string constraintName)
		{
			// While an operation owned by this table with the asked-for name is the factory's
			// removed object, that object is returned, wrapped with this table as owner.
			if (m_factory.hasRemovedObject() && (m_factory.getRemovedObject() is IUMLOperation) && m_factory.getRemovedObjectOwner().UniqueId.Equals(UniqueId.Identifier) && ((IUMLOperation) m_factory.getRemovedObject()).Name.ToUpper().Equals(constraintName.ToUpper()))
				return new DMConstraint((IUMLOperation) m_factory.getRemovedObject(), m_factory, this);
			else
				return new DMConstraint(IUMLClass.getOperation(constraintName), m_factory, this);
		}
		/// <summary> Adds a new constraint to the table with the specified name and constraint type
		/// (FK,PK,Check,Unique). There are four constants defined in constraintType
		/// class: FK, PK, Check and Unique.
		/// 
		/// Modifies:  Creates a new UML operation, with stereotype ucheck, unique, fk or pk (depending
		/// on the constraint type), on this table.
		/// Effects:   Adds a new constraint to the table. Also, the newly created constraint has
		/// its dmItem tag set to true.
		/// </summary>
		public virtual IDMConstraint addConstraint(string constraintName, string ConstraintType)
		{
			IDMConstraint constraint = new DMConstraint(IUMLClass.addOperation(constraintName), m_factory, this);
			
			// A constraint type other than the four known ones leaves the stereotype unset, yet
			// the IsConstraint and ConstraintType tags are still written with the given text.
			if (ConstraintType.Equals(ConstraintType_Fields.PrimaryKey))
				constraint.Stereotype = Constants_Fields.stereotype_PK;
			else if (ConstraintType.Equals(ConstraintType_Fields.Unique))
				constraint.Stereotype = Constants_Fields.stereotype_Unique;
			else if (ConstraintType.Equals(ConstraintType_Fields.ForeignKey))
				constraint.Stereotype = Constants_Fields.stereotype_FK;
			else if (ConstraintType.Equals(ConstraintType_Fields.Check))
				constraint.Stereotype = Constants_Fields.stereotype_Check;
			
			constraint.setTagValue(Tags_Fields.IsConstraint, Constants_Fields.tv_TRUE);
			constraint.setTagValue(Tags_Fields.ConstraintType, ConstraintType);
			constraint.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			
			return constraint;
		}
		/// <summary> Adds a new primary key constraint to the table with the specified name.
		/// Primary constraint member variables should be set on the new
		/// constraint.
		/// 
		/// Modifies:  Creates a new UML operation, with stereotype pk, on this table.
		/// Effects:   Adds a new primary key constraint to the table.
		/// </summary>
		public virtual IDMConstraint addPKConstraint(string constraintName)
		{
			IDMConstraint constraintr = addConstraint(constraintName, ConstraintType_Fields.PrimaryKey);
			return constraintr;
		}
		/// <summary> Adds a new foreign key constraint to the table with the specified name.
		/// Foreign key constraint member variables should be set on the
		/// new constraint.
		/// 
		/// Modifies:  Creates a new UML operation, with stereotype fk, on this table.
		/// Effects:  Adds a new foreign key constraint to the table.
		/// </summary>
		public virtual IDMConstraint addFKConstraint(string constraintName)
		{
			IDMConstraint constraint = addConstraint(constraintName, ConstraintType_Fields.ForeignKey);
			return constraint;
		}
		/// <summary> Adds a new unique key constraint to the table with the specified name.
		/// Unique constraint member variables should be set on the new
		/// constraint.
		/// 
		/// Modifies:  Creates a new UML operation, with stereotype unique, on the table.
		/// Effects:   Adds a new unique key constraint to the table.
		/// </summary>
		public virtual IDMConstraint addUniqueConstraint(string constraintName)
		{
			IDMConstraint constraint = addConstraint(constraintName, ConstraintType_Fields.Unique);
			return constraint;
		}
		/// <summary> Adds a new check constraint to the table with the specified name. 
		/// Check constraint member variables should be set on the new
		/// constraint.
		/// 
		/// Modifies:  Creates a new UML operation, with stereotype check, on this table.
		/// Effects:   Adds a new check constraint to the table.
		/// </summary>
		public virtual IDMConstraint addCheckConstraint(string constraintName)
		{
			IDMConstraint constraint = addConstraint(constraintName, ConstraintType_Fields.Check);
			return constraint;
		}
		/// <summary> Removes the constraint with the specified name from the table. If for some
		/// reason the constraint cannot be removed, the return is false, otherwise
		/// true.
		/// 
		/// Modifies:  Removes the UML operations with the specified name on this table, if any aree
		/// found.
		/// Effects:   Removes the constraint with the specifed name from the table.
		/// </summary>
		public virtual bool removeConstraint(string constraintName)
		{
			return IUMLClass.removeOperation(constraintName);
		}
		/// <summary> Returns the index with the specified name from the UML Operations of the
		/// table.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns the index with the specified name from the UML Operations of the
		/// table.
		/// </summary>
		public virtual IDMIndex getIndex(string IndexName)
		{
			// The operation is wrapped without checking that it is an index; test the Index
			// property on the result.
			return new DMIndex(IUMLClass.getOperation(IndexName), m_factory);
		}
		
		/// <summary> Adds a new index to the table with the specified name.
		/// 
		/// Modifies:  Creates a new UML operation, with stereotype index, on this table.
		/// Effects:   Adds a new index to the table.
		/// </summary>
		public virtual IDMIndex addIndex(string IndexName)
		{
			// The stereotype and the IsIndex tag are both set so the operation is recognised as an
			// index by either test.
			IDMIndex index = new DMIndex(IUMLClass.addOperation(IndexName), m_factory);
			index.Stereotype = Constants_Fields.stereotype_Index;
			index.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			index.setTagValue(Tags_Fields.IsIndex, Constants_Fields.tv_TRUE);
			return index;
		}
		
		/// <summary> Removes the Index with the specified name from the table. If for some
		/// reason the Index cannot be removed, the return is false, otherwise
		/// true.
		/// 
		/// Modifies:  Removes the UML operations with the specified name on this table, if any aree
		/// found.
		/// Effects:   Removes the Index with the specifed name from the table.
		/// </summary>
		public virtual bool removeIndex(string IndexName)
		{
			return IUMLClass.removeOperation(IndexName);
		}
		
		/// <summary> Returns the Trigger with the specified name from the UML Operations of the
		/// table.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns the Trigger with the specified name from the UML Operations of the
		/// table.
		/// </summary>
		public virtual IDMTrigger getTrigger(string TriggerName)
		{
			// The operation is wrapped without checking that it is a trigger; test the Trigger
			// property on the result.
			return new DMTrigger(IUMLClass.getOperation(TriggerName), m_factory);
		}
		
		/// <summary> Adds a new trigger to the table with the specified name.
		/// 
		/// Modifies:  Creates a new UML operation, with stereotype trigger, on this table.
		/// Effects:   Adds a new trigger to the table.
		/// </summary>
		public virtual IDMTrigger addTrigger(string TriggerName)
		{
			// The stereotype and the IsTrigger tag are both set so the operation is recognised as
			// a trigger when listed by Triggers.
			IDMTrigger trigger = new DMTrigger(IUMLClass.addOperation(TriggerName), m_factory);
			trigger.Stereotype = Constants_Fields.stereotype_Trigger;
			trigger.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			trigger.setTagValue(Tags_Fields.IsTrigger, Constants_Fields.tv_TRUE);
			return trigger;
		}
		
		/// <summary> Removes the trigger with the specified name from the table. If for some
		/// reason the trigger cannot be removed, the return is false, otherwise
		/// true.
		/// 
		/// Modifies:  Removes the UML operations with the specified name on this table, if any aree
		/// found.
		/// Effects:   Removes the trigger with the specifed name from the table.
		/// </summary>
		public virtual bool removeTrigger(string TriggerName)
		{
			return IUMLClass.removeOperation(TriggerName);
		}
		
		/// <summary> Adds a new relationship to the table with the specified name. The newly created
		/// relationship is NOT backed by a database constraint. Once the new relationship is
		/// added to this table, the returned IDMRelationship object should be used when
		/// setting aspectsof the relationship (like database constraint names, cardinality, etc.)
		/// because the object returned by this method is the actual UML association that was
		/// created, and not a copy of it.
		/// 
		/// Modifies:  Creates a new UML association, with an UML attribute attached to it from this
		/// table, with stereotype nonidentifying on this table and the association.
		/// Effects:   Adds a new relationship to the table.
		/// </summary>
		public virtual IDMRelationship addRelationship(System.String childTable)
		{
			IDMRelationship rel = new DMRelationship(IUMLClass.addAssociation(childTable), m_factory);
			
			// Both ends of the new association get the dmItem tag, so each role is known as
			// belonging to the data model.
			IDMRole tempRole = rel.ChildRole;
			tempRole.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			
			tempRole = rel.ParentRole;
			tempRole.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			
			// New relationships always start as non-identifying and without a database constraint
			// name, so they show up in ImplicitRelationships until one is set.
			rel.Stereotype = Constants_Fields.stereotype_NonIdentifying;
			rel.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			rel.setTagValue(Tags_Fields.IsRelationship, Constants_Fields.tv_TRUE);
			
			return rel;
		}
		
		/// <summary> Adds a new relationship between this table and the specified table, and returns
		/// the a handle to it. The new relatoinship is NOT backed by a database constraint.
		/// </summary>
		public virtual IDMRelationship addRelationship(IDMTable childTable)
		{
			// Same steps as the overload taking a table name, but the association is made directly
			// to the given table's class.
			IDMRelationship rel = new DMRelationship(IUMLClass.addAssociation(childTable.IUMLClass), m_factory);
			
			IDMRole tempRole = rel.ChildRole;
			tempRole.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			
			tempRole = rel.ParentRole;
			tempRole.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			
			rel.Stereotype = Constants_Fields.stereotype_NonIdentifying;
			rel.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			rel.setTagValue(Tags_Fields.IsRelationship, Constants_Fields.tv_TRUE);
			
			return rel;
		}
		
		/// <summary> Removes the relationship with the specified association name from the table.
		/// If for some reason the relationship cannot be removed, the return is
		/// false, otherwise true.
		/// 
		/// Modifies:  Removes the UML associations with the specified name on this table, if any are
		/// found.
		/// Effects:   Removes the relationship with the specifed constraint name from the table.
		/// </summary>
		public virtual bool removeRelationship(IDMRelationship relationship)
		{
			// Removal goes by the association's unique id, not its name.
			return IUMLClass.removeAssociation(relationship.IUMLAssociation.UniqueId);
		}
		/// <summary> Adds a synonym to the table with the specified name.
		/// 
		/// Modifies:  Adds the synonym to the string of tags that are on this table.
		/// Effects:   Adds a synonym to the table.
		/// </summary>
		public virtual bool addSynonymn(System.String newSynonymn)
		{
			System.String currentSynonymns = getTagValue(Tags_Fields.Synonymns);
			// A comma is added only when the list already has entries, so the first synonym has no
			// leading comma; a synonym that itself holds a comma will read back as two.
			if (currentSynonymns.Length > 0)
				currentSynonymns += ",";
			currentSynonymns += newSynonymn;
			return setTagValue(Tags_Fields.Synonymns, currentSynonymns);
		}
		
		/// <summary> Removes the synonym with the specified name from the table. If for some
		/// reason the synonym cannot be removed, the return is false, otherwise
		/// true.
		/// 
		/// Modifies:  Removes the synonym to the string of tags that are on this table.
		/// Effects:   Removes the synonym with the specifed name from the table.
		/// </summary>
		public virtual bool removeSynonymn(System.String remSynonymn)
		{
			bool success = false;
			// The list is read before the tag is cleared and then rebuilt, skipping every entry
			// equal to the given name regardless of case; duplicates are all removed.
			System.String[] synonymns = Synonymns;
			setTagValue(Tags_Fields.Synonymns, "");
			for (int i = 0; i < synonymns.Length; i++)
			{
				//WorkAround:  ToUpper due to strings from code being converted to lower case and not matching.
				if (!synonymns[i].ToUpper().Equals(remSynonymn.ToUpper()))
					addSynonymn(synonymns[i]);
				else
					success = true;
			}
			
			return success;
		}
		/// <summary> Returns the source id of the table.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns the source id of the table.
		/// </summary>
		public virtual IUniqueIdentity getSourceId()
		{
			return UniqueIdentityFactory.createUniqueIdentity(getTagValue(Tags_Fields.SourceId));
		}
		/// <summary> Sets the source id of the table to the specified identity.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Sets the source id of the table.
		/// </summary>
		public virtual bool setSourceId(IUniqueIdentity uniqueIdentity)
		{
			// The identity is stored as its identifier text in the SourceId tag.
			return setTagValue(Tags_Fields.SourceId, uniqueIdentity.Identifier);
		}
		
		/// <summary> Returns true if this table has a source id set, false otherwise.
		/// 
		/// Modifies:  Nothing.
		/// Effects:   Returns true if this table has a source id set, false otherwise.
		/// </summary>
		public virtual bool hasSourceId()
		{
			// An empty tag means no source id; getSourceId would still build an identity from the
			// empty text.
			return getTagValue(Tags_Fields.SourceId).Length > 0;
		}
		/// <summary>
		/// The tags that get set are: stereotype = Table, dmItem = true and
		/// IsTable = true.
		/// 
		/// Modifies: Sets the stereotype name to the UML table and sets the dmItem
		/// and IsTable's tags to "true".
		/// Effect:   Sets the base tags on this table.
		/// </summary>
		public virtual void setBaseTagValues()
		{
			// The stereotype and the IsTable tag are both set, so the Table property is true by
			// either of its tests.
			Stereotype = Constants_Fields.stereotype_Table;
			setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			setTagValue(Tags_Fields.IsTable, Constants_Fields.tv_TRUE);
		}
		
		/// <summary> Returns the source type of the table.
		/// </summary>
		public virtual string getSourceType()
		{
			return getTagValue(Tags_Fields.SourceType);
		}
		
		public virtual bool setSourceType(string sourceType)
		{
			return setTagValue(Tags_Fields.SourceType, sourceType);
		}
		
		/// <summary> Returns the TableSpace Id that the table is part of.
		/// 
		/// Modifies: Nothing
		/// Effect:   Returns the TableSpace Id that the table is part of.
		/// </summary>
		public virtual IUniqueIdentity getTableSpaceID()
		{
			return UniqueIdentityFactory.createUniqueIdentity(getTagValue(Tags_Fields.TableSpaceID));
		}
		public virtual bool hasTableSpaceId()
		{
			// An empty tag means no tablespace; clearTableSpaceID writes exactly that empty value.
			return getTagValue(Tags_Fields.TableSpaceID).Length > 0;
		}
		
		/// <summary> Sets the TableSpace Id that the table is part of.
		/// 
		/// Modifies: Nothing
		/// Effect:   Sets the TableSpace Id that the table is part of.
		/// </summary>
		private bool setTableSpaceID(System.String tableSpaceID)
		{
			return setTagValue(Tags_Fields.TableSpaceID, tableSpaceID);
		}
		public virtual bool setTableSpaceID(IUniqueIdentity uniqueIdentity)
		{
			return setTableSpaceID(uniqueIdentity.Identifier);
		}
		public virtual void clearTableSpaceID()
		{
			setTagValue(Tags_Fields.TableSpaceID, "");
		}
		
		/// <summary> Sets the Audit string that identifies the Audit attributes.
		/// 
		/// Modifies: Nothing
		/// Effects:  Sets the Audit string that identifies the Audit attributes.
		/// </summary>
		public virtual void  setAudit(System.String audit)
		{
			setTagValue(Tags_Fields.AUDIT, audit);
		}
		/// <summary> Returns the Audit string that identifies the Audit attributes.
		/// 
		/// Modifies: Nothing
		/// Effects:  Returns the Audit string that identifies the Audit attributes.
		/// </summary>
		public virtual System.String getAudit()
		{
			return getTagValue(Tags_Fields.AUDIT);
		}
		/// <summary> Sets the DataCapture string that identifies the DataCapture attributes.
		/// 
		/// Modifies: Nothing
		/// Effects:  Sets the DataCapture string that identifies the DataCapture attributes.
		/// </summary>
		public virtual void  setDataCapture(System.String dataCapture)
		{
			setTagValue(Tags_Fields.DATA_CAPTURE, dataCapture);
		}
		/// <summary> Returns the DataCapture string that identifies the DataCapture attributes.
		/// 
		/// Modifies: Nothing
		/// Effects:  Returns the DataCapture string that identifies the DataCapture attributes.
		/// </summary>
		public virtual System.String getDataCapture()
		{
			return getTagValue(Tags_Fields.DATA_CAPTURE);
		}
		/// <summary> Sets the Encoding string that identifies the Encoding attributes.
		/// 
		/// Modifies: Nothing
		/// Effects:  Sets the Encoding string that identifies the Encoding attributes.
		/// </summary>
		public virtual void  setEncoding(System.String encoding)
		{
			setTagValue(Tags_Fields.ENCODING, encoding);
		}
		/// <summary> Returns the Encoding string that identifies the Encoding attributes.
		/// 
		/// Modifies: Nothing
		/// Effects:  Returns the Encoding string that identifies the Encoding attributes.
		/// </summary>
		public virtual System.String getEncoding()
		{
			return getTagValue(Tags_Fields.ENCODING);
		}
		
		public virtual bool setHasLikeStatement(bool flag)
		{
			bool b;
			// Booleans are stored as the true or false tag text constants and read back through
			// TagValue.tagToBoolean.
			if (flag)
				b = setTagValue(Tags_Fields.HAS_LIKE_STATEMENT, Constants_Fields.tv_TRUE);
			else
				b = setTagValue(Tags_Fields.HAS_LIKE_STATEMENT, Constants_Fields.tv_FALSE);
			return b;
		}
		public virtual bool hasLikeStatement()
		{
			TagValue tv = new TagValue();
			// The stored tag text is turned into a boolean by TagValue; an unset tag is read the
			// same way.
			return tv.tagToBoolean(getTagValue(Tags_Fields.HAS_LIKE_STATEMENT));
		}
		public virtual bool setLikeTableName(System.String name)
		{
			return setTagValue(Tags_Fields.LIKE_TABLENAME, name);
		}
		public virtual System.String getLikeTableName()
		{
			return getTagValue(Tags_Fields.LIKE_TABLENAME);
		}
		public virtual bool setLikeIncludeIdentity(bool flag)
		{
			bool b;
			if (flag)
				b = setTagValue(Tags_Fields.LIKE_INCLUDE_IDENTITY, Constants_Fields.tv_TRUE);
			else
				b = setTagValue(Tags_Fields.LIKE_INCLUDE_IDENTITY, Constants_Fields.tv_FALSE);
			return b;
		}
		public virtual bool getLikeIncludeIdentity()
		{
			TagValue tv = new TagValue();
			return tv.tagToBoolean(getTagValue(Tags_Fields.LIKE_INCLUDE_IDENTITY));
		}
		
		public virtual bool setLikeColumnAttr(bool flag)
		{
			bool b;
			if (flag)
				b = setTagValue(Tags_Fields.LIKE_COLUMN_ATTR, Constants_Fields.tv_TRUE);
			else
				b = setTagValue(Tags_Fields.LIKE_COLUMN_ATTR, Constants_Fields.tv_FALSE);
			return b;
		}
		public virtual bool getLikeColumnAttr()
		{
			TagValue tv = new TagValue();
			return tv.tagToBoolean(getTagValue(Tags_Fields.LIKE_COLUMN_ATTR));
		}
	}
}
