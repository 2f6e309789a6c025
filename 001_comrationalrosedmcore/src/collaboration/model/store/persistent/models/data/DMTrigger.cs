/*
 * Wraps a UML operation as a database trigger and stores most trigger settings as tag values on
 * it. Table and View wrap the operation's parent class, or the factory's removed-object owner when
 * there is no parent. Key columns are kept in two places: as dependency relations from the
 * operation to attributes, each tagged with a one-based KeyOrder, and as a comma-separated KeyList
 * tag. addKey(string, int) and removeKey update both places, while KeyList reads the dependencies
 * first and uses the tag only when there are none.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.util;
using System.Runtime.InteropServices;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	public class DMTrigger : DMItem, IDMTrigger
	{
		public virtual IUMLOperation IUMLOperation
		{
			get
			{
				return (IUMLOperation) this.UMLItem;
			}
			
		}
		/// <summary>
		/// Each read builds a new DMTable wrapper. When ParentClass is null it wraps the factory's
		/// removed-object owner instead.
		/// </summary>
		public virtual IDMTable Table
		{
			get
			{
				if (IUMLOperation.ParentClass.Null)
					return new DMTable(m_factory.getRemovedObjectOwner(), m_factory);
				else
					return new DMTable((IUMLItem) IUMLOperation.ParentClass, m_factory);
			}
			
		}
		public virtual IDMView View
		{
			get
			{
				if (IUMLOperation.ParentClass.Null)
					return new DMView(m_factory.getRemovedObjectOwner(), m_factory);
				else
					return new DMView((IUMLItem) IUMLOperation.ParentClass, m_factory);
			}
			
		}
		public virtual bool Trigger
		{
			get
			{
				bool trigger = false;
				
				// The tag comparison ignores case, but the stereotype must match exactly; either
				// one is enough to count as a trigger.
				if (getTagValue(Tags_Fields.IsTrigger).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()) || this.Stereotype.Equals(Constants_Fields.stereotype_Trigger))
					trigger = true;
				
				return trigger;
			}
			
		}
		public virtual string TriggerBody
		{
			get
			{
				return IUMLOperation.Semantics;
			}
			
			set
			{
				IUMLOperation.Semantics = value;
			}
			
		}
		public virtual string TriggerReferencePart
		{
			get
			{
				return getTagValue(Tags_Fields.TriggerReferencePart);
			}
			
			set
			{
				setTagValue(Tags_Fields.TriggerReferencePart, value);
			}
			
		}
		public virtual string RefOldTable
		{
			get
			{
				return getTagValue(Tags_Fields.RefOldTable);
			}
			
			set
			{
				setTagValue(Tags_Fields.RefOldTable, value);
			}
			
		}
		public virtual string RefNewTable
		{
			get
			{
				return getTagValue(Tags_Fields.RefNewTable);
			}
			
			set
			{
				setTagValue(Tags_Fields.RefNewTable, value);
			}
			
		}
		public virtual string RefOldRow
		{
			get
			{
				return getTagValue(Tags_Fields.RefOldRow);
			}
			
			set
			{
				setTagValue(Tags_Fields.RefOldRow, value);
			}
			
		}
		public virtual string RefNewRow
		{
			get
			{
				return getTagValue(Tags_Fields.RefNewRow);
			}
			
			set
			{
				setTagValue(Tags_Fields.RefNewRow, value);
			}
			
		}
		public virtual string WhenClause
		{
			get
			{
				return getTagValue(Tags_Fields.WhenClause);
			}
			
			set
			{
				setTagValue(Tags_Fields.WhenClause, value);
			}
			
		}
		public virtual IUniqueIdentity[] KeyListUniqueIdentities
		{
			get
			{
				// Reading KeyList can rewrite key orders on the dependencies, so this getter can
				// change the model.
				string[] keyList = this.KeyList;
				IUniqueIdentity[] uniqueIdList = new IUniqueIdentity[keyList.Length];
				
				for (int i = 0; i < uniqueIdList.Length; i++)
				{
					uniqueIdList[i] = UniqueIdentityFactory.createUniqueIdentity(keyList[i]);
				}
				return uniqueIdList;
			}
			
		}
		/// <summary>
		/// Builds a key array ordered by each dependency's KeyOrder tag. For example, dependencies
		/// tagged 2 then 1 put the second dependency's supplier id in slot 0 and the first's in
		/// slot 1.
		/// </summary>
		public virtual string[] KeyList
		{
			get
			{
				//return a sorted keyList array where keylist[0] is the first key in the list
				IUMLDependencyRelation[] dependencies = IUMLOperation.Dependencies;
				int len = dependencies.Length;
				string[] keyList = new string[len];
				int orderOfTheKey;
				
				if (len > 0)
				{
					try
					{
						for (int j = 0; j < len; j++)
						{
							orderOfTheKey = getKeyOrder(dependencies[j]);
							// Orders outside 1..len are skipped and leave a null slot. An order of
							// 0 means the tag is missing or empty.
							if (orderOfTheKey > 0 && orderOfTheKey <= len)
							{
								IUMLItem keyItem = dependencies[j].Supplier;
								if (keyItem != null)
								{
									keyList[orderOfTheKey - 1] = keyItem.UniqueId; //add key order is (+1) while display (-1)
								}
							}
						}
						
						// A null slot means the stored orders are missing, out of range or
						// duplicated. For example, tags 1,1 with len 2 leave slot 1 empty.
						bool zeroOrder = false;
						for (int j = 0; j < len && !zeroOrder; j++)
						{
							if (keyList[j] == null)
								zeroOrder = true;
						}
						
						// Renumbers every key in dependency array order. Dependency j gets
						// KeyOrder j+1 and fills slot j, so the next read finds a complete order.
						if (zeroOrder)
						{
							int fakeIndex = 1;
							for (int j = 0; j < len; j++)
							{
								IUMLItem keyItem = dependencies[j].Supplier;
								if (keyItem != null)
									keyList[j] = dependencies[j].Supplier.UniqueId;
								setKeyOrder(dependencies[j], fakeIndex);
								fakeIndex++;
							}
						}
					}
					catch (System.IndexOutOfRangeException IndexOutE)
					{
						// The exception is only written to the console, and whatever array has
						// been filled so far is returned.
						Console.Out.Write(IndexOutE.ToString());
					}
				}
				else
				{
					//handle old lists
					string list = getTagValue(Tags_Fields.KeyList);
					// Used when the operation has no key dependencies. The KeyList tag is split on
					// commas, and an empty tag gives an empty array only if the tokenizer counts
					// no tokens.
					SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(list, ",");
					len = tokenizer.Count;
					keyList = new string[len];
					
					try
					{
						for (int j = 0; j < len; j++)
						{
							keyList[j] = tokenizer.NextToken();
						}
					}
					catch (System.IndexOutOfRangeException IndexOutE)
					{
						Console.Out.Write(IndexOutE.ToString());
					}
				}
				return keyList;
			}
			
		}
		
		/// <summary>
		/// the IMLFactory
		/// </summary>
		public IUMLFactory m_factory = null;
		
		
		public DMTrigger(IUMLItem anIUMLItem, IUMLFactory umlFactory) : 
			base(anIUMLItem)
		{
			m_factory = umlFactory;
		}
		
		public virtual string getType()
		{
			return getTagValue(Tags_Fields.TriggerType);
		}
		/// <summary>
		/// Returns whatever setTagValue reports for the TriggerType tag.
		/// </summary>
		public virtual bool setType(string type)
		{
			return setTagValue(Tags_Fields.TriggerType, type);
		}
		public virtual bool isInsertEvent()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.IsInsertEvent));
		}
		/// <summary>
		/// Stores tv_TRUE or tv_FALSE. The insert, update and delete flags are independent tags, so
		/// several can be set at once.
		/// </summary>
		public virtual bool setInsertEvent(bool flag)
		{
			bool result;
			
			if (flag == true)
				result = setTagValue(Tags_Fields.IsInsertEvent, Constants_Fields.tv_TRUE);
			else
				result = setTagValue(Tags_Fields.IsInsertEvent, Constants_Fields.tv_FALSE);
			
			return result;
		}
		public virtual bool isUpdateEvent()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.IsUpdateEvent));
		}
		public virtual bool setUpdateEvent(bool flag)
		{
			bool result;
			
			if (flag == true)
				result = setTagValue(Tags_Fields.IsUpdateEvent, Constants_Fields.tv_TRUE);
			else
				result = setTagValue(Tags_Fields.IsUpdateEvent, Constants_Fields.tv_FALSE);
			
			return result;
		}
		public virtual bool isDeleteEvent()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.IsDeleteEvent));
		}
		public virtual bool setDeleteEvent(bool flag)
		{
			bool result;
			
			if (flag == true)
				result = setTagValue(Tags_Fields.IsDeleteEvent, Constants_Fields.tv_TRUE);
			else
				result = setTagValue(Tags_Fields.IsDeleteEvent, Constants_Fields.tv_FALSE);
			
			return result;
		}
		public virtual bool IsRow()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.IsRow));
		}
		public virtual bool setIsRow(bool flag)
		{
			bool result;
			
			if (flag == true)
				result = setTagValue(Tags_Fields.IsRow, Constants_Fields.tv_TRUE);
			else
				result = setTagValue(Tags_Fields.IsRow, Constants_Fields.tv_FALSE);
			
			return result;
		}
		
		
		public virtual bool addKey(IUniqueIdentity uniqueIdentity)
		{
			return addKey(uniqueIdentity.Identifier);
		}
		/// <summary>
		/// Only appends to the KeyList tag and creates no dependency. The comma is added only when
		/// the tag already has text, so "a" plus "b" gives "a,b".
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
		/// Takes a zero-based position. It returns true only when the id resolves to an attribute
		/// and a dependency is created.
		/// </summary>
		public virtual bool addKey(string newKey, int ordinalPosition)
		{
			bool result = false;
			IUMLItem colItem = m_factory.findItemWithId(newKey);
			
			if (colItem is IUMLAttribute)
			{
				IUMLDependencyRelation newKeyCol = IUMLOperation.addDependency("", (IUMLAttribute) colItem);
				if (newKeyCol != null)
				{
					// give the new key dependency the stereotype of the trigger
					string keyStereotype = IUMLOperation.getStereotype();
					newKeyCol.setStereotype(keyStereotype);
					// Stored one-based: ordinalPosition 0 becomes KeyOrder "1", which KeyList
					// places in slot 0.
					setKeyOrder(newKeyCol, ordinalPosition + 1);
					result = true;
				}
			}
			
			//update keyList
			addKey(newKey);
			return result;
		}
		/// <summary>
		/// Returns 0 when the KeyOrder tag is null or empty. A non-numeric tag makes Int32.Parse
		/// throw FormatException.
		/// </summary>
		public virtual int getKeyOrder(IUMLDependencyRelation key)
		{
			int orderOfTheKey = 0; //return value
			string kOrder = key.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.KeyOrder);
			if (kOrder != null && kOrder.Length > 0)
			{
				int tmp = System.Int32.Parse(kOrder);
				orderOfTheKey = tmp; // primitive data
			}
			return orderOfTheKey;
		}
		public virtual void  setKeyOrder(IUMLDependencyRelation key, int ordinalPosition)
		{
			key.setTagValue(Constants_Fields.str_ToolName, Tags_Fields.KeyOrder, System.Convert.ToString(ordinalPosition));
		}
		
		/// <summary>
		/// Returns the result of removing the dependency. The KeyList tag is then rebuilt from the
		/// remaining dependencies in their array order, so it matches the dependencies after the
		/// call.
		/// </summary>
		public virtual bool removeKey(string remKey)
		{
			bool result = true;
			
			//remove the column
			result = removeKeyCol(remKey);
			
			//rebuild the keyList tagValue
			setTagValue(Tags_Fields.KeyList, "");
			IUMLDependencyRelation[] dependencies = IUMLOperation.Dependencies;
			foreach (IUMLDependencyRelation theKey in dependencies)
			{
				IUMLItem keyItem = theKey.Supplier;
				addKey(keyItem.UniqueId);
			}
			
			return result;
		}
		/// <summary>
		/// Removes only the first dependency whose supplier id equals remKey. It returns false when
		/// none matches.
		/// </summary>
		private bool removeKeyCol(string remKey)
		{
			IUMLDependencyRelation[] dependencies = IUMLOperation.Dependencies;
			int indexAttrs = 0;
			int numAttrs = dependencies.Length;
			bool foundCol = false;
			bool result = false;
			
			while (indexAttrs < numAttrs && foundCol == false)
			{
				IUMLItem supplier = dependencies[indexAttrs].Supplier;
				if (supplier.UniqueId.Equals(remKey))
				{
					result = IUMLOperation.removeDependency(dependencies[indexAttrs]);
					foundCol = true;
				}
				indexAttrs++;
			}
			return result;
		}
		/// <summary>
		/// Clears the tag and removes every dependency listed when the call starts.
		/// </summary>
		public virtual void  clearKeyList()
		{
			setTagValue(Tags_Fields.KeyList, "");
			IUMLDependencyRelation[] dependencies = IUMLOperation.Dependencies;
			for (int i = 0; i < dependencies.Length; i++)
			{
				IUMLOperation.removeDependency(dependencies[i]);
			}
		}
		
		/// <summary>
		/// Makes the Trigger property true through both the stereotype and the IsTrigger tag. It
		/// also sets the index, unique and constraint flags to false.
		/// </summary>
		public virtual void  setBaseTagValues()
		{
			this.Stereotype = Constants_Fields.stereotype_Trigger;
			this.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			this.setTagValue(Tags_Fields.IsTrigger, Constants_Fields.tv_TRUE);
			this.setTagValue(Tags_Fields.IsIndex, Constants_Fields.tv_FALSE);
			this.setTagValue(Tags_Fields.IsUnique, Constants_Fields.tv_FALSE);
			this.setTagValue(Tags_Fields.IsConstraint, Constants_Fields.tv_FALSE);
		}
	}
}
