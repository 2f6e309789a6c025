using System;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	/// <OnRse-MetaData>
	/// <MetaDataElements>
	/// <DescriptionInfo classSource="true" >
	/// This class is one component of the IDMTableSpaceDependency interface.
	/// It provides the modeler abilities to modify the underlying
	/// model using item types. (e.g. database, table, stored procedure, etc.).
	/// </DescriptionInfo>
	/// </MetaDataElements>
	/// </OnRse-MetaData>
	public class DMTableSpaceDependency:DMItem, IDMTableSpaceDependency
	{
		/// <summary> Returns the UMLItem attribute of the DMTableSpaceDependency object</summary>
		/// <seealso cref="IUMLModuleDependency">
		/// </seealso>
		public virtual IUMLModuleDependency IUMLModuleDependency
		{
			get
			{
				return (IUMLModuleDependency) UMLItem;
			}
			
		}
		/// <summary> Returns the IDMDatabase object representing the client of the dependency.
		/// </summary>
		public virtual IDMDatabase Client
		{
			get
			{
				// The client end is always wrapped as a database and the supplier end as a table
				// space, with no check of the element types.
				return new DMDatabase(IUMLModuleDependency.Client, m_factory);
			}
			
		}
		/// <summary> Returns the IDMTableSpace object representing the supplier of the dependency.
		/// </summary>
		public virtual IDMTableSpace Supplier
		{
			get
			{
				return new DMTableSpace(IUMLModuleDependency.Supplier, m_factory);
			}
			
		}
		/// <summary> Returns true if the item is tagged as a DM table space dependency.</summary>
		public virtual bool TableSpaceDependency
		{
			get
			{
				bool isTableSpaceDependency = false;
				// Both the dependency tag and the general dmItem tag must be true, ignoring case,
				// for the item to count.
				if (getTagValue(Tags_Fields.IsTableSpaceDependency).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()) && getTagValue(Tags_Fields.dmItem).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()))
					isTableSpaceDependency = true;
				return isTableSpaceDependency;
			}
			
		}
		/// <summary> The factory attribute of the DMTableSpaceDependency object</summary>
		/// <seealso cref="IDMFactory">
		/// </seealso>
		public IUMLFactory m_factory = null;
		
		public DMTableSpaceDependency(IUMLItem anIUMLItem, IUMLFactory umlFactory):base(anIUMLItem)
		{
			m_factory = umlFactory;
		}
		public virtual IUniqueIdentity getSourceId()
		{
			// The stored string is turned back into an identity object; an empty tag gives
			// whatever the factory makes of an empty string.
			return UniqueIdentityFactory.createUniqueIdentity(getTagValue(Tags_Fields.SourceId));
		}
		/// <summary> Method to set the source id of the item which should ascend
		/// in hierarchical order.
		/// 
		/// </summary>
		/// <see cref="IUniqueIdentity">
		/// </see>
		public virtual bool setSourceId(IUniqueIdentity uniqueIdentity)
		{
			return setTagValue(Tags_Fields.SourceId, uniqueIdentity.Identifier);
		}
		public virtual bool hasSourceId()
		{
			// An empty tag value means no source id has been set.
			return getTagValue(Tags_Fields.SourceId).Length > 0;
		}
		/// <summary> Method to get the sourceType of the item which should ascend
		/// in hierarchical order.
		/// 
		/// </summary>
		public virtual System.String getSourceType()
		{
			return getTagValue(Tags_Fields.SourceType);
		}
		/// <summary> Method to set the sourceType of the item which should ascend
		/// in hierarchical order.
		/// 
		/// </summary>
		public virtual bool setSourceType(System.String sourceType)
		{
			return setTagValue(Tags_Fields.SourceType, sourceType);
		}
		/// <summary>
		/// Unlike the package and table space versions, no stereotype is set here; only the two
		/// marker tags are written.
		/// </summary>
		public virtual void  setBaseTagValues()
		{
			setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			setTagValue(Tags_Fields.IsTableSpaceDependency, Constants_Fields.tv_TRUE);
		}
	}
}
