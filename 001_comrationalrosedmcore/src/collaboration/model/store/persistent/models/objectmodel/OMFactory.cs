/*
 * Wraps the UML factory from its base class in object-model terms. Lookups and the focal-object
 * list come back as new OM wrappers (OMPackage, OMClass, OMAttribute and so on) around the UML
 * items that the underlying factory returns. Setters that take an arbitrary object first replace a
 * data-modeler item with its Rose item. They then resolve it through the UML factory before
 * changing tag-backed state on the wrapper. The interaction event controller is taken from the
 * seed when the factory is built, and startAction, completeAction and reset pass straight through
 * to the UML factory.
 */
using System;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.util;
namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel
{
	public class OMFactory : UMLFactory, IOMFactory
	{	
		private IInteractionEventController interactionEventController;
		/// <summary>
		/// Reads the base class's theIUMLFactory field; the code uses this property and that field
		/// interchangeably.
		/// </summary>
		private IUMLFactory IUMLFactory {get{return theIUMLFactory;}}
		
		public virtual IOMPackage RootPackage
		{
			get
			{
				// Each read builds a new wrapper, so two reads give distinct objects over the same
				// root package.
				return new OMPackage(IUMLFactory.RootPackage);
			}
			
		}
		
		
		public virtual IInteractionEventController InteractionEventController
		{
			get
			{
				return interactionEventController;
			}
			
		}
		
		public virtual System.Object ShortenNameEngine
		{
			// This setter toggles rather than sets: the assigned value only identifies the
			// package, and that package's ShortenNameEngine tag flips between TRUE and FALSE. A
			// value that is not a package, after conversion to its Rose item, changes nothing.
			set
			{
				if (value is IDataModelerItem)
					value = ((IDataModelerItem) value).toRoseItem();
				if (isOmPackage(value))
				{
					IUMLPackage umlPackage = theIUMLFactory.getPackage(value);
					IOMPackage omPackage = getOMPackage(umlPackage);
					if (omPackage.ShortenNameEngine)
						omPackage.ShortenNameEngine = false;
					else
						omPackage.ShortenNameEngine = true;
				}
			}
			
		}
		
		//*******************************************************************************
		// PURPOSE: 
		//	Spawns a new IOMPackage instance given an IUMLPackage Element from the underlying
		//	implementation.
		//*******************************************************************************
		private IOMPackage getOMPackage(System.Object umlPackage)
		{
			return new OMPackage((IUMLItem) umlPackage);
		}
		
		
		public virtual IOMItem[] FocalObjects
		{
			get
			{
				// Each UML item is tested against the wrapper types in the order shown, and the
				// first match wins. An item matching none of them leaves null at its index, so
				// callers must expect null entries; the result always has the same length as the
				// UML array.
				IUMLItem[] umlItemArray = theIUMLFactory.getFocalObjects();
				IOMItem[] omItemArray = new IOMItem[umlItemArray.Length];
				for (int index = 0; index < umlItemArray.Length; index++)
				{
					if (umlItemArray[index] is IUMLClass)
						omItemArray[index] = new OMClass(umlItemArray[index]);
					else
						if (umlItemArray[index] is IUMLPackage)
						omItemArray[index] = new OMPackage(umlItemArray[index]);
					else
						if (umlItemArray[index] is IUMLComponent)
						omItemArray[index] = new OMComponent(umlItemArray[index]);
					else
						if (umlItemArray[index] is IUMLAttribute)
						omItemArray[index] = new OMAttribute(umlItemArray[index]);
					else
						if (umlItemArray[index] is IUMLOperation)
						omItemArray[index] = new OMOperation(umlItemArray[index]);
					else
						if (umlItemArray[index] is IUMLRole)
						omItemArray[index] = new OMRole(umlItemArray[index]);
					else
						if (umlItemArray[index] is IUMLAssociation)
						omItemArray[index] = new OMAssociation(umlItemArray[index]);
				}
				return omItemArray;
			}
			
		}
		
		//*******************************************************************************
		// PURPOSE: 
		//	These two methods are used for tracking the OID attributes.
		//*******************************************************************************
		public virtual System.Object AttributeAsOID
		{
			set
			{
				// A data-modeler item is replaced by its Rose item before the attribute lookup,
				// and the wrapper then records object identity as true; AttributeAsNotOID does the
				// same but records false.
				if (value is IDataModelerItem)
					value = ((IDataModelerItem) value).toRoseItem();
				IUMLAttribute umlAttribute = IUMLFactory.getAttribute(value);
				IOMAttribute omAttribute = getOMAttribute(umlAttribute);
				omAttribute.setObjectIdentity(true);
			}
			
		}
        public virtual System.Object AttributeAsNotOID
		{
			set
			{
				if (value is IDataModelerItem)
					value = ((IDataModelerItem) value).toRoseItem();
				IUMLAttribute umlAttribute = IUMLFactory.getAttribute(value);
				IOMAttribute omAttribute = getOMAttribute(umlAttribute);
				omAttribute.setObjectIdentity(false);
			}
			
		}
		
		public OMFactory(IPersistentModelStoreSeed persistentModelStoreSeed):base(persistentModelStoreSeed)
		{
			// The base UML factory is built from the seed first; the controller is then cached so
			// that InteractionEventController can return it without going back to the seed.
			interactionEventController = persistentModelStoreSeed.InteractionEventController;
		}

		public virtual IOMPackage getPackage(System.String packageName)
		{
			return new OMPackage(IUMLFactory.getPackage(packageName));
		}
		
		
		public virtual IOMClass getClass(System.String className, System.String packageName)
		{
			// The arguments go to the UML factory in the opposite order, package name first.
			return new OMClass(IUMLFactory.getClass(packageName, className));
		}
		
		
		public virtual bool getAttributeOID(System.Object roseItem)
		{
			// Unlike the setters, this does no data-modeler conversion, so roseItem must already
			// be an item the UML factory can resolve.
			IUMLAttribute umlAttribute = IUMLFactory.getAttribute(roseItem);
			IOMAttribute omAttribute = getOMAttribute(umlAttribute);
			return omAttribute.isObjectIdentity();
		}
		
		/// <summary>
		/// True only for an attribute whose dmItem tag reads False and that does not carry the
		/// Column stereotype. An attribute without its own value reads the host's default, False.
		/// </summary>
		public virtual bool isOmAttribute(System.Object item)
		{
			bool returnValue = false;
			// The element kind from identifyClass is compared without regard to case, because both
			// sides are upper-cased.
			System.String itemClass = theIUMLFactory.identifyClass(item);
			if (itemClass.ToUpper().Equals(ElementNames_Fields.idAttribute.ToUpper()))
				if (IUMLFactory.hasTagValue(item, com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.Tags_Fields.dmItem, Constants_Fields.tv_FALSE))
					if (!IUMLFactory.hasStereotype(item, "Column"))
						returnValue = true;
			return returnValue;
		}		
		
		public virtual bool isOmPackage(System.Object item)
		{
			bool returnValue = false;
			System.String itemClass = theIUMLFactory.identifyClass(item);
			if (itemClass.ToUpper().Equals(ElementNames_Fields.idPackage.ToUpper()))
				returnValue = true;
			return returnValue;
		}
		

		//*******************************************************************************
		// PURPOSE: 
		//	Tells if the given element is a dm item type (table, column, fKey) in the OM.
		//*******************************************************************************
		private bool isDataModelElement(System.Object item)
		{
			return IUMLFactory.hasTagValue(item, com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data.Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
		}
		
		private IOMAttribute getOMAttribute(System.Object umlAttribute)
		{
			return new OMAttribute((IUMLItem) umlAttribute);
		}


		public virtual void  startAction()
		{
            IUMLFactory.startAction();
		}

		public virtual void  completeAction()
		{
            IUMLFactory.completeAction();
		}
		
		public virtual void  reset()
		{
            IUMLFactory.reset();
		}

	}
}
