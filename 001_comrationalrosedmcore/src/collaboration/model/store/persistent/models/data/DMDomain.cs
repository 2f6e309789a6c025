/*
 * Presents a UML class as a data-model domain: the domain's column settings live on the class's
 * first attribute, its check constraints are the class's operations that report CheckConstraint,
 * and tag values mark the class as a domain. DomainColumn and getConstraint also consult the
 * factory's removed object, so an attribute or operation just removed from this class can still be
 * reached through them. The parent package wrapper is built lazily and cached in a public field
 * that a constructor may preset.
 */
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;
using com.rational.rose.dm.util;
using System;
using System.Collections.Generic;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models.data
{
    public class DMDomain : DMItem, IDMDomain
    {
        public virtual IDMColumn DomainColumn
        {
            get
            {
                // Live attributes are added first and a removed attribute owned by this domain is
                // appended, so the removed one is returned only when the class has no attributes
                // left; with neither, the result is null.
                List<IDMColumn> domanList = new List<IDMColumn>(10);
                IUMLAttribute[] theAttributes = this.IUMLClass.Attributes;
                for (int i = 0; i < theAttributes.Length; i++)
                    domanList.Add(new DMColumn(theAttributes[i], this.m_factory));
                // The removed object must be an IUMLAttribute, and its owner is matched by
                // comparing the owner's unique id with this domain's identifier; a removed
                // operation is ignored here.
                if (m_factory.hasRemovedObject() && (m_factory.getRemovedObject() is IUMLAttribute) &&
                    m_factory.getRemovedObjectOwner().UniqueId.Equals(UniqueId.Identifier))
                    domanList.Add(new DMColumn(m_factory.getRemovedObject(), m_factory));
                if (domanList.Count > 0)
                {
                    IDMColumn[] domanArray = new IDMColumn[domanList.Count];
                    domanList.CopyTo(domanArray);
                    return domanArray[0];
                }
                return null;
            }
        }

        public virtual IDMConstraint[] CheckConstraints
        {
            get
            {
                List<IDMConstraint> constraintList = new List<IDMConstraint>(10);
                IUMLOperation[] theOperations = this.IUMLClass.Operations;
                IDMConstraint constraint;
                for (int i = 0; i < theOperations.Length; i++)
                {
                    // Every operation is wrapped with this domain as parent and kept only if it
                    // reports itself a check constraint; with no match an empty array is returned,
                    // not null. The factory's removed object is not consulted here.
                    constraint = new DMConstraint(theOperations[i], m_factory, this);
                    if (constraint.CheckConstraint)
                        constraintList.Add(constraint);
                }
                IDMConstraint[] constraintArray = new IDMConstraint[constraintList.Count];
                constraintList.CopyTo(constraintArray);
                return constraintArray;
            }
        }

        public virtual IUMLClass IUMLClass => (IUMLClass)UMLItem;

        public virtual IDMDomainPackage DomainPackage
        {
            get
            {
                // Built once from the class's parent package unless the three-argument constructor
                // already supplied one; later reads return the same object.
                if (m_parentPackage == null)
                    m_parentPackage = new DMDomainPackage(IUMLClass.ParentPackage, m_factory);
                return m_parentPackage;
            }
        }

        public virtual bool Domain
        {
            get
            {
                TagValue tv = new TagValue();
                // True only when tagToBoolean accepts the stored IsDomain tag;
                // DMDomainPackage.Domains uses this to choose which classes to list.
                return tv.tagToBoolean(getTagValue(Tags_Fields.IsDomain));
            }
        }

        /// <summary>
        /// Each accessor from here on re-evaluates DomainColumn, rebuilding the attribute list on
        /// every get or set; when it yields null, these accessors throw NullReferenceException.
        /// </summary>
        public virtual bool Unique
        {
            set => DomainColumn.setUnique(value);
            get => DomainColumn.isUnique();
        }

        public virtual bool Nullable
        {
            set => DomainColumn.setNullable(value);
            get => DomainColumn.isNullable();
        }

        public virtual int Length
        {
            set => DomainColumn.setLength(value);
            get => DomainColumn.getLength();
        }

        public virtual int Scale
        {
            set => DomainColumn.setScale(value);
            get => DomainColumn.getScale();
        }

        public virtual string DefaultValueType
        {
            set => DomainColumn.setDefaultValueType(value);
            get => DomainColumn.getDefaultValueType();
        }

        public virtual string DefaultValue
        {
            set => DomainColumn.setDefaultValue(value);
            get => DomainColumn.getDefaultValue();
        }

        public virtual bool ForBitData
        {
            set => DomainColumn.setForBitData(value);
            get => DomainColumn.getForBitData();
        }

        // store the compnent factory and parent package
        public IUMLFactory m_factory = null;
        /// <summary>
        /// Public cache for DomainPackage; null until first read unless preset by the
        /// three-argument constructor.
        /// </summary>
        public IDMDomainPackage m_parentPackage = null;


        /// <summary>
        /// Constructor
        /// </summary>
        public DMDomain(IUMLItem anIUMLItem, IUMLFactory umlFactory) : base(anIUMLItem) => m_factory = umlFactory;

        /// <summary>
        /// Constructor
        /// </summary>
        public DMDomain(IUMLItem anIUMLItem, IUMLFactory umlFactory, IDMDomainPackage parentPackage)
            : this(anIUMLItem, umlFactory) => m_parentPackage = parentPackage;

        /// <summary>
        /// Add a Column with this domain.
        /// </summary>
        public virtual void addDomainColumn(string columnName)
        {
            // The new attribute only drives the domain properties if it is the class's first
            // attribute; it is tagged as a data-model item and cleared of primary and foreign key
            // roles. DMDomainPackage.addDomain calls this with the domain's own name.
            IDMColumn domainColumn = new DMColumn(IUMLClass.addAttribute(columnName), m_factory, this);
            domainColumn.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
            domainColumn.setAsNeitherPartOfPrimaryKeyOrForeignKey();
        }

        /// <summary>
        /// Add a Constraint with this domain.
        /// </summary>
        public virtual IDMConstraint addConstraint(string constraintName, string ConstraintType)
        {
            IDMConstraint newConstraint = new DMConstraint(IUMLClass.addOperation(constraintName), m_factory, this);
            // The check stereotype is applied whatever ConstraintType is passed; the type itself
            // is recorded only in the ConstraintType tag.
            newConstraint.Stereotype = Constants_Fields.stereotype_Check;
            newConstraint.setTagValue(Tags_Fields.IsConstraint, Constants_Fields.tv_TRUE);
            newConstraint.setTagValue(Tags_Fields.ConstraintType, ConstraintType);
            newConstraint.setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
            return newConstraint;
        }

        /// <summary>
        /// Add a check constraint with this domain.
        /// </summary>
        public virtual IDMConstraint addCheckConstraint(string constraintName)
        {
            // Fixes the type to ConstraintType_Fields.Check; stereotype and tags come from
            // addConstraint.
            IDMConstraint newConstraint = addConstraint(constraintName, ConstraintType_Fields.Check);
            return newConstraint;
        }

        /// <summary>
        /// Get a Constraint from this Domain.
        /// </summary>
        public virtual IDMConstraint getConstraint(string constraintName)
        {
            // When the factory holds a removed operation owned by this domain, that operation is
            // returned whatever constraintName is, wrapped without this domain as parent;
            // otherwise the lookup goes by name on the class.
            if (m_factory.hasRemovedObject() && (m_factory.getRemovedObject() is IUMLOperation) &&
                m_factory.getRemovedObjectOwner().UniqueId.Equals(UniqueId.Identifier))
                return new DMConstraint(m_factory.getRemovedObject(), m_factory);
            return new DMConstraint(IUMLClass.getOperation(constraintName), m_factory, this);
        }

        /// <summary>
        /// Remove a Constraint from this Domain.
        /// </summary>
        public virtual bool removeConstraint(string constraintName) => IUMLClass.removeOperation(constraintName);

        /// <summary>
        /// Set a collection of tag values on a domain.
        /// </summary>
        public virtual void setBaseTagValues()
        {
            // The same marks that DMDomainPackage.addDomain applies, after which Domain reads true
            // and the package's Domains lists this class.
            Stereotype = Constants_Fields.stereotype_Domain;
            setTagValue(Tags_Fields.dmItem, Constants_Fields.tv_TRUE);
            setTagValue(Tags_Fields.IsDomain, Constants_Fields.tv_TRUE);
        }

        /// <summary>
        /// Get whether the domain should be persisted.
        /// </summary>
        public virtual bool isPersistToServer()
        {
            TagValue tmpTagValue = new TagValue();
            // Reads the PersistToServer tag through tagToBoolean.
            return tmpTagValue.tagToBoolean(getTagValue(Tags_Fields.PersistToServer));
        }

        /// <summary>
        /// Set whether the domain should be persisted.
        /// </summary>
        public virtual bool setPersistToServer(bool flag)
        {
            bool toReturn;
            // Writes the true or false tag constant and returns setTagValue's result unchanged.
            if (flag) toReturn = setTagValue(Tags_Fields.PersistToServer, Constants_Fields.tv_TRUE);
            else
                toReturn = setTagValue(Tags_Fields.PersistToServer, Constants_Fields.tv_FALSE);
            return toReturn;
        }
    }
}
