using com.rational.rose.dm.core.feature.invocation.construction.iterators;

namespace com.rational.rose.dm.core.collaboration.model.core.@extension.compare
{
	
	public class SyncItem: ISyncItem
	{
		internal int numberOfChild = 0;
        
		private string name = null;
        
		/** The child sync items of this object. */
		private ISyncItem[] syncItems = null;
        
		/** Indicates the sync item has data to show. ie sync summary is different. */
		bool hasDetails_Renamed_Field = false;
        
		/** Indicates the sync item has data to show. ie sync summary is different. */
		bool hasData_Renamed_Field = false;
        
		/** Indicates this object has children */
		bool hasChild_Renamed_Field = false;
        
		/// <summary>
		/// Model-side and database-side values of the compared entry.
		/// </summary>
		private string dmValue = null;
		private string dbValue = null;
        
		/** Indicate change has been made to this object. */
		private sbyte actionType;
        
		/** Parent sync item */
		private ISyncItem parentSyncItem = null;
        
		/** Type of attributes changed, DM_ALL, AI_PROPERTIES, DM_ATTRIBUTES, FOREIGN_KEY */
		private int attributeType;
        
		/** Given name of the table that this sync item is using */
		private string tableName = null;
        
		/** Given name of the stored procedure package that this sync item is using */
		private string sppName = null;
        
		/** Given name of the view that this sync item is using */
		private string viewName = null;
        
		/** Flag to indicate whether a delete of the table has been processed or not. */
		private bool tableDeleteProcessed = false;
        
		/** Flag to indicate whether an ignore of the table has been processed or not. */
		private bool tableIgnoreProcessed = false;
        
		/** Shorten name of the component */
		private string shortenName = null;
        
		/** Shorten name of the table that this sync item is using */
		private string shortTableName = null;
        
		/** Shorten name of the view that this sync item is using */
		private string shortViewName = null;
        
		/** Shorten name of the stored procedure package that this sync item is using */
		private string shortSPPName = null;
		
		public SyncItem(string name)
		{
			// Both constructors start with the same action and attribute type. That attribute type
			// is not 0, so setting Action clears no flags until AttributeType is set to 0.
			actionType = 4;
			attributeType = 68;
			this.name = name;
		}
		
		public SyncItem()
		{
			actionType = 4; 
			attributeType = 68;
			// Name is non-null here, whereas the other constructor stores its argument as given,
			// null included.
			name = "";
		}
		
		public virtual bool hasDetails()
		{
			return hasDetails_Renamed_Field;
		}
		
		public virtual bool hasData()
		{
			return hasData_Renamed_Field;
		}
		
		public virtual bool hasChild()
		{
			return hasChild_Renamed_Field;
		}

        /// <summary>
        /// Always false at this level; a subclass that supports mapping overrides it.
        /// </summary>
        public virtual bool map(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn ci)
		{
			return false;
		}
		
		public virtual bool unMap()
		{
			return false;
		}
		
		public virtual string Name
		{
			get
			{
				return name;
			}
			
			set
			{
				name = value;
			}
			
		}
		
		/// <summary>
		/// Write-only; the flag is read back through hasDetails(). HasData and HasChild work the
		/// same way.
		/// </summary>
		public virtual bool HasDetails
		{
			set
			{				
				hasDetails_Renamed_Field = value;
			}
			
		}
		
		public virtual bool HasData
		{
			set
			{				
				hasData_Renamed_Field = value;
			}
			
		}
		
		public virtual bool HasChild
		{
			set
			{				
				hasChild_Renamed_Field = value;
			}
			
		}
		
		public virtual sbyte Action
		{
			get
			{
				return actionType;
			}
			set
			{
				actionType = value;
				// The two flags are cleared only when AttributeType is 0; for any other type they
				// keep their values. Both writes go through the virtual properties, so any
				// overrides run.
				if (AttributeType == 0)
				{
					TableDeleteProcessed = false;
					TableIgnoreProcessed = false;
				}
			}
		}
		
		public virtual int AttributeType
		{
			get
			{
				return attributeType;
			}
			set
			{
				attributeType = value;
			}
		}
		
		public virtual string Details
		{
			get
			{
				// Null at this level; callers must allow for it.
				return null;
			}
			
		}
		
		/// <summary>
		/// Stored as set; it is not derived from HasChild or kept in step with it.
		/// </summary>
		public virtual int NumberOfChild
		{
			get
			{
				return numberOfChild;
			}
			set
			{
				numberOfChild = value;
			}
		}
		
		public virtual string DMValue
		{
			set
			{
				dmValue = value;
			}
			
			get
			{
				return dmValue;
			}
			
		}
		
		public virtual string DBValue
		{
			set
			{
				dbValue = value;
			}
			
			get
			{
				return dbValue;
			}
			
		}

        public virtual ISyncItem Parent
		{
			get
			{
				return parentSyncItem;
			}
			// Only this link is stored; the parent's children are not updated.
			set
			{
				parentSyncItem = value;
			}
		}
		
		public virtual ColumnIterator MappingColumnCandidates
		{
			get
			{
				// Null at this level; callers must allow for it.
				return null;
			}
			
		}
		
		public virtual string TableName
		{
			set
			{
				tableName = value;
			}
			get
			{
				return tableName;
			}
		}
		
		public virtual string StoredProcedurePackageName
		{
			set
			{
				sppName = value;
			}
			
			get
			{
				return sppName;
			}
			
		}
		
		public virtual string ViewName
		{
			set
			{
				viewName = value;
			}
			
			get
			{
				return viewName;
			}
			
		}
		
		public virtual string ShortenName
		{
			set
			{
				shortenName = value;
			}
			
			get
			{
				return shortenName;
			}
			
		}
		
		public virtual string ShortenTableName
		{
			set
			{
				shortTableName = value;
			}
			
			get
			{
				return shortTableName;
			}
			
		}
		
		public virtual string ShortenStoredProcedurePackageName
		{
			set
			{
				shortSPPName = value;
			}
			
			get
			{
				return shortSPPName;
			}
			
		}
		
		public virtual string ShortenViewName
		{
			set
			{
				shortViewName = value;
			}
			
			get
			{
				return shortViewName;
			}
			
		}
		
		public virtual bool TableDeleteProcessed
		{
			set
			{
				tableDeleteProcessed = value;
			}
			
			get
			{
				return tableDeleteProcessed;
			}
			
		}
		
		public virtual bool TableIgnoreProcessed
		{
			set
			{
				tableIgnoreProcessed = value;
			}
			
			get
			{
				return tableIgnoreProcessed;
			}
		}
	}
}
