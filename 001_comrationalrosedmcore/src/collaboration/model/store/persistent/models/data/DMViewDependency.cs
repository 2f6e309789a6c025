using System;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	/// <summary>
	/// Summary description for DMViewDependency.
	/// </summary>
	public class DMViewDependency : DMItem, IDMViewDependency
	{

		/// <summary>
		/// Kept here because the base class only stores the UML item, and every DMView and DMTable
		/// this object hands out needs the same factory.
		/// </summary>
		public IUMLFactory m_factory = null; 

		/// <summary>
		/// creates a IDMViewDependency object using the given IUMLItem object. 
		/// </summary>
		/// <param name="anIUMLItem">
		/// An IUMLItem object that represents the native UML modeling system object
		/// that will be represented by this IDMViewDependency object.
		/// </param>
		public DMViewDependency(IUMLItem anIUMLItem , IUMLFactory umlFactory) : base (anIUMLItem) 
		{
				m_factory = umlFactory;
		}
  

		#region IDMViewDependency methods
		/// <summary>
		/// Retrieves the IUMLDependency object that is represented by this
		/// DMViewDependency object.
		/// </summary>
		public virtual IUMLDependency IUMLDependency
		{
			// Cast without a check, so wrapping anything other than a dependency fails on first
			// use with an InvalidCastException, not at construction.
			get { return (IUMLDependency) UMLItem; }
		}


		/// <summary>
		/// Retrieves the client class in the dependency that is represented by
		/// this DMViewDependency object as a view.
		/// </summary>
		public virtual IDMView ClientView
		{
			// A new wrapper is built on every read, so two reads never return the same instance
			// and reference comparison between them is meaningless.
			get { return new DMView(IUMLDependency.Client , m_factory); }
		}


		/// <summary>
		/// Retrieves the supplier class in the dependency that is 
		/// represented by this DMViewDependency object as a table.
		///  </summary>
		public virtual IDMTable SupplierTable
		{
			// Nothing here checks that the supplier really is a table; use TableSupplier first
			// when the kind matters.
			get { return new DMTable(IUMLDependency.Supplier , m_factory); }
		}


		/// <summary>
		/// Retrieves the supplier class in the dependency that is represented
		/// by this DMViewDependency object as a view.
		/// </summary>
		public virtual IDMView SupplierView
		{
			get { return new DMView(IUMLDependency.Supplier , m_factory); }
		}


		/// <summary>
		/// Determines if the supplier class in the dependency that is represented by
		/// this DMViewDependency is marked as a TABLE.
		/// </summary>
		/// <returns>
		/// True if the supplier class is marked as a table, False otherwise.
		/// </returns>
		public virtual bool TableSupplier
		{
			get
			{
				// A Null supplier has no tagged values to read, so it is reported as not being a
				// table.
				if (!SupplierClass.Null)
					return SupplierClass.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.IsTable)
                              .Equals(Constants_Fields.tv_TRUE); 
				else
					return false;
			}
		}


		/// <summary>
		/// Determines if the supplier class in the dependency that is represented by
		/// this DMViewDependency is marked as a VIEW.
		/// </summary>
		public virtual bool ViewSupplier
		{
			get
			{
                // Same guard as TableSupplier: a dangling dependency counts as neither table nor
                // view.
                if (!SupplierClass.Null)
                   return SupplierClass.getTagValue(Constants_Fields.str_ToolName, Tags_Fields.IsView)
                              .Equals(Constants_Fields.tv_TRUE);
                else
					return false;
			}
		}





		/// <summary>
		///Returns the supplier class
		/// </summary> 

		private IUMLClass SupplierClass
		{
			// Reads the raw UML supplier, so the tag lookups above take the tool name explicitly
			// and do not go through this item's own tag group.
			get { return IUMLDependency.Supplier; }
		}

		#endregion


		#region tagged value convenience methods


		/// <summary>
		/// Retrieves the "SourceId" tagged value as a unique identity.
		/// This is the unique id of the object this view dependency points to.
		/// </summary>
		/// <returns>
		/// IUniqueIdentity The unique id of the object this view dependency points to
		/// </returns> 
		public virtual IUniqueIdentity getSourceId()
		{
			// An absent tag comes back as whatever getTagValue returns for no value; call
			// hasSourceId first to tell "unset" apart from a real identity.
			return UniqueIdentityFactory.createUniqueIdentity(getTagValue(Tags_Fields.SourceId));
		}

		
		/// <summary>
		///Sets the value of type IUniqueIdentity of the "SourceId" tagged value to the 
		/// specified value.
		/// This is the unique id of the object this view dependency points to 
		/// </summary> 
		public virtual bool setSourceId(IUniqueIdentity uniqueIdentity)
		{
			// A null uniqueIdentity throws here, before any tag is written.
			return setTagValue(Tags_Fields.SourceId, uniqueIdentity.Identifier);
		}


		/// <summary>
		/// determins if the sourceId  is specified
		/// </summary> 
		public virtual bool hasSourceId()
		{
			// Treats any non-empty value as present, whether or not it parses as an identity.
			return getTagValue(Tags_Fields.SourceId).Length > 0;
		}



		/// <summary>
		/// Retrieves the value of type String of the "SourceType" tagged value.
		/// This is the type of the object this view dependency points to
		/// </summary>
		/// <returns>
		/// String The  type of the object this view dependency points to
		/// </returns>
		public virtual String getSourceType()
		{
			return getTagValue(Tags_Fields.SourceType);
		}


		/// <summary>
		/// Sets the value of type String of the "SourceType" tagged value to the specified value.
		/// This is the type of the object this view dependency points to
		/// </summary> 
		public virtual bool setSourceType(String sourceType)
		{
			return setTagValue(Tags_Fields.SourceType, sourceType);
		}


		#endregion


		#region base tagged values for newly created view dependencies

		/// <summary>
		/// Sets the tagged values that are common to all newly created DMViewDependency's.
		/// </summary> 
		public virtual void setBaseTagValues()
		{
			// Stereotype is set first so the item is classed as a view dependency before its
			// marker tags are added.
			Stereotype = Constants_Fields.stereotype_ViewDependency;
			// The dmItem and IsViewDependency flags are what the recognition code checks, so both
			// must be TRUE on every new view dependency.
			setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			setTagValue(Tags_Fields.IsViewDependency, Constants_Fields.tv_TRUE);
		}

		#endregion

	}
}
