/*
 * Wraps Rose COM model objects behind the tool's UML interfaces. DublinElement holds the
 * underlying IRoseElement, caches its name and offers factory methods that wrap related Rose
 * objects, such as an association's roles or an attribute's parent class. DublinItem adds
 * documentation, stereotype, tagged values and user properties on top. DublinAssociation and
 * DublinAttribute expose their own features by casting the shared RoseElement to the specific Rose
 * interface. Several accessors push the COM object onto StackUsingQueue's RCW stack rather than
 * releasing it directly.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using Interop.Rational.RationalRose;

using com.rational.rose.dm.util;
using com.rational.rose.dm.util.collections;

using com.rational.rose.dm.core.collaboration;
using com.rational.rose.dm.core.collaboration.model;
using com.rational.rose.dm.core.collaboration.model.store;

using com.rational.rose.dm.core.collaboration.model.store.persistent;

using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;

using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;

namespace com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent
{
	public abstract class DublinElement : IUMLElement
	{
		/// <summary>
		/// Stays null when the constructor receives null; Null reports that case.
		/// </summary>
		private IRoseElement roseElement = null;

		// this caching has been introduced for performance purposes only;
		// this is required because the name property of the uml element
		// is queried from many places for data sizing, molding, mapping
		// most objects and it would be horribly slow if we keep getting
		// the name from the native rose api here ..
		//
		// There is never a check for updation of the name as Rose does
		// not support update events.
		// if Rose does support a change event some day .. we have to remove
		// this code and always go to the Rose API to get the name.
		//
		private String cachedName = null;

		internal DublinElement(IRoseElement roseElement)
		{
			if (roseElement != null)
				this.roseElement = roseElement;
		}
		public virtual String Name
		{
			get
			{
				// The first read fetches the name from Rose and later reads return the cached
				// string. A null name from Rose is fetched again on each read.
				if (cachedName == null)
					cachedName = roseElement.Name;

				return cachedName;
			}
			set
			{
				// Rose is written before the cache, so an exception from Rose leaves the cached
				// name unchanged.
				roseElement.Name = value;
				cachedName = value;
			}
		}

		public virtual String UniqueId
		{
			get
			{
				// Not cached, unlike Name; each read goes to Rose.
				return this.roseElement.GetUniqueID();
			}
		}

		public virtual bool Null
		{
			get
			{
				return ((this.roseElement == null) ? true : false);
			}
		}

		public virtual Object PlatformObject
		{
			get {return this.roseElement;}
		}

		internal virtual IRoseElement RoseElement
		{
			get {return this.roseElement;}
		}

		/// <summary>
		/// The finalizer only drops the reference to the Rose element.
		/// </summary>
		~DublinElement()
		{
			this.roseElement = null;
		}
        /// <summary>
        /// Each factory call builds a new wrapper, so two calls on the same Rose object give two
        /// distinct wrapper instances.
        /// </summary>
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLAssociation createAssociation(Interop.Rational.RationalRose.IRoseAssociation roseAssociation) { return new DublinAssociation(roseAssociation); }
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLAttribute createAttribute(Interop.Rational.RationalRose.IRoseAttribute roseAttribute) { return new DublinAttribute(roseAttribute); }
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLClass createClass(Interop.Rational.RationalRose.IRoseClass roseClass) { return new DublinClass(roseClass); }
        /// <summary>
        /// Takes the same IRoseClass as createClass but returns the utility-class wrapper.
        /// </summary>
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLUtilityClass createUtilityClass(Interop.Rational.RationalRose.IRoseClass roseClass) { return new DublinUtilityClass(roseClass); }
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLComponent createComponent(Interop.Rational.RationalRose.IRoseModule roseModule) { return new DublinComponent(roseModule); }
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLDependency createDependency(Interop.Rational.RationalRose.IRoseClassDependency roseClassDependency) { return new DublinDependency(roseClassDependency); }
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLGeneralization createGeneralization(Interop.Rational.RationalRose.IRoseInheritRelation roseInheritRelation) { return new DublinGeneralization(roseInheritRelation); }
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLOperation createOperation(Interop.Rational.RationalRose.IRoseOperation roseOperation) { return new DublinOperation(roseOperation); }
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLPackage createPackage(Interop.Rational.RationalRose.IRoseCategory roseCategory) { return new DublinPackage(roseCategory); }
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLRole createRole(Interop.Rational.RationalRose.IRoseRole roseRole) { return new DublinRole(roseRole); }
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLParameter createParameter(Interop.Rational.RationalRose.IRoseParameter roseParameter) { return new DublinParameter(roseParameter); }
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLDependencyRelation createDependencyRelation(Interop.Rational.RationalRose.IRoseDependencyRelation roseDependency) { return new DublinDependencyRelation(roseDependency); }
	}

	public abstract class DublinItem : DublinElement, IUMLItem
	{
        internal DublinItem(IRoseItem roseItem)
            : base((IRoseElement)roseItem)
		{
		}

		/// <summary>
		/// Reads and writes Rose's Documentation directly, with no caching.
		/// </summary>
		public virtual String Comment
		{
			get {return RoseItem.Documentation;}
			set {RoseItem.Documentation = value;}
		}

		public virtual String getStereotype()
		{
			return this.RoseItem.Stereotype;
		}
		public virtual void setStereotype(String stereotype)
		{
			this.RoseItem.Stereotype = stereotype;
		}
		public virtual String getTagValue(String toolName, String tagName)
		{
			return this.RoseItem.GetPropertyValue(toolName, tagName);
		}
		/// <summary>
		/// Returns Rose's OverrideProperty result unchanged.
		/// </summary>
		public virtual bool setTagValue(String toolName, String tagName, String tagValue)
		{
			return this.RoseItem.OverrideProperty(toolName, tagName, tagValue);
		}

		private IRoseItem RoseItem
		{
			get {return (IRoseItem) RoseElement;}
		}

		/// <summary>
		/// The getter reads only properties overridden under Constants_Fields.str_ToolName. The
		/// setter writes each entry under its own ToolName.
		/// </summary>
		public virtual ArrayList UserProperties
		{
			get
			{
				IRosePropertyCollection roseProps = null;
				IRoseProperty roseProp = null;

                ArrayList userProps = new ArrayList(5);

				roseProps = RoseItem.GetUserOverriddenProperties
					(Constants_Fields.str_ToolName);

				// Rose collections are indexed from 1, so the loop runs from 1 to Count inclusive.
				// With Count 3, GetAt receives 1, 2 and 3.
				for (short i = 1; i <= roseProps.Count; i++)
				{
					roseProp = roseProps.GetAt(i) as IRoseProperty;

					// Entries that do not cast to IRoseProperty are skipped, both when copying and
					// when releasing.
					if (roseProp != null) 
						userProps.Add(
							new com.rational.rose.dm.core.collaboration.model
							.store.userProperty
							(Constants_Fields.str_ToolName, roseProp.Name, roseProp.Value));

					if (roseProp != null)
					{
						// Each property is released as soon as its name and value are copied into
						// the new userProperty.
						com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(roseProp);
						roseProp = null;
					}
				}

				// The collection is queued on the RCW stack instead of being released here.
				if (roseProps != null)
					StackUsingQueue.pushIntoRCWStack(roseProps);

				roseProps = null;
				roseProp = null;

				return userProps;
			}

			set
			{
                // Null entries are skipped. Properties already on the element that are absent from
                // the list are left as they are.
                foreach (com.rational.rose.dm.core.collaboration.model.store.userProperty userProperty in value)
                {
                    if (userProperty != null)
                        RoseElement.OverrideProperty(userProperty.ToolName,
                                                userProperty.Name,
                                                userProperty.Value);
                }
			}
		}
	}

	class DublinAssociation : DublinItem, IUMLAssociation
	{
		internal DublinAssociation(IRoseAssociation roseAssociation) : base((IRoseItem) roseAssociation)
		{
		}

		public virtual IUMLClass getAssociationClass()
		{
			return this.createClass(this.RoseAssociation.LinkClass);
		}
		public virtual void setAssociationClass(String associationClass)
		{
			this.RoseAssociation.SetLinkClassName(associationClass);
		}

		/// <summary>
		/// RoleA maps to Rose's Role2 and RoleB to Role1.
		/// </summary>
		public virtual IUMLRole RoleA
		{
			get {return this.createRole(this.RoseAssociation.Role2);}
		}

		public virtual IUMLRole RoleB
		{
			get {return this.createRole(this.RoseAssociation.Role1);}
		}

		private IRoseAssociation RoseAssociation
		{
			get {return (IRoseAssociation) RoseElement;}
		}
	}

	class DublinAttribute : DublinItem, IUMLAttribute
	{
		internal DublinAttribute(IRoseAttribute roseAttribute) : base((IRoseItem) roseAttribute)
		{
		}

		/// <summary>
		/// Maps the export-control name to a number: "PrimaryKey" gives 1, "ForeignKey" 2, "Both"
		/// 0, and any other name 3.
		/// </summary>
		public virtual int getVisibility()
		{
			int visibility;
			String exportControl = ((IRoseRichType) this.RoseAttribute.ExportControl).Name;
			if (exportControl.Equals("PrimaryKey"))
				visibility = 1;
			else if (exportControl.Equals("ForeignKey"))
				visibility = 2;
			else if (exportControl.Equals("Both"))
				visibility = 0;
			else
				visibility = 3;
			return visibility;
		}
		public virtual void setVisibility(int visibility)
		{
			String exportControl;
			// This is the inverse of getVisibility: 1, 2 and 0 map back to their names, and any
			// other value, including 3, writes "Neither". So getVisibility on "Neither" returns 3,
			// which writes "Neither" again.
			switch (visibility)
			{
				case 1: 
					exportControl = "PrimaryKey";
					break;
				case 2: 
					exportControl = "ForeignKey";
					break;
				case 0:  
					exportControl = "Both";
					break;
				default: 
					exportControl = "Neither";		
					break;
			}
			((IRoseRichType) this.RoseAttribute.ExportControl).Name = exportControl;
		}

		/// <summary>
		/// Every access pushes the attribute onto the RCW stack. For example, reading Type and then
		/// InitialValue queues the same object twice.
		/// </summary>
		private IRoseAttribute RoseAttribute
		{
			get 
			{
				IRoseAttribute roseAttribute = 
					(IRoseAttribute) RoseElement;

				StackUsingQueue.pushIntoRCWStack(roseAttribute);

				return roseAttribute;
			}
		}

		public virtual IUMLClass ParentClass
		{
			get {return this.createClass(this.RoseAttribute.ParentClass);}
		}

		public virtual String Type
		{ 
			get {return this.RoseAttribute.Type;}
			set {this.RoseAttribute.Type = value;}
		}

		public virtual bool Derived
		{ 
			get {return this.RoseAttribute.Derived;}
			set {this.RoseAttribute.Derived = value;}
		}

		public virtual String InitialValue
		{
			get {return this.RoseAttribute.InitValue;}
			set {this.RoseAttribute.InitValue = value;}
		}

		/// <summary>
		/// Unwraps any IUMLAttribute through PlatformObject, not only a DublinAttribute, and queues
		/// the result on the RCW stack like the RoseAttribute getter does.
		/// </summary>
		internal static IRoseAttribute getNativeObject(IUMLAttribute umlAttribute)
		{
			IRoseAttribute roseAttribute =
			   (IRoseAttribute) umlAttribute.PlatformObject;

			StackUsingQueue.pushIntoRCWStack(roseAttribute);

			return roseAttribute;
		}
	}
}
