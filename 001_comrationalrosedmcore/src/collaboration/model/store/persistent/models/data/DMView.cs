/*
 * Wraps a UML class as a database view and stores view settings such as the select and where
 * clauses, check option, flags, source id and source type as tag values. Columns, Triggers and
 * ViewDependencies build new wrapper objects from the class's attributes, operations and
 * dependencies on every read. Columns and Triggers also append the factory's pending removed
 * object when it is the matching UML kind and its owner is this view. Schema is built on first use
 * and cached in m_parentPackage unless the three-argument constructor supplied it.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
	public class DMView : DMItem, IDMView
	{
		public virtual IUMLClass IUMLClass
		{
			get
			{
				return (IUMLClass) this.UMLItem;
			}
			
		}
		public virtual bool View
		{
			get
			{
				bool view = false;
				if (getTagValue(Tags_Fields.IsView).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()) || this.Stereotype.Equals(Constants_Fields.stereotype_View))
					view = true;
				return view;
			}
			
		}
		public virtual IDMPackage Schema
		{
			get
			{
				// The package is built once from the class's parent package and reused on later
				// reads.
				if (m_parentPackage == null)
					m_parentPackage = new DMPackage(IUMLClass.ParentPackage, m_factory);
				return m_parentPackage;
			}
			
		}
		public virtual string DatabaseId
		{
			get
			{
				String id = this.Schema.getDatabaseId();
				return id;
			}
			
		}
		/// <summary>
		/// Removing all components first leaves the view linked to exactly the given database's
		/// component.
		/// </summary>
		public virtual IDMDatabase Database
		{
			set
			{
				//only expect one database per schema
				IUMLClass.removeAllComponents();
				IUMLClass.addComponent(value.IUMLComponent);
			}
			
		}
		public virtual IDMColumn[] Columns
		{
			get
			{
				// Rebuilt on every read, so changes made through a returned column wrapper are not
				// collected here.
				ArrayList columns = new ArrayList(10);
				IUMLAttribute[] umlAttrs = IUMLClass.Attributes;
				int i;
				for (i = 0; i < umlAttrs.Length; i++)
					columns.Add(new DMColumn((IUMLItem) umlAttrs[i], m_factory));
				
				//iterate thru any new columns that have been added
				//but, not had their bit moddified
				if (m_factory.hasRemovedObject())
				{
					if ((m_factory.getRemovedObject() is IUMLAttribute))
					{
						// Appends the pending object only when its owner's id equals this view's
						// identifier.
						if ((m_factory.getRemovedObjectOwner().UniqueId.Equals(this.UniqueId.Identifier)))
						{
							// ArrayList.Contains uses Equals, so this duplicate check depends on
							// how DMColumn compares instances.
							if (!(columns.Contains(new DMColumn(m_factory.getRemovedObject(), m_factory))))
								columns.Add(new DMColumn(m_factory.getRemovedObject(), m_factory));
						}
					}
				}
				IDMColumn[] cols = new IDMColumn[columns.Count];
				columns.CopyTo(cols);
				return cols;
			}
			
		}
		public virtual IDMViewDependency[] ViewDependencies
		{
			get
			{
				IUMLDependency[] umlDependencies = IUMLClass.Dependencies;
				IDMViewDependency[] viewDependencies = new IDMViewDependency[umlDependencies.Length];
				for (int i = 0; i < umlDependencies.Length; i++)
				{
					viewDependencies[i] = new DMViewDependency(umlDependencies[i], m_factory);
				}
				return viewDependencies;
			}
			
		}
		public virtual IDMTrigger[] Triggers
		{
			get
			{
				ArrayList triggers = new ArrayList(10);
				
				foreach (IUMLOperation umlOperation in IUMLClass.Operations)
				{
					IDMTrigger trigger = new DMTrigger(umlOperation, m_factory);
					// Operations whose tags and stereotype do not mark them as triggers are left
					// out.
					if (trigger.Trigger)
						triggers.Add(trigger);
				}
				
				//iterate thru any new triggers that have been added
				//but, not had their bit moddified
				if (m_factory.hasRemovedObject())
				{
					if ((m_factory.getRemovedObject() is IUMLOperation))
					{
						if ((m_factory.getRemovedObjectOwner().UniqueId.Equals(this.UniqueId.Identifier)))
						{
							// The same owner and duplicate checks as Columns, applied to a pending
							// removed operation.
							if (!(triggers.Contains(new DMTrigger(m_factory.getRemovedObject(), m_factory))))
								triggers.Add(new DMTrigger(m_factory.getRemovedObject(), m_factory));
						}
					}
				}
				IDMTrigger[] trigs = new IDMTrigger[triggers.Count];
				triggers.CopyTo(trigs);
				return trigs;
			}
			
		}
		public virtual string SourceName
		{
			get
			{
				try
				{
					// Any exception, such as no item found for the source id, gives an empty name.
					return m_factory.findItemWithId(getSourceId().Identifier).Name;
				}
				catch (Exception)
				{
					return "";
				}
			}
			
		}
		
		
		public com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLFactory m_factory = null;
		public com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.IDMPackage m_parentPackage = null;
		
		public DMView(IUMLItem anIUMLItem, IUMLFactory umlFactory) : 
			base(anIUMLItem)
		{
			this.m_factory = umlFactory;
		}
		/// <summary>
		/// Presets the cached schema so Schema does not build one from the parent package.
		/// </summary>
		public DMView(IUMLItem anIUMLItem, IUMLFactory umlFactory, IDMPackage parentPackage) : 
			this(anIUMLItem, umlFactory)
		{
			this.m_parentPackage = parentPackage;
		}
		public virtual IDMColumn getColumn(string columnName)
		{
			return new DMColumn((IUMLItem) IUMLClass.getAttribute(columnName), m_factory, this);
		}
		/// <summary>
		/// The new column is tagged as a DM item, marked as neither a primary nor a foreign key
		/// part, and selected in the browser.
		/// </summary>
		public virtual IDMColumn addColumn(string columnName)
		{
			IDMColumn column = new DMColumn((IUMLItem) IUMLClass.addAttribute(columnName), m_factory, this);
			column.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			column.setAsNeitherPartOfPrimaryKeyOrForeignKey();
			this.m_factory.selectInBrowser(column.IUMLAttribute);
			return column;
		}
		public virtual bool removeColumn(string columnName)
		{
			return IUMLClass.removeAttribute(columnName);
		}
		/// <summary>
		/// Unlike the overloads that take a table or view, this one sets no stereotype, only the DM
		/// item and view-dependency tags.
		/// </summary>
		public virtual IDMViewDependency addViewDependency(string supplierName)
		{
			DMViewDependency dependency = new DMViewDependency(IUMLClass.addDependency(supplierName), m_factory);
			dependency.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			dependency.setTagValue(Tags_Fields.IsViewDependency, Constants_Fields.tv_TRUE);
			return dependency;
		}
		public virtual IDMViewDependency addViewDependency(IDMTable supplierTable)
		{
			DMViewDependency dependency = new DMViewDependency(IUMLClass.addDependency(supplierTable.IUMLClass), m_factory);
			dependency.Stereotype = Constants_Fields.stereotype_ViewDependency;
			dependency.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			dependency.setTagValue(Tags_Fields.IsViewDependency, Constants_Fields.tv_TRUE);
			return dependency;
		}
		public virtual IDMViewDependency addViewDependency(IDMView supplierView)
		{
			DMViewDependency dependency = new DMViewDependency(IUMLClass.addDependency(supplierView.IUMLClass), m_factory);
			dependency.Stereotype = Constants_Fields.stereotype_ViewDependency;
			dependency.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			dependency.setTagValue(Tags_Fields.IsViewDependency, Constants_Fields.tv_TRUE);
			return dependency;
		}
		public virtual IDMViewDependency getViewDependency(string dependencyName)
		{
			return new DMViewDependency(IUMLClass.getDependency(dependencyName), m_factory);
		}
		/// <summary>
		/// Removes by the unique id of the wrapped UML dependency, not by name.
		/// </summary>
		public virtual bool removeViewDependency(IDMViewDependency dependency)
		{
			return IUMLClass.removeDependency(dependency.IUMLDependency.UniqueId);
		}
		public virtual IDMTrigger getTrigger(string TriggerName)
		{
			return new DMTrigger(IUMLClass.getOperation(TriggerName), m_factory);
		}
		/// <summary>
		/// Applies the trigger stereotype and IsTrigger tag directly, so the new operation is
		/// included by Triggers.
		/// </summary>
		public virtual IDMTrigger addTrigger(string TriggerName)
		{
			IDMTrigger trigger = new DMTrigger(IUMLClass.addOperation(TriggerName), m_factory);
			trigger.Stereotype = Constants_Fields.stereotype_Trigger;
			trigger.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			trigger.setTagValue(Tags_Fields.IsTrigger, Constants_Fields.tv_TRUE);
			this.m_factory.selectInBrowser(trigger.IUMLOperation);
			return trigger;
		}
		public virtual bool removeTrigger(string TriggerName)
		{
			return IUMLClass.removeOperation(TriggerName);
		}
		public virtual string getSelectClause()
		{
			return getTagValue(Tags_Fields.SelectClause);
		}
		public virtual bool setSelectClause(string selectClause)
		{
			return setTagValue(Tags_Fields.SelectClause, selectClause);
		}
		public virtual bool isUpdateable()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.IsUpdateable));
		}
		public virtual bool setUpdateable(bool flag)
		{
			bool result;
			// Stores tv_TRUE or tv_FALSE and returns setTagValue's result; the other boolean
			// setters follow the same pattern.
			if (flag == true)
				result = setTagValue(Tags_Fields.IsUpdateable, Constants_Fields.tv_TRUE);
			else
				result = setTagValue(Tags_Fields.IsUpdateable, Constants_Fields.tv_FALSE);
			
			return result;
		}
		public virtual string getCheckOption()
		{
			return getTagValue(Tags_Fields.CheckOption);
		}
		public virtual bool setCheckOption(string checkOption)
		{
			return setTagValue(Tags_Fields.CheckOption, checkOption);
		}
		public virtual bool isSnapShot()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.IsSnapShot));
		}
		public virtual bool setSnapShot(bool flag)
		{
			bool result;
			if (flag == true)
				result = setTagValue(Tags_Fields.IsSnapShot, Constants_Fields.tv_TRUE);
			else
				result = setTagValue(Tags_Fields.IsSnapShot, Constants_Fields.tv_FALSE);
			
			return result;
		}
		public virtual string getWhereClause()
		{
			return getTagValue(Tags_Fields.WhereClause);
		}
		public virtual bool setWhereClause(string whereClause)
		{
			return setTagValue(Tags_Fields.WhereClause, whereClause);
		}
		public virtual bool isDistinct()
		{
			return new TagValue().tagToBoolean(getTagValue(Tags_Fields.isDistinct));
		}
		public virtual bool setDistinct(bool flag)
		{
			bool result;
			
			if (flag == true)
				result = setTagValue(Tags_Fields.isDistinct, Constants_Fields.tv_TRUE);
			else
				result = setTagValue(Tags_Fields.isDistinct, Constants_Fields.tv_FALSE);
			
			return result;
		}
		public virtual IUniqueIdentity getSourceId()
		{
			return UniqueIdentityFactory.createUniqueIdentity(getTagValue(Tags_Fields.SourceId));
		}
		public virtual bool setSourceId(IUniqueIdentity uniqueIdentity)
		{
			return setTagValue(Tags_Fields.SourceId, uniqueIdentity.Identifier);
		}
		/// <summary>
		/// True when the SourceId tag has any text. getSourceId builds an identity from the tag
		/// without checking this.
		/// </summary>
		public virtual bool hasSourceId()
		{
			return getTagValue(Tags_Fields.SourceId).Length > 0;
		}
		public virtual string getSourceType()
		{
			return getTagValue(Tags_Fields.SourceType);
		}
		public virtual bool setSourceType(string sourceType)
		{
			return setTagValue(Tags_Fields.SourceType, sourceType);
		}
		/// <summary>
		/// Sets the stereotype and the IsView tag, so the View property returns true.
		/// </summary>
		public virtual void  setBaseTagValues()
		{
			this.Stereotype = Constants_Fields.stereotype_View;
			this.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
			this.setTagValue(Tags_Fields.IsView, Constants_Fields.tv_TRUE);
		}
	}
}
