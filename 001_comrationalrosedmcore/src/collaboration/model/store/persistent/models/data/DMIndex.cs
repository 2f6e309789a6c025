using System;
using System.Xml;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	/// <summary>	<p>Title: DMIndex </p>
	///		<p>Description: extensions for an UML operation which behaves like an index </p>
	///		</summary>
	public class DMIndex : DMItem, IDMIndex
	{
		/// <summary> the UML operation that this DMIndex is encapsulating</summary>
		private IUMLOperation IUMLOperation
		{
			get
			{
				return (IUMLOperation) UMLItem;
			}
			
		}
		/// <summary>
		/// <i>access file</i> UML Factory for this model
		/// </summary>
		public IUMLFactory m_factory = null;
		/// <summary>
		/// <i>access file</i> Table that owns this index
		/// </summary>
		public IDMTable m_parentTable = null;
		
		/// <summary> Returns the parent table for of this index</summary>
		/// <returns> the table that owns this index
		/// </returns>
		public virtual IDMTable Table
		{
			get
			{
				// The parent table is built lazily from the operation's owning class and then
				// cached. Later changes to the owner are not seen.
				if (m_parentTable == null)
					m_parentTable = new DMTable(IUMLOperation.ParentClass, m_factory);
				return m_parentTable;
			}
			
		}
		
		/// <summary> Returns if this operation represents an index</summary>
		/// <returns> whether this operation represents an index
		/// </returns>
		public virtual bool Index
		{
			get
			{
				bool tempObject = false;
				// The comparison ignores case, so "true" and "TRUE" both count as an index.
				// getTagValue is expected to return a non-null string here, because ToUpper is
				// called on the result without a check.
				if (getTagValue(Tags_Fields.IsIndex).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()))
					tempObject = true;
				return tempObject;
			}
			
		}
		/// <summary> Returns an array of the DMColumns that this index is keyed on</summary>
		/// <returns> the DMColumns that this index is keyed on
		/// </returns>
		public virtual IUniqueIdentity[] KeyListUniqueIdentities
		{
			get
			{
				// Each identity is built from the same ordering that KeyList produces. A null
				// entry in KeyList is passed on to the factory unchanged.
				System.String[] keys = KeyList;
				IUniqueIdentity[] result = new IUniqueIdentity[keys.Length];
				for (int i = 0; i < result.Length; i++)
				{
					result[i] = UniqueIdentityFactory.createUniqueIdentity(keys[i]);
				}
				return result;
			}
			
		}
		/// <summary> Returns the key list that is built the dependencies of this index</summary>
		/// <returns> the the key list that is built the dependencies of this index
		/// </returns>
		public virtual System.String[] KeyList
		{
			get
			{
				// Dependencies to key columns are the primary source of the key list. The
				// comma-separated KeyList tag is read only when the operation has no dependencies.
				com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLDependencyRelation[] deps = IUMLOperation.Dependencies;
				int size = deps.Length;
				System.String[] keylist = new System.String[size];
				if (size > 0)
				{
					try
					{
						int i = 0;
						for (i = 0; i < size; i++)
						{
							// A key order is 1-based, so it is placed at slot ko - 1. A missing or
							// empty KeyOrder tag gives 0, and 0 or a value above the dependency
							// count is not placed, which leaves that slot null.
							int ko = getKeyOrder(deps[i]);
							if (ko > 0 && ko <= size)
							{
								keylist[ko - 1] = deps[i].Supplier.UniqueId;
							}
						}
						
						// Any null slot means the stored orders were missing, out of range or
						// duplicated. For example, with three dependencies ordered 1, 1, 3, slot 2
						// stays null.
						bool gotNoOrder = false;
						for (i = 0; i < size && !gotNoOrder; i++)
						{
							if (keylist[i] == null)
							{
								gotNoOrder = true;
							}
						}
						
						// When the orders cannot fill every slot, the dependency array order is
						// taken as the key order. The tags are rewritten as 1..n so that the next
						// read finds a complete order. This means a getter can change the model.
						if (gotNoOrder)
						{
							int ko = 1;
							for (i = 0; i < size; i++)
							{
								keylist[i] = deps[i].Supplier.UniqueId;
								setKeyOrder(deps[i], ko);
								ko++;
							}
						}
					}
					catch (System.IndexOutOfRangeException e)
					{
						System.Console.Out.Write(e.ToString());
					}
				}
				else
				{
					// With no dependencies the tag is split on commas. An empty tag is expected to
					// give a zero-length array.
					System.String keys = getTagValue(Tags_Fields.KeyList);
					SupportClass.Tokenizer st = new SupportClass.Tokenizer(keys, ",");
					size = st.Count;
					keylist = new System.String[size];
					try
					{
						for (int i = 0; i < size; i++)
						{
							keylist[i] = st.NextToken();
						}
					}
					catch (System.IndexOutOfRangeException e)
					{
						System.Console.Out.Write(e.ToString());
					}
				}				
				return keylist;
			}
			
		}
		/// <summary> Gets or sets the name of the using block which contains attributes that were used to create this index</summary>
		/// <returns> this using block name
		/// </returns>
		public virtual System.String UsingBlock
		{
			get
			{
				return getTagValue(Tags_Fields.UsingBlock);
			}
			
			set
			{
				setTagValue(Tags_Fields.UsingBlock, value);
			}
			
		}
		
		/// <summary> Creates a DMIndex instance with the underlying uml item</summary>
		/// <param name="anIUMLItem">- the uml item
		/// </param>
		public DMIndex(IUMLItem anIUMLItem, IUMLFactory umlFactory) : base(anIUMLItem)
		{
			m_factory = umlFactory;
		}
		
		/// <summary> Returns whether this index will be clustered or not</summary>
		/// <returns> whether this index will be clustered or not
		/// </returns>
		public virtual bool isClustered()
		{			
			TagValue tv = new TagValue();
			System.String tv1 = getTagValue(Tags_Fields.IsCluster);
			bool tv2 = tv.tagToBoolean(tv1);
			
			return tv2;
		}
		/// <summary> Sets the clustering value for this index</summary>
		/// <returns> whether the clustering value was successfully set
		/// </returns>
		/// <param name="flag">- whether or not this index will be clustered
		/// </param>
		public virtual bool setClustered(bool flag)
		{
			bool temp;
			System.String tempValue;
			if (flag)
			{
				tempValue = Constants_Fields.tv_TRUE;
				temp = setTagValue(Tags_Fields.IsCluster, tempValue);
			}
			else
			{
				tempValue = Constants_Fields.tv_FALSE;
				temp = setTagValue(Tags_Fields.IsCluster, tempValue);
			}
			return temp;
		}
		/// <summary> Returns the table space that this index will use</summary>
		/// <returns> the table space that this index will use
		/// </returns>
		public virtual System.String getTableSpace()
		{
			return getTagValue(Tags_Fields.TableSpace);
		}
		/// <summary> Sets the table space that this index will use</summary>
		/// <returns> whether the table space was successfully set
		/// </returns>
		/// <param name="tableSpace">- the name of the table space this index will use
		/// </param>
		public virtual bool setTableSpace(System.String tableSpace)
		{
			return setTagValue(Tags_Fields.TableSpace, tableSpace);
		}
		
		/// <summary> Returns the fill factor for this index</summary>
		/// <returns> the fill factor for this index
		/// </returns>
		public virtual int getFillFactor()
		{
			string tempValue = getTagValue(Tags_Fields.FillFactor);
			// This call passes no fallback value, unlike getFreePage and getPieceSize.
			return new TagValue().tagToInt(tempValue);
		}
		
		/// <summary> Sets the fill factor of this index</summary>
		/// <returns> whether the fill factor was successfully set
		/// </returns>
		/// <param name="fillFactor">- the fill factor to use for this index
		/// </param>
		public virtual bool setFillFactor(int fillFactor)
		{
			return setTagValue(Tags_Fields.FillFactor, System.Convert.ToString(fillFactor));
		}
		
		/// <summary> Adds the specified attribute to the key list of this index</summary>
		/// <param name="uniqueIdentity">- the attribute to add to the logical list of columns for the DMIndex 
		/// to use
		/// </param>
		public virtual bool addKey(IUniqueIdentity uniqueIdentity)
		{
			return this.addKey(uniqueIdentity.Identifier);
		}
		
		/// <summary> Adds the specified column to the key list of this index</summary>
		/// <param name="newKey">- the column to add to the logical list of columns for the DMIndex 
		/// to use
		/// </param>
		public virtual bool addKey(System.String newKey)
		{
			// Keys are appended as a comma-separated list, with no separator before the first key.
			// For example, "" + "A" gives "A", and then "A" + "B" gives "A,B". A key is added even
			// if it is already in the list, so duplicates are kept.
			System.String keys = getTagValue(Tags_Fields.KeyList);
			if (keys.Length > 0)
			{
				keys += ",";
			}
			keys += newKey;
			return setTagValue(Tags_Fields.KeyList, keys);
		}
		
		/// <summary> Adds the specified attribute to the key list of this index</summary>
		/// <param name="uniqueIdentity">- the attribute to add to the logical list of columns for the DMIndex 
		/// to use
		/// </param>
		public virtual bool addKey(IUniqueIdentity uniqueIdentity, int ordinalPosition)
		{
			return this.addKey(uniqueIdentity.Identifier, ordinalPosition);
		}
		
		/// <summary> Adds the specified column to the key list of this index
		/// and sets the order position
		/// </summary>
		/// <param name="newKey">- the column to add to the logical list of columns for the DMIndex 
		/// to use
		/// </param>
		public virtual bool addKey(System.String newKey, int ordinalPosition)
		{
			bool added = false;

			// find item
			IUMLItem itemSupplier = m_factory.findItemWithId(newKey);
			if (itemSupplier is IUMLAttribute)
			{
				// add dependency 
				IUMLDependencyRelation dep = IUMLOperation.addDependency("",
					(IUMLAttribute) itemSupplier);
				
				if (dep != null)
				{
						// adding from collab where stereotype transfer wouldn't happen so
						// we have to do it ourselves
						System.String stereotype = IUMLOperation.getStereotype();
						dep.setStereotype(stereotype);
						// ordinalPosition is zero-based here, while the stored key order is
						// one-based. For example, position 0 is stored as 1.
						setKeyOrder(dep,ordinalPosition+1);
						added = true;
				}
			}
			
			// add to tag of comma delimited 
			this.addKey(newKey);
			return added;
		}
		
		/// <summary> Gets the key order for an attribute in the index</summary>
		/// <param name="key"><i>input</i>  dependency attached to the operation and an attribute. 
		/// This relationship is formed
		/// when an attribute is added to the index list. The dependency hold the key order value.
		/// </param>
		public virtual int getKeyOrder(IUMLDependencyRelation key)
		{
			// 	key order on attribute   
			int keyOrder = 0;
			System.String vstr = key.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.KeyOrder);
			if (vstr != null && vstr.Length > 0)
			{
				// Int32.Parse throws on a non-numeric tag value. Only null or empty values fall
				// back to 0.
				int kot = System.Int32.Parse(vstr);
				keyOrder = kot;
			}
			return keyOrder;
		}
		
		/// <summary> Sets the key order for an attribute in the index</summary>
		/// <param name="key"><i>input</i> tagged dependency attached to the operation and an attribute. 
		/// </param>
		/// <param name="ordinalPosition"><i>input</i>
		/// the number of the column in the list of the key. This value starts at 1 for the
		/// first position. We must insure that all value are unique sequentially ascending
		/// order.
		/// </param>
		public virtual void  setKeyOrder(IUMLDependencyRelation key, int ordinalPosition)
		{
			// Nothing here checks that the stored orders stay unique or consecutive. KeyList
			// repairs the order when slots are left empty.
			key.setTagValue(Constants_Fields.str_ToolName, 
				Tags_Fields.KeyOrder, 
				System.Convert.ToString(ordinalPosition));
		}
		
		/// <summary> Removes the specified attribute from the key list of this index</summary>
		/// <param name="remKey">- the attribute to be removed from the key list</param>
		public virtual bool removeKey(System.String remKey)
		{
			bool retBoolean = true;
			// The result reports only whether a matching dependency was removed. The KeyList tag
			// is rebuilt from scratch regardless of that result.
			retBoolean = removeKeyCol(remKey);
			// The tag is cleared and then refilled from the remaining dependencies in array order.
			// An index that has only a tag list and no dependencies therefore ends up with an
			// empty tag.
			setTagValue(Tags_Fields.KeyList, "");
			com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLDependencyRelation[] deps = IUMLOperation.Dependencies;
			foreach (com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLDependencyRelation a_DEp in
				deps)
			{
				IUMLItem uml = a_DEp.Supplier;
				addKey(uml.UniqueId);
			}
			return retBoolean;
		}
		
		/// <summary> Removes a column from the UML model only</summary>
		/// <param name="remKey">- the attribute to be removed from the key list</param>
		private bool removeKeyCol(System.String remKey)
		{
			IUMLDependencyRelation[] deps = IUMLOperation.Dependencies;
			int c = 0;
			int size = deps.Length;
			bool found = false;
			bool result = false;
			// Only the first dependency whose supplier id matches is removed. If none matches, the
			// method returns false.
			for (c = 0; c < size && !found; c++)
			{
				IUMLItem uml = deps[c].Supplier;
				if (uml.UniqueId.Equals(remKey))
				{
					result = IUMLOperation.removeDependency(deps[c]);
					found = true;
				}
			}
			return result;
		}
		/// <summary> Clears the key list of this index</summary>
		public virtual void  clearKeyList()
		{
			setTagValue(Tags_Fields.KeyList, "");
			// The dependency array is fetched once before the loop, so removals during the loop do
			// not shift the indexes being walked.
			IUMLDependencyRelation[] deps = IUMLOperation.Dependencies;
			for (int c = 0; c < deps.Length; c++)
			{
				IUMLOperation.removeDependency(deps[c]);
			}
		}
		
		/// <summary> Returns whether the columns of this index are unique</summary>
		/// <returns> whether the columns of this key are unique
		/// </returns>
		public virtual bool isUnique()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.IsUnique));
		}
		/// <summary> Sets the uniqueness of this index</summary>
		/// <returns> whether the value was successfully set or not
		/// </returns>
		/// <param name="flag">- the value which this index is to be unique or not
		/// </param>
		public virtual bool setUnique(bool flag)
		{
			bool temp;
			System.String tempValue;
			if (flag)
			{
				tempValue = Constants_Fields.tv_TRUE;
				temp = setTagValue(Tags_Fields.IsUnique, tempValue);
			}
			else
			{
				tempValue = Constants_Fields.tv_FALSE;
				temp = setTagValue(Tags_Fields.IsUnique, tempValue);
			}
			return temp;
		}
		
		/// <summary> Returns the free page value for this index
		/// The free page value is the number of free pages after a page is involved with an insert operation.
		/// </summary>
		/// <returns> the free page value for this index
		/// </returns>
		public virtual int getFreePage()
		{
			// -1 is passed as the value to use when the tag is missing or unreadable.
			return new TagValue().tagToInt(getTagValue(Tags_Fields.FreePage), - 1);
		}
		
		/// <summary> Sets the free page value for this index
		/// The free page value is the number of free pages after a page is involved with an insert operation.
		/// </summary>
		/// <returns>whether the free page value was successfully set or not
		/// </returns>
		/// <param name="num">- the free page value for this index
		/// </param>
		public virtual bool setFreePage(int num)
		{
			return setTagValue(Tags_Fields.FreePage, System.Convert.ToString(num));
		}
		
		/// <summary> Gets the work space used for the GBP cache for indexes for this index
		/// This 8-KB workspace is allocated bv storage management.
		/// </summary>
		/// <returns> the work space used for the GBP cache for indexes for this index
		/// </returns>
		public virtual System.String getGBPCache()
		{
			return getTagValue(Tags_Fields.GBPCache);
		}
		
		/// <summary> Sets the work space used for the GBP cache for indexes for this index
		/// This 8-KB workspace is allocated bv storage management.
		/// </summary>
		/// <returns> whether or not the work space used for the GBP cache for indexes for this index was successfully set
		/// </returns>
		/// <param name="type">- the work space used for the GBP cache for indexes for this index
		/// </param>
		public virtual bool setGBPCache(System.String type)
		{
			return setTagValue(Tags_Fields.GBPCache, type);
		}
		
		/// <summary> Gets the 4-KB buffer pool to use where this index will be stored
		/// </summary>
		/// <returns> the 4-KB buffer pool to use where this index will be stored
		/// </returns>
		public virtual System.String getBufferPool()
		{
			return getTagValue(Tags_Fields.BufferPool);
		}
		
		/// <summary> Sets the 4-KB buffer pool to use where this index will be stored
		/// </summary>
		/// <returns> whether or not the 4-KB buffer pool was successfully set
		/// </returns>
		/// <param name="name">- the 4-KB buffer pool to use where this index will be stored
		/// </param>
		public virtual bool setBufferPool(System.String name)
		{
			return setTagValue(Tags_Fields.BufferPool, name);
		}
		
		/// <summary> Gets the close value for this index
		/// The close value indicates if the underlying VSAM data set is closed
		/// when no objects are currently using this index.
		/// </summary>
		/// <returns> the current close value used
		/// </returns>
		public virtual System.String getClose()
		{
			return getTagValue(Tags_Fields.Close);
		}
		
		/// <summary> Sets the close value for this index
		/// The close value indicates if the underlying VSAM data set is closed
		/// when no objects are currently using this index.
		/// </summary>
		/// <returns> whether or not the close value was successfully set
		/// </returns>
		/// <param name="type">- the close value for this index
		/// </param>
		public virtual bool setClose(System.String type)
		{
			return setTagValue(Tags_Fields.Close, type);
		}
		
		/// <summary> Gets the deferred mode value for this index
		/// This value indicates whether the deferred mode is being used for this index
		/// </summary>
		/// <returns> the current deferred mode value used
		/// </returns>
		public virtual System.String getDefer()
		{
			return getTagValue(Tags_Fields.Defer);
		}
		
		/// <summary> Sets the deferred mode value for this index
		/// This value indicates whether the deferred mode is being used for this index
		/// number values are: NO, LOAD, REBUILD
		/// </summary>
		/// <returns> whether or not the deferred mode value was successfully set
		/// </returns>
		/// <param name="type">- the deferred mode value
		/// </param>
		public virtual bool setDefer(System.String type)
		{
			return setTagValue(Tags_Fields.Defer, type);
		}
		
		/// <summary> Gets the copy value for this index
		/// </summary>
		/// <returns> the current copy value used
		/// </returns>
		public virtual System.String getCopy()
		{
			return getTagValue(Tags_Fields.Copy);
		}
		
		/// <summary> Sets the copy value for this index
		/// </summary>
		/// <returns> whether or not the copy value was successfully set        
		/// </returns>
		/// <param name="type">- the copy value
		/// </param>
		public virtual bool setCopy(System.String type)
		{
			return setTagValue(Tags_Fields.Copy, type);
		}
		
		/// <summary> Gets the piece size value for this index
		/// The piece size value represents VSAM linear data space database data and index pieces;
		/// It correspond to AMOUNT of the PIECESIZE keyword value.
		/// </summary>
		/// <returns> the current piece size value used
		/// </returns>
		public virtual int getPieceSize()
		{			
			// -1 is passed as the value to use when the piece size tag is missing or unreadable.
			return new TagValue().tagToInt(getTagValue(Tags_Fields.PieceSize), - 1);
		}
		
		/// <summary> Sets the piece size value for this index
		/// The piece size value represents VSAM linear data space database data and index pieces.
		/// It correspond to AMOUNT of the PIECESIZE keyword value.
		/// </summary>
		/// <returns> whether or not piece size value was successfully set        
		/// </returns>
		/// <param name="num">- the piece size value
		/// </param>
		public virtual bool setPieceSize(int num)
		{
			return setTagValue(Tags_Fields.PieceSize, System.Convert.ToString(num));
		}
		
		/// <summary> Gets the piece size type value for this index
		/// The piece size type value indicates which kind of database (index/data) VSAM data space (LDS dataset)
		/// that the piece size value (AMOUNT) apply for
		/// </summary>
		/// <returns> the current piece size value used
		/// </returns>
		public virtual System.String getPieceSizeType()
		{
			return getTagValue(Tags_Fields.PieceSizeType);
		}
		
		/// <summary> Sets the piece size type value for this index
		/// The piece size type value indicates which kind of database (index/data) VSAM data space (LDS dataset)
		/// that the piece size value (AMOUNT) apply for
		/// </summary>
		/// <returns> whether or not piece size type value was successfully set        
		/// </returns>
		/// <param name="type">- the piece size type value
		/// </param>
		public virtual bool setPieceSizeType(System.String type)
		{
			return setTagValue(Tags_Fields.PieceSizeType, type);
		}
		
		/// <summary> Gets the cluster block for this index
		/// </summary>
		/// <returns> the cluster block of this index
		/// </returns>
		public virtual System.String getClusterBlock()
		{
			return getTagValue(Tags_Fields.ClusterBlock);
		}
		/// <summary> Sets the cluster block for this index
		/// </summary>
		/// <returns> whether or not the cluster block was successfully set
		/// </returns>
		/// <param name="str">- the cluster block of this index
		/// </param>
		public virtual bool setClusterBlock(System.String str)
		{
			return setTagValue(Tags_Fields.ClusterBlock, str);
		}
		
	}
}
