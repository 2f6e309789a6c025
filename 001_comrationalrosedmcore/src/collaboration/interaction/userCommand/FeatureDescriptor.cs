/*
 * Describes one requested feature: an entity code, an operation code, the application it runs in
 * and, optionally, the items it acts on plus extra invocation info. Command handlers build one,
 * attach operands with setOperands and pass it on. getOperands and RoseApplication turn the
 * wrapped items and application back into their underlying Rose objects. ToString maps each code
 * through a switch to a resource ID and loads both strings to form a readable label.
 */
using System;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	internal class FeatureDescriptor:IFeatureDescriptorEx, IFeatureDescriptor
	{
		/// <summary>
		/// Optional extra data for the invocation; it stays null until setAdditionalInvocationInfo
		/// is called.
		/// </summary>
		private IAdditionalInvocationInfo m_additionalInfo = null;
		private int m_entityType;
		private int m_operation;
		private IDataModelerApplication m_roseApp;
		/// <summary>
		/// Items the feature acts on; null until setOperands stores them, and getOperands reports
		/// null while it is null.
		/// </summary>
		private IDataModelerItem[] m_operands = null;
		public virtual int EntityType
		{
			get
			{
				return m_entityType;
			}
			
		}
		public virtual int Operation
		{
			get
			{
				return m_operation;
			}
			
		}
		public virtual System.Object RoseApplication
		{
			get
			{
				// Unwraps to the underlying Rose application object, so it needs the non-null
				// application given to the constructor.
				return m_roseApp.toRoseApplication();
			}
			
		}
		public virtual IDataModelerApplication DataModelerApplication
		{
			get
			{
				return m_roseApp;
			}
			
		}
		public virtual IDataModelerItem[] DataModelerItems
		{
			get
			{
				return m_operands;
			}
			
		}

		public FeatureDescriptor(IDataModelerApplication roseApp, int entityType, int entityOperation)
		{
			m_roseApp = roseApp;
			m_entityType = entityType;
			m_operation = entityOperation;
		}
		/// <summary>
		/// Builds "operation - entity" from resource strings. Example: operation 32 with entity 14
		/// gives the EDIT_OPERATION string, then " - ", then the TABLE_ENTITY string. Only a
		/// missing manifest resource is caught, and in that case a fixed fallback text is returned
		/// instead.
		/// </summary>
		public override System.String ToString()
		{
			String entityResourceID = lookupEntityResourceID();
			String opResourceID = lookupOperationResourceID();
			String featureDescription;
			try 
			{
				ResourceLoader resourceLoader = com.rational.rose.dm.core.collaboration.interaction.AddInInfo.queryAddInInfo().queryResourceLoader();
				featureDescription = resourceLoader.queryString(opResourceID);
				featureDescription = featureDescription + " - " + resourceLoader.queryString(entityResourceID);
			}
			catch (System.Resources.MissingManifestResourceException )
			{
				featureDescription = "?Unable to provide feature description!";
			}
			
			return featureDescription;
		}
		public virtual IAdditionalInvocationInfo getAdditionalInvocationInfo()
		{
			return m_additionalInfo;
		}
		/// <summary>
		/// Returns a new Object[] holding each operand's toRoseItem() result in the same order, or
		/// null when no operands are set; an empty operand array gives an empty result, not null.
		/// </summary>
		public virtual Object getOperands()
		{
			Object operands;
			if (m_operands == null)
			{
				operands = null;
			}
			else
			{
				int len = m_operands.Length;
				Object[] opers = new Object[len];
				for (int i = 0; i < len; i++)
					opers[i] = m_operands[i].toRoseItem();
				
				operands = opers;
			}
			return operands;
		}
		public virtual void  setAdditionalInvocationInfo(IAdditionalInvocationInfo additionalInfo)
		{
			m_additionalInfo = additionalInfo;
		}
		/// <summary>
		/// A null operand is ignored and any earlier operands stay in place; otherwise the operand
		/// replaces them as a one-element array.
		/// </summary>
		public virtual void  setOperands(IDataModelerItem operand)
		{
			if (operand != null)
			{
				m_operands = new IDataModelerItem[1];
				m_operands[0] = operand;
			}
		}
		/// <summary>
		/// Stores the caller's array itself rather than a copy, so later changes to it show through
		/// getOperands; passing null clears the operands.
		/// </summary>
		public virtual void  setOperands(IDataModelerItem[] operands)
		{
			m_operands = operands;
		}
		~FeatureDescriptor()
		{
			m_roseApp = null;
		}
		/// <summary>
		/// Codes 1, 5 and 8 all share the relationship entry, and any code not listed gives null.
		/// </summary>
		private System.String lookupEntityResourceID()
		{
			String resourceID;
			switch (m_entityType)
			{
				
				case 3: 
					resourceID = ResourceIDs_Fields.COLUMN_ENTITY;
					break;
				
				case 2: 
					resourceID = ResourceIDs_Fields.CHECK_CONSTRAINT_ENTITY;
					break;
				
				case 4: 
					resourceID = ResourceIDs_Fields.DATABASE_ENTITY;
					break;
				
				case 7: 
					resourceID = ResourceIDs_Fields.INDEX_ENTITY;
					break;
				
				case 61447: 
					resourceID = ResourceIDs_Fields.MULTIPLE_TYPES_OF_ENTITIES;
					break;
				
				case 61444: 
					resourceID = ResourceIDs_Fields.OM_CLASS_ENTITY;
					break;
				
				case 61446: 
					resourceID = ResourceIDs_Fields.OM_PACKAGE_ENTITY;
					break;
				
				case 9: 
					resourceID = ResourceIDs_Fields.PACKAGE_ENTITY;
					break;
				
				case 1: 
				case 5: 
				case 8: 
					resourceID = ResourceIDs_Fields.RELATIONSHIP_ENTITY;
					break;
				
				case 10: 
					resourceID = ResourceIDs_Fields.RELATIONSHIP_ROLE_ENTITY;
					break;
				
				case 11: 
					resourceID = ResourceIDs_Fields.SCHEMA_ENTITY;
					break;
				
				case 12: 
					resourceID = ResourceIDs_Fields.SCHEMA_ROOT_ENTITY;
					break;
				
				case 13: 
					resourceID = ResourceIDs_Fields.SCRIPT_ENTITY;
					break;
				
				case 14: 
					resourceID = ResourceIDs_Fields.TABLE_ENTITY;
					break;
				
				case 15: 
					resourceID = ResourceIDs_Fields.TRIGGER_ENTITY;
					break;
				
				case 16: 
					resourceID = ResourceIDs_Fields.UNIQUE_CONSTRAINT_ENTITY;
					break;
				
				case 17: 
					resourceID = ResourceIDs_Fields.VIEW_ENTITY;
					break;
				
				default: 
					resourceID = null;
					break;
				
			}
			return resourceID;
		}
		/// <summary>
		/// The listed codes are single bits from 1 to 2048; any other value, including a
		/// combination of bits, gives null.
		/// </summary>
		private System.String lookupOperationResourceID()
		{
			String resourceID;
			switch (m_operation)
			{
				
				case 1: 
					resourceID = ResourceIDs_Fields.ADD_OPERATION;
					break;
				
				case 2: 
					resourceID = ResourceIDs_Fields.ANALYZE_OPERATION;
					break;
				
				case 4: 
					resourceID = ResourceIDs_Fields.COMPARE_TO_DB_OPERATION;
					break;
				
				case 8: 
					resourceID = ResourceIDs_Fields.COMPARE_TO_DDL_OPERATION;
					break;
				
				case 16: 
					resourceID = ResourceIDs_Fields.DELETE_OPERATION;
					break;
				
				case 32: 
					resourceID = ResourceIDs_Fields.EDIT_OPERATION;
					break;
				
				case 64: 
					resourceID = ResourceIDs_Fields.FORWARD_ENGINEER_OPERATION;
					break;
				
				case 128: 
					resourceID = ResourceIDs_Fields.REPORT_OPERATION;
					break;
				
				case 256: 
					resourceID = ResourceIDs_Fields.REVERSE_ENGINEER_OPERATION;
					break;
				
				case 512: 
					resourceID = ResourceIDs_Fields.TRANSFORM_DM_TO_OM_OPERATION;
					break;
				
				case 1024: 
					resourceID = ResourceIDs_Fields.TRANSFORM_OM_TO_DM_OPERATION;
					break;
				
				case 2048: 
					resourceID = ResourceIDs_Fields.UPDATE_OPERATION;
					break;
				
				default: 
					resourceID = null;
					break;
				
			}
			return resourceID;
		}
	}
}
