/*
 * Wraps a UML component as a table space in a data model, keeping nearly every setting as a string
 * tag value read and written through DMItem's getTagValue and setTagValue. Numeric settings are
 * stored as decimal strings; the property forms convert them back with a -1 fallback passed to
 * tagToInt, while the getters for extent, prefetch and page size use Int32.Parse. Containers are
 * kept in one comma-joined tag that addContainer appends to and removeContainer rebuilds. The
 * owning database is linked by its identifier in the DatabaseId tag and resolved back through the
 * shared m_factory, while the Controlled, Loaded, Locked and Modifiable flags come straight from
 * the component.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	/// <OnRse-MetaData>
	/// <MetaDataElements>
	/// <DescriptionInfo classSource="true" javaFile="b_DMTableSpaceClass.java">This class is one component of the IDMTableSpace interface.
	/// It provides the modeler abilities to modify the underlying
	/// model using item types. (e.g. database, table, stored procedure, etc.).
	/// </DescriptionInfo>
	/// </MetaDataElements>
	/// </OnRse-MetaData>
	public class DMTableSpace:DMItem, IDMTableSpace
	{
		public virtual IUMLComponent IUMLComponent
		{
			get
			{
				return (IUMLComponent) UMLItem;
			}
			
		}
		public virtual IDMDatabase Database
		{
			get
			{
				// Looks the stored id up through the factory; when the id is non-empty and no live
				// item matches, a removed object held by the factory is tried by comparing the id
				// with its UniqueId, so an item the factory reports as removed can still be
				// returned.
				System.String id = getDatabaseId();
				IUMLItem umlItem = m_factory.findItemWithId(id);
				if (id.Length > 0)
				{
					if (umlItem != null)
						return new DMDatabase(umlItem, m_factory);
					if (m_factory.hasRemovedObject())
					{
						IUMLItem removedItem = m_factory.getRemovedObject();
						if (id.Equals(removedItem.UniqueId))
							return new DMDatabase(removedItem, m_factory);
					}
				}
				// Falls through to a wrapper around null rather than returning null, so callers
				// get a DMDatabase object even when the tag is empty or nothing matches.
				return new DMDatabase(null, m_factory);
			}
			
			set
			{
				// Writes the same DatabaseId tag that getDatabaseId and setDatabaseId use, storing
				// the identifier string of the database's unique identity.
				setTagValue(Tags_Fields.DatabaseId, value.UniqueId.Identifier);
			}
			
		}
		public virtual System.String[] ContainerList
		{
			get
			{
				System.String containerList = getTagValue(Tags_Fields.ContaineryList);
				// Splits the comma-joined tag built by addContainer; for example "C1,C2" yields a
				// two-element array.
				SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(containerList, ",");
				int sz = tokenizer.Count;
				System.String[] container = new System.String[sz];
				try
				{
					for (int ix = 0; ix < sz; ix++)
						container[ix] = tokenizer.NextToken();
				}
				catch (System.IndexOutOfRangeException e)
				{
					// An IndexOutOfRangeException from the tokenizer is written to standard output
					// and the array built so far is returned, with any unfilled slots left null.
					System.Console.Out.Write(e.ToString());
				}
				return container;
			}
			
		}
		public virtual bool TableSpace
		{
			get
			{
				TagValue tagValue = new TagValue();
				return tagValue.tagToBoolean(getTagValue(Tags_Fields.IsTableSpace));
				
			}
			
		}
		public virtual System.String UsingBlock
		{
			get
			{
				return getTagValue(Tags_Fields.UsingBlock);
			}
			
			set
			{
				
				setTagValue(Tags_Fields.UsingBlock,value);
			}
			
		}
		public virtual int FreePage
		{
			get
			{
				TagValue tagValue = new TagValue();
				// Passes -1 as the fallback value to tagToInt; the other integer properties below
				// follow the same pattern.
				return tagValue.tagToInt(getTagValue(Tags_Fields.FreePage), -1);
			}
			
			set
			{
				
				// Stored as the decimal string from ToString, the form the getter converts back.
				setTagValue(Tags_Fields.FreePage,value.ToString());
			}
			
		}
		public virtual int PctFree
		{
			get
			{
				TagValue tagValue = new TagValue();
				return tagValue.tagToInt(getTagValue(Tags_Fields.PctFree), -1);
			}
			
			set
			{
				
				setTagValue(Tags_Fields.PctFree,value.ToString());
			}
			
		}
		public virtual bool MemberCluster
		{
			get
			{
				TagValue tagValue = new TagValue();
				return tagValue.tagToBoolean(getTagValue(Tags_Fields.IsMemberCluster));
			}
			
			set
			{
				
				if (value)
					setTagValue(Tags_Fields.IsMemberCluster, Constants_Fields.tv_TRUE);
				else
					setTagValue(Tags_Fields.IsMemberCluster, Constants_Fields.tv_FALSE);
			}
			
		}
		public virtual int DSSize
		{
			get
			{
				TagValue tagValue = new TagValue();
				return tagValue.tagToInt(getTagValue(Tags_Fields.DSSize), -1);
			}
			
			set
			{
				
				setTagValue(Tags_Fields.DSSize,value.ToString());
			}
			
		}
		public virtual int NumParts
		{
			get
			{
				TagValue tagValue = new TagValue();
				return tagValue.tagToInt(getTagValue(Tags_Fields.NumParts), -1);
			}
			
			set
			{
				
				setTagValue(Tags_Fields.NumParts,value.ToString());
			}
			
		}
		public virtual System.String PartitionList
		{
			get
			{
				return getTagValue(Tags_Fields.PartitionList);
			}
			
			set
			{
				
				setTagValue(Tags_Fields.PartitionList,value);
			}
			
		}
		public virtual bool PartsMemberCluster
		{
			get
			{
				TagValue tagValue = new TagValue();
				return tagValue.tagToBoolean(getTagValue(Tags_Fields.IsPartsMemberCluster));
			}
			
			set
			{
				
				if (value)
					setTagValue(Tags_Fields.IsPartsMemberCluster, Constants_Fields.tv_TRUE);
				else
					setTagValue(Tags_Fields.IsPartsMemberCluster, Constants_Fields.tv_FALSE);
			}
			
		}
		public virtual int SegSize
		{
			get
			{
				TagValue tagValue = new TagValue();
				return tagValue.tagToInt(getTagValue(Tags_Fields.SegSize), -1);
			}
			
			set
			{
				
				setTagValue(Tags_Fields.SegSize,value.ToString());
			}
			
		}
		public virtual int MaxRows
		{
			get
			{
				TagValue tagValue = new TagValue();
				return tagValue.tagToInt(getTagValue(Tags_Fields.MaxRows), -1);
			}
			
			set
			{
				
				setTagValue(Tags_Fields.MaxRows,value.ToString());
			}
			
		}
		public virtual bool Controlled
		{
			get
			{
				// The four state flags below are read from the underlying UML component, not from
				// tag values, so setting tags does not change them.
				return IUMLComponent.Controlled;
			}
			
		}
		public virtual bool Loaded
		{
			get
			{
				return IUMLComponent.Loaded;
			}
			
		}
		public virtual bool Locked
		{
			get
			{
				return IUMLComponent.Locked;
			}
			
		}
		public virtual bool Modifiable
		{
			get
			{
				return IUMLComponent.Modifiable;
			}
			
		}
		/// <summary> The factory attribute of the DMTableSpace object</summary>
		/// <seealso cref="IDMFactory">
		/// </seealso>
		public IUMLFactory m_factory = null;
		
		public DMTableSpace(IUMLItem anIUMLItem, IUMLFactory umlFactory):base(anIUMLItem)
		{
			m_factory = umlFactory;
		}
		public virtual System.String getDatabaseId()
		{
			System.String id = getTagValue(Tags_Fields.DatabaseId);
			return id;
		}
		public virtual bool setDatabaseId(System.String databaseId)
		{
			return setTagValue(Tags_Fields.DatabaseId, databaseId);
		}
		public virtual bool addContainer(System.String newContainer)
		{
			System.String containerList = getTagValue(Tags_Fields.ContaineryList);
			// Adds a comma only when the list already has content, so an empty tag plus "C1"
			// becomes "C1" and "C1" plus "C2" becomes "C1,C2"; no duplicate check is made.
			if (containerList.Length > 0)
				containerList += ",";
			containerList += newContainer;
			return setTagValue(Tags_Fields.ContaineryList, containerList);
		}
		public virtual bool removeContainer(System.String remContainer)
		{
			bool status = true;
			// Reads the parsed list before clearing, since clearContainerList empties the tag the
			// array is built from.
			System.String[] containerList = ContainerList;
			clearContainerList();
			// Re-appends every entry that differs from remContainer ignoring case, so removing
			// "c2" from "C1,C2,C3" leaves "C1,C3"; status turns false whenever an entry matched
			// and stays true when none did.
			for (int ix = 0; ix < containerList.Length; ix++)
				if (!containerList[ix].ToUpper().Equals(remContainer.ToUpper()))
					addContainer(containerList[ix]);
				else
					status = false;
			return status;
		}
		/// <summary> This method should only be performed on the "storage" archive when
		/// working with the dmDataComponent. Take careful consideration
		/// when using this method.
		/// </summary>
		public virtual void  clearContainerList()
		{
			setTagValue(Tags_Fields.ContaineryList, "");
		}
		public virtual void  setBaseTagValues()
		{
			Stereotype = Constants_Fields.stereotype_TableSpace;
			// Marks the component with the table space stereotype and the dmItem and IsTableSpace
			// tags, the last of which TableSpace reads back through tagToBoolean.
			setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			setTagValue(Tags_Fields.IsTableSpace, Constants_Fields.tv_TRUE);
		}
		public virtual System.String getTableSpaceType()
		{
			return getTagValue(Tags_Fields.TableSpaceType);
		}
		public virtual bool setTableSpaceType(System.String tableSpaceType)
		{
			return setTagValue(Tags_Fields.TableSpaceType, tableSpaceType);
		}
		public virtual bool isDefault()
		{
			TagValue tagValue = new TagValue();
			return (tagValue.tagToBoolean(getTagValue(Tags_Fields.IsDefault)));
		}
		public virtual bool setDefault(bool flag)
		{
			bool status;
			if (flag)
				status = setTagValue(Tags_Fields.IsDefault, Constants_Fields.tv_TRUE);
			else
				status = setTagValue(Tags_Fields.IsDefault, Constants_Fields.tv_FALSE);
			return status;
		}
		public virtual System.String getDefine()
		{
			return getTagValue(Tags_Fields.Define);
		}
		public virtual void  setDefine(System.String define)
		{
			setTagValue(Tags_Fields.Define, define);
		}
		public virtual System.String getLog()
		{
			return getTagValue(Tags_Fields.Log);
		}
		public virtual void  setLog(System.String log)
		{
			setTagValue(Tags_Fields.Log, log);
		}
		public virtual void  setGbpCache(System.String gbpCache)
		{
			setTagValue(Tags_Fields.GbpCache, gbpCache);
		}
		public virtual System.String getGbpCache()
		{
			return getTagValue(Tags_Fields.GbpCache);
		}
		public virtual void  setTrackMod(System.String trackMod)
		{
			setTagValue(Tags_Fields.TrackMod, trackMod);
		}
		public virtual System.String getTrackMod()
		{
			return getTagValue(Tags_Fields.TrackMod);
		}
		public virtual void  setLockSize(System.String lockSize)
		{
			setTagValue(Tags_Fields.LockSize, lockSize);
		}
		public virtual System.String getLockSize()
		{
			return getTagValue(Tags_Fields.LockSize);
		}
		public virtual void  setLockMax(System.String lockMax)
		{
			setTagValue(Tags_Fields.LockMax, lockMax);
		}
		public virtual System.String getLockMax()
		{
			return getTagValue(Tags_Fields.LockMax);
		}
		public virtual void  setClose(System.String close)
		{
			setTagValue(Tags_Fields.Close, close);
		}
		public virtual System.String getClose()
		{
			return getTagValue(Tags_Fields.Close);
		}
		public virtual void  setCompress(System.String compress)
		{
			setTagValue(Tags_Fields.Compress, compress);
		}
		public virtual System.String getCompress()
		{
			return getTagValue(Tags_Fields.Compress);
		}
		public virtual void  setEncoding(System.String encoding)
		{
			setTagValue(Tags_Fields.Encoding, encoding);
		}
		public virtual System.String getEncoding()
		{
			return getTagValue(Tags_Fields.Encoding);
		}
		public virtual void  setLockPart(System.String lockPart)
		{
			setTagValue(Tags_Fields.LockPart, lockPart);
		}
		public virtual System.String getLockPart()
		{
			return getTagValue(Tags_Fields.LockPart);
		}
		public virtual System.String getBufferPool()
		{
			return getTagValue(Tags_Fields.BufferPool);
		}
		public virtual bool setBufferPool(System.String bufferPool)
		{
			return setTagValue(Tags_Fields.BufferPool, bufferPool);
		}
		public virtual int getExtentSize()
		{
			// Int32.Parse throws a FormatException on an empty or non-numeric tag, unlike the -1
			// fallback of the integer properties above; the prefetch and page size getters behave
			// the same way.
			return System.Int32.Parse(getTagValue(Tags_Fields.ExtentSize));
		}
		public virtual bool setExtentSize(int extentSize)
		{
			// Written as a decimal string so getExtentSize can parse it back.
			return setTagValue(Tags_Fields.ExtentSize, extentSize.ToString());
		}
		public virtual int getPrefetchSize()
		{
			return System.Int32.Parse(getTagValue(Tags_Fields.PrefetchSize));
		}
		public virtual bool setPrefetchSize(int prefetchSize)
		{
			return setTagValue(Tags_Fields.PrefetchSize, prefetchSize.ToString());
		}
		public virtual int getPageSize()
		{
			return System.Int32.Parse(getTagValue(Tags_Fields.PageSize));
		}
		public virtual bool setPageSize(int pageSize)
		{
			return setTagValue(Tags_Fields.PageSize, pageSize.ToString());
		}
		public virtual System.String getManagedBy()
		{
			return getTagValue(Tags_Fields.ManagedBy);
		}
		public virtual bool setManagedBy(System.String managedBy)
		{
			return setTagValue(Tags_Fields.ManagedBy, managedBy);
		}
	}
}
