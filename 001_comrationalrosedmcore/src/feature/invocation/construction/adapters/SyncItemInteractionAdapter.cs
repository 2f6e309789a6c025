/*
 * Adapts an ISyncItem to the ISyncItemInteraction interface. Name, details and data checks pass
 * straight through to the wrapped item. AttributeType and SyncAction clamp the item's values to
 * fixed ranges, and ModelValue and DatabaseValue turn nulls and line breaks into a trimmed
 * single-line string. Mapping, commit, abort, comment and name-length members do nothing with the
 * item and return fixed values.
 */
using System;
using ISyncItem = com.rational.rose.dm.core.collaboration.model.core.extension.compare.ISyncItem;
using IColumnIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IColumnIterator;
using IColumnInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction;
using IStoredProcedureInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IStoredProcedureInteraction;
using ISyncItemInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ISyncItemInteraction;
using ITableInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	public sealed class SyncItemInteractionAdapter : ISyncItemInteraction
	{
		/// <summary>
		/// Serves both as the highest attribute type passed through and as the value returned for
		/// anything out of range.
		/// </summary>
		private const int NO_ATTRIBUTE_TYPE = 68;
		private const int MAX_SYNC_ACTION = 4;

		public bool ShortenNameEngine
		{
			get
			{
				return true;
			}	    
		}
		public System.String Name
		{
			get
			{
				return m_syncItem.Name;
			}
			
			set
			{
				m_syncItem.Name = value;
			}	        
		}
		public ISyncItem SyncItem
		{
			get
			{
				return m_syncItem;
			}
			
		}
		public int AttributeType
		{
			get
			{
				int mdk = m_syncItem.AttributeType;
				int rmk = NO_ATTRIBUTE_TYPE;
				// Values from 0 to 68 pass unchanged; anything else becomes 68, so -1 gives 68 and
				// 5 gives 5.
				if (mdk >= 0 && mdk <= NO_ATTRIBUTE_TYPE)
					rmk = mdk;
				
				return rmk;
			}
			
		}
		public int SyncAction
		{
			get
			{
				sbyte syncAction = m_syncItem.Action;
				int getAction = 0;
				// Actions outside 0..4 read as 0, so a stored 7 is reported as 0.
				if (syncAction >= 0 && syncAction <= MAX_SYNC_ACTION)
					getAction = syncAction;
				return getAction;
			}
			
			set
			{
				sbyte setSyncAction = 0;
				// Out-of-range values are stored as 0 instead of being rejected, so setting 9
				// writes 0 to the item.
				if (value >= 0 && value <= MAX_SYNC_ACTION)
					setSyncAction = (sbyte) value;
				m_syncItem.Action = setSyncAction;
			}
			
		}
		public System.String Details
		{
			get
			{
				return m_syncItem.Details;
			}
			
		}
		public System.String ModelValue
		{
			get
			{
				System.String modelValue = m_syncItem.DMValue;
				if (modelValue == null)
					modelValue = "";
				// Each CR and LF becomes a space before trimming, so "a\r\nb " becomes "a  b",
				// with two inner spaces.
				modelValue = modelValue.Replace('\n', ' ').Replace('\r', ' ');
				modelValue = modelValue.Trim();
				return modelValue;
			}
			
		}
		public System.String DatabaseValue
		{
			get
			{
				System.String databaseValue = m_syncItem.DBValue;
				if (databaseValue == null)
					databaseValue = "";
				// Same normalisation as ModelValue: null becomes "", and "x\n" becomes "x".
				databaseValue = databaseValue.Replace('\n', ' ').Replace('\r', ' ');
				databaseValue = databaseValue.Trim();
				return databaseValue;
			}
			
		}
		public IColumnIterator MappingColumnCandidates
		{
			get
			{
				// No candidate columns are offered; callers get null, not an empty iterator.
				return null;
			}
			
		}
		public System.String Comment
		{
			get
			{
				return "";
			}
			
			// Assigned comments are discarded, so the getter still returns "".
			set
			{
				
			}		        
		}
		public System.String ShortenName
		{
			get
			{
				return "";
			}
			
			set
			{
				
			}	        
		}
        
		private ISyncItem m_syncItem;

		/// <summary> Class constructor
		/// 
		/// </summary>
		public SyncItemInteractionAdapter(ISyncItem syncItem)
		{
			m_syncItem = syncItem;
		}

		public System.String getName()
		{
			return m_syncItem.Name;
		}

		public void setName(System.String name)
		{
			m_syncItem.Name = name;
		}

		public bool hasDetails()
		{
			return m_syncItem.hasDetails();
		}

		public bool hasData()
		{
			return m_syncItem.hasData();
		}

		/// <summary>
		/// The column argument is ignored and false is always returned, so no mapping is recorded
		/// on the item.
		/// </summary>
		public bool map(IColumnInteraction columnInteraction)
		{
			bool notMapped = false;
			return notMapped;
		}
		public bool unMap()
		{
			bool notUnmapped = false;
			return notUnmapped;
		}

		public bool abort()
		{
			bool notAbortable = false;
			return notAbortable;
		}
		/// <summary>
		/// Like abort, this returns false without touching the wrapped item.
		/// </summary>
		public bool commit()
		{
			bool notCommitable = false;
			return notCommitable;
		}
		/// <summary>
		/// Both length queries report 0, while queryNameLengthValid always reports true.
		/// </summary>
		public int queryMaxNameLength()
		{
			return 0;
		}

		public int queryMaxCommentLength()
		{
			return 0;
		}

		public bool queryNameLengthValid()
		{
			return true;
		}
	}
}
