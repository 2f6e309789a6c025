/*
 * Wraps a UML utility class as a stored procedure package in a data model, reading and writing its
 * flags as tag values inherited from DMItem. Stored procedures are the class's operations, each
 * wrapped in a DMStoredProcedure built with the shared m_factory, and only those reporting
 * StoredProcedure are listed. The owning schema is wrapped from the class's parent package on
 * first use and cached, and the database id is read through that schema. setBaseTagValues stamps
 * the stereotype and the marker tags that identify the item.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	/// <summary> Base DM Stored Procedure Package item</summary>
	/// <OnRse-MetaData>
	/// <MetaDataElements>
	/// <DescriptionInfo classSource="true" javaFile="b_DMStoredProcedurePackageClass.java">This class is one component of the IDMStoredProcedurePackage interface.
	/// It provides the modeler abilities to modify the underlying model using
	/// item types. (e.g. database, table, stored procedure, etc.).
	/// </DescriptionInfo>
	/// <A_Relationships>
	/// <Association label="&lt;None&gt;" modelElement="Database Models" reference="" role="DMStoredProcedurePackage" description="" root="-1" mult="1" nav="1" />
	/// </A_Relationships>
	/// </MetaDataElements>
	/// </OnRse-MetaData>
	public class DMStoredProcedurePackage:DMItem, IDMStoredProcedurePackage
	{
		public virtual IUMLUtilityClass IUMLUtilityClass
		{
			get
			{
				return (IUMLUtilityClass) UMLItem;
			}
			
		}
		public virtual bool StoredProcedurePackage
		{
			get
			{
				// Upper-cases both the tag and tv_TRUE before comparing, so the match ignores
				// case; the other flags below use TagValue.tagToBoolean instead.
				return getTagValue(Tags_Fields.IsStoredProcedurePackage).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper());
			}
			
		}
		public virtual System.String DatabaseId
		{
			get
			{
				// Resolves through Schema, which may first create and cache the parent package
				// wrapper.
				System.String id = Schema.getDatabaseId();
				return id;
			}
			
		}
		public virtual IDMDatabase Database
		{
			set
			{
				// Clearing first leaves the database's component as the only one attached;
				// reversing the two calls would remove the component just added.
				IUMLUtilityClass.removeAllComponents();
				IUMLUtilityClass.addComponent(value.IUMLComponent);
			}
			
		}
		public virtual IDMPackage Schema
		{
			get
			{
				// Wraps the utility class's parent package on first access and caches it; the
				// three-argument constructor can supply it up front, so no wrapper is built here.
				if (m_parentPackage == null)
					m_parentPackage = new DMPackage(IUMLUtilityClass.ParentPackage, m_factory);
				return m_parentPackage;
			}
			
		}
		public virtual IDMStoredProcedure[] StoredProcedures
		{
			get
			{
				ArrayList spList = new ArrayList(10);
				IDMStoredProcedure storedProc;
				// Every operation is wrapped, but only those whose StoredProcedure flag is true
				// are kept, so plain operations on the class are skipped; with none kept the
				// result is a zero-length array.
				System.Collections.IEnumerator iter = IUMLUtilityClass.Operations.GetEnumerator();
				while (iter.MoveNext())
				{
					storedProc = new DMStoredProcedure((IUMLOperation)iter.Current, m_factory);
					if (storedProc.StoredProcedure)
						spList.Add(storedProc);
				}
				IDMStoredProcedure[] storedProcedures = new IDMStoredProcedure[spList.Count];
				spList.CopyTo(storedProcedures);
				return storedProcedures;
			}
			
		}
		public virtual bool Package
		{
			get
			{
				TagValue tagValue = new TagValue();
				return tagValue.tagToBoolean(getTagValue(Tags_Fields.IsPackage));
			}
			
		}
		public virtual bool IsPackageWrapped
		{
			get
			{
				TagValue tagValue = new TagValue();
				return tagValue.tagToBoolean(getTagValue(Tags_Fields.IsPackageWrapped));
			}
			
		}
		public virtual bool IsPackageBodyWrapped
		{
			get
			{
				TagValue tagValue = new TagValue();
				return tagValue.tagToBoolean(getTagValue(Tags_Fields.IsPackageBodyWrapped));
			}
			
		}
		/// <summary> The factory attribute of the DMStoredProcedurePackage object</summary>
		/// <seealso cref="IDMFactory">
		/// </seealso>
		public IUMLFactory m_factory = null;
		/// <summary>
		/// Cached schema wrapper, null until Schema is first read unless it was passed to the
		/// constructor.
		/// </summary>
		public IDMPackage m_parentPackage = null;
		
		public DMStoredProcedurePackage(IUMLItem anIUMLItem, IUMLFactory umlFactory):base(anIUMLItem)
		{
			m_factory = umlFactory;
		}
		public DMStoredProcedurePackage(IUMLItem anIUMLItem, IUMLFactory umlFactory, IDMPackage parentPackage):this(anIUMLItem, umlFactory)
		{
			
			m_parentPackage = parentPackage;
		}
		
		public virtual IDMStoredProcedure getStoredProcedure(System.String StoredProcedureName)
		{
			// Wraps whatever getOperation returns for the name, with no check that it is marked as
			// a stored procedure.
			return new DMStoredProcedure(IUMLUtilityClass.getOperation(StoredProcedureName), m_factory);
		}
		public virtual IDMStoredProcedure addStoredProcedure(System.String StoredProcedureName)
		{
			IDMStoredProcedure storedProc = new DMStoredProcedure(IUMLUtilityClass.addOperation(StoredProcedureName), m_factory);
			// Stamps the stereotype and the dmItem and IsStoredProcedure tags on the new operation
			// before selecting it in the browser and returning it.
			storedProc.Stereotype = Constants_Fields.stereotype_StoredProcedure;
			storedProc.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			storedProc.setTagValue(Tags_Fields.IsStoredProcedure, Constants_Fields.tv_TRUE);
			m_factory.selectInBrowser(storedProc.IUMLOperation);
			return storedProc;
		}
		public virtual bool removeStoredProcedure(System.String StoredProcedureName)
		{
			return IUMLUtilityClass.removeOperation(StoredProcedureName);
		}
		public virtual bool setAsPackage(bool flag)
		{
			bool status;
			if (flag)
				status = setTagValue(Tags_Fields.IsPackage, Constants_Fields.tv_TRUE);
			else
				status = setTagValue(Tags_Fields.IsPackage, Constants_Fields.tv_FALSE);
			return status;
		}
		public virtual bool setIsPackageWrapped(bool flag)
		{
			bool status;
			if (flag)
				status = setTagValue(Tags_Fields.IsPackageWrapped, Constants_Fields.tv_TRUE);
			else
				status = setTagValue(Tags_Fields.IsPackageWrapped, Constants_Fields.tv_FALSE);
			return status;
		}
		public virtual bool setIsPackageBodyWrapped(bool flag)
		{
			bool status;
			if (flag)
				status = setTagValue(Tags_Fields.IsPackageBodyWrapped, Constants_Fields.tv_TRUE);
			else
				status = setTagValue(Tags_Fields.IsPackageBodyWrapped, Constants_Fields.tv_FALSE);
			return status;
		}
		public virtual void  setBaseTagValues()
		{
			Stereotype = Constants_Fields.stereotype_StoredProcedurePackage;
			setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			setTagValue(Tags_Fields.IsStoredProcedurePackage, Constants_Fields.tv_TRUE);
			// Writes IsTable and IsView as false alongside the true markers, so those tags hold a
			// definite value.
			setTagValue(Tags_Fields.IsTable, Constants_Fields.tv_FALSE);
			setTagValue(Tags_Fields.IsView, Constants_Fields.tv_FALSE);
		}
	}
}
