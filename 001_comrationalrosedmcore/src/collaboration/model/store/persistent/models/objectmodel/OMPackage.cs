/*
 * Wraps a UML package as an object-model package. State queries and child add, get and remove
 * calls are forwarded to the UML package, and any package, class or association it returns is
 * wrapped in a new OM object. Two boolean flags, DMItem and ShortenNameEngine, are stored as
 * tagged values and read back as strings. Nothing is cached, so every read reflects the UML model
 * at that moment.
 */
using System;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.util;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	public class OMPackage:OMItem, IOMPackage
	{
		
		/// <summary>
		/// Casts the item held by OMItem; an OMPackage built around a non-package item fails here
		/// on first use with an InvalidCastException.
		/// </summary>
		private IUMLPackage IUMLPackage{get{return (IUMLPackage)UMLItem;}}
		
		public virtual bool Controlled
		{
			get
			{
				return IUMLPackage.Controlled;
			}
			
		}
		
		public virtual bool Loaded
		{
			get
			{
				return IUMLPackage.Loaded;
			}
			
		}
		
		public virtual bool Locked
		{
			get
			{
				return IUMLPackage.Locked;
			}
			
		}
		
		public virtual bool Modifiable
		{
			get
			{
				return IUMLPackage.Modifiable;
			}
			
		}
		
		public virtual IOMPackage[] Packages
		{
			get
			{
				// The result matches the UML array one for one and in the same order; an empty UML
				// array gives an empty result.
				IUMLPackage[] umlPackages = IUMLPackage.Packages;
				IOMPackage[] omPackages = new IOMPackage[umlPackages.Length];
				for (int index = 0; index < umlPackages.Length; index++)
				{
					omPackages[index] = new OMPackage(umlPackages[index]);
				}
				return omPackages;
			}
			
		}
		
		public virtual System.String QualifiedName
		{
			get
			{
				return IUMLPackage.QualifiedName;
			}
			
		}
		
		public virtual bool DMItem
		{
			get
			{
				// The tag is compared case-insensitively against tv_TRUE; any other tag text,
				// including empty text, reads as false.
				if (getTagValue(com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.Tags_Fields.dmItem).ToUpper().Equals(Constants_Fields.tv_TRUE.ToUpper()))
					return true;
				else
					return false;
			}
		}

		public virtual IOMClass[] Classes
		{
			get
			{
				IUMLClass[] umlClasses = IUMLPackage.Classes;
				IOMClass[] omClasses = new IOMClass[umlClasses.Length];
				for (int classIndex = 0; classIndex < umlClasses.Length; classIndex++)
				{
					omClasses[classIndex] = new OMClass(umlClasses[classIndex]);
				}
				return omClasses;
			}
		}

		public virtual IOMAssociation[] Associations
		{
			get
			{
				IUMLAssociation[] umlAssocs = IUMLPackage.Associations;
				IOMAssociation[] omAssocs = new IOMAssociation[umlAssocs.Length];
				for (int index = 0; index < umlAssocs.Length; index++)
				{
					omAssocs[index] = new OMAssociation(umlAssocs[index]);
				}
				return omAssocs;
			}
		}

		public virtual bool ShortenNameEngine
		{
			get
			{
				// Only the text TRUE, in any case, reads as true; the setter writes exactly TRUE
				// or FALSE, so a value written here reads back unchanged.
				System.String value_Renamed = getTagValue(Tags_Fields.ShortenNameEngine);
				if (value_Renamed.ToUpper().Equals("TRUE".ToUpper()))
					return true;
				else
					return false;
			}
			
			set
			{
				if (value)
					setTagValue(Tags_Fields.ShortenNameEngine, "TRUE");
				else
					setTagValue(Tags_Fields.ShortenNameEngine, "FALSE");
			}
			
		}
		
		
		public OMPackage(IUMLItem anIUMLItem) :base(anIUMLItem)
		{
		}

		public virtual IOMPackage getPackage(System.String packageName)
		{
			// No check is made on the UML result; it is wrapped exactly as returned.
			return new OMPackage(IUMLPackage.getPackage(packageName));
		}
		
		public virtual IOMPackage addPackage(System.String packageName)
		{
			return new OMPackage(IUMLPackage.addPackage(packageName));
		}
		
		public virtual System.Boolean removePackage(System.String packageName)
		{
			return IUMLPackage.removePackage(packageName);
		}
		
		
		public virtual IOMClass getClass(System.String className)
		{
			return new OMClass(IUMLPackage.getClass(className));
		}
		
		public virtual IOMClass getClassWithUniqueId(System.String uniqueId)
		{
			// Looks up a class by unique id rather than by name and wraps the result the same way
			// getClass does.
			return new OMClass(IUMLPackage.getClassWithUniqueId(uniqueId));
		}

		public virtual IOMClass addClass(System.String className)
		{
			return new OMClass(IUMLPackage.addClass(className));
		}
		
		public virtual System.Boolean removeClass(System.String className)
		{
			return IUMLPackage.removeClass(className);
		}
		
		public virtual IOMAssociation getAssociationWithUniqueId(System.String uniqueId)
		{
			return new OMAssociation(IUMLPackage.getAssociationWithUniqueId(uniqueId));
		}
	}
}
