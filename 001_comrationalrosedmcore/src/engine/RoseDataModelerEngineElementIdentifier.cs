/*
 * Classifies a Rose element into an integer entity-type code and answers or acts on data-model and
 * object-model questions about it. Each method builds a new DMFactory or OMFactory from the
 * caller's persistent-model-store seed and delegates to it, so the class holds no state between
 * calls. getEntityType runs its tests inside a factory action, completing it on success and
 * abandoning it on any exception. RoseDataModelerEngine calls methods with these names and
 * parameters, passing seeds made from the Rose application.
 */
using System;

using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.core.collaboration.model.store.persistent.models.data;
using com.rational.rose.dm.core.collaboration.model.store.persistent.models.objectmodel;
using com.rational.rose.dm.core.feature;
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.engine
{
    /**
     * Class for identifying elements of a Rose Element, answering DataModeler questions about them
     * and instructing the engine on these questions.
     */
    internal class RoseDataModelerEngineElementIdentifier : IElementIdentifier, IElementInstructor
    {
        /// <summary>
        /// The factory is dropped right after this assignment, so any effect comes from the
        /// ShortenNameEngine setter itself.
        /// </summary>
        public void setShortenNameEngine(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            this.createOMFactory(persistentModelStoreSeed).ShortenNameEngine = roseElement;
        }

        /**
         *@see com.rational.rose.dm.core.engine.IElementIdentifier#getEntityType(Object)
         */
        public virtual int getEntityType(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            // ROOT is returned when no test below matches, and also when an exception is thrown
            // before any match.
            int entityType = EntityType_Fields.ROOT;
            IDMFactory dmFactory = createDMFactory(persistentModelStoreSeed);
            IOMFactory omFactory = createOMFactory(persistentModelStoreSeed);
            // The action opened here is closed on every exit: completeAction on normal paths,
            // including the four early returns, and abandonAction in the catch.
            dmFactory.startAction();

            try
            {
                // Tests run in sequence and each match overwrites entityType, so the last matching
                // test wins; an element passing both isRelationshipRole and isRelationship ends as
                // RELATIONSHIP.
                if (dmFactory.isRelationshipRole(roseElement)) entityType = EntityType_Fields.RELATIONSHIP_ROLE;
                if (dmFactory.isRelationship(roseElement))
                {
                    entityType = EntityType_Fields.RELATIONSHIP;
                }
                if (dmFactory.isViewDependency(roseElement))
                    entityType = EntityType_Fields.VIEW_DEPENDENCY;
                if (dmFactory.isTableSpaceDependency(roseElement)) entityType = EntityType_Fields.TABLESPACE_DEPENDENCY;
                if (omFactory.isOmPackage(roseElement)) entityType = EntityType_Fields.OM_PACKAGE;
                // The block runs only for data-model elements; relationship, dependency and OM
                // package codes set above may still be overwritten inside it.
                if (dmFactory.isDataModelElement(roseElement))
                {
                    // The database code is the literal 4 rather than an EntityType_Fields
                    // constant.
                    if (dmFactory.isDatabase(roseElement)) entityType = 4;
                    if (dmFactory.isRootSchema(roseElement)) entityType = EntityType_Fields.ROOT_SCHEMA;
                    if (dmFactory.isRootDomainPackage(roseElement)) entityType = EntityType_Fields.ROOT_DOMAIN_PACKAGE;
                    if (dmFactory.isSchema(roseElement)) entityType = EntityType_Fields.SCHEMA;
                    if (dmFactory.isDomainPackage(roseElement)) entityType = EntityType_Fields.DOMAIN_PACKAGE;
                    if (dmFactory.isTable(roseElement)) entityType = EntityType_Fields.TABLE;
                    if (dmFactory.isTableSpace(roseElement)) entityType = EntityType_Fields.TABLESPACE;
                    if (dmFactory.isDomain(roseElement)) entityType = EntityType_Fields.DOMAIN;
                    // Domain column, domain check constraint, view column and view trigger return
                    // at once, skipping every later test, so the OM attribute, root-database and
                    // column-added-as-attribute checks cannot override them.
                    if (dmFactory.isDomainColumn(roseElement))
                    {
                        entityType = EntityType_Fields.DOMAIN_COLUMN;
                        dmFactory.completeAction();
                        return entityType;
                    }
                    if (dmFactory.isDomainCheckConstraint(roseElement))
                    {
                        entityType = EntityType_Fields.DOMAIN_CHECK_CONSTRAINT;
                        dmFactory.completeAction();
                        return entityType;
                    }
                    if (dmFactory.isViewColumn(roseElement))
                    {
                        entityType = EntityType_Fields.VIEW_COLUMN;
                        dmFactory.completeAction();
                        return entityType;
                    }
                    if (dmFactory.isViewTrigger(roseElement))
                    {
                        entityType = EntityType_Fields.VIEW_TRIGGER;
                        dmFactory.completeAction();
                        return entityType;
                    }
                    if (dmFactory.isColumn(roseElement))
                    {
                        entityType = EntityType_Fields.COLUMN;
                    }
                    // Unique and primary-key constraints both map to PRIMARY_KEY; an element that
                    // passes isColumn and also a later constraint, trigger, view, index, procedure
                    // or parameter test takes that later code.
                    if (dmFactory.isUniqueConstraint(roseElement) || dmFactory.isPKConstraint(roseElement)) entityType = EntityType_Fields.PRIMARY_KEY;
                    if (dmFactory.isFKConstraint(roseElement)) entityType = EntityType_Fields.FOREIGN_KEY;
                    if (dmFactory.isCheckConstraint(roseElement)) entityType = EntityType_Fields.CHECK_CONSTRAINT;

                    if (dmFactory.isTrigger(roseElement))
                        entityType = EntityType_Fields.TRIGGER;

                    if (dmFactory.isView(roseElement))
                        entityType = EntityType_Fields.VIEW;

                    if (dmFactory.isIndex(roseElement))
                        entityType = EntityType_Fields.INDEX;
                    if (dmFactory.isStoredProcedurePackage(roseElement))
                        entityType = EntityType_Fields.STORED_PROCEDURE_PACKAGE;

                    if (dmFactory.isStoredProcedure(roseElement))
                        entityType = EntityType_Fields.STORED_PROCEDURE;

                    if (dmFactory.isParameter(roseElement))
                        entityType = EntityType_Fields.PARAMETER;
                }

                // The else belongs to the inner if: an OM attribute flagged by getAttributeOID
                // becomes OID, any other OM attribute becomes 30, and elements that are not OM
                // attributes keep their current code.
                if (omFactory.isOmAttribute(roseElement))
                    if (omFactory.getAttributeOID(roseElement))
                        entityType = EntityType_Fields.OID;
                    else
                        entityType = 30;

                // Root database and column-added-as-attribute are tested last, so they override
                // every earlier match; an OM attribute that is also a column added as attribute
                // ends as COLUMN.
                if (dmFactory.isRootDatabase(roseElement))
                    entityType = 61440;

                if (dmFactory.isColumnAddedAsAttribute(roseElement))
                    entityType = EntityType_Fields.COLUMN;

                dmFactory.completeAction();
            }
            catch (Exception)
            {
                // The exception is not rethrown; the code reached before it is returned after the
                // action is abandoned.
                dmFactory.abandonAction();
            }
            return entityType;
        }

        /**
         * @see com.rational.rose.dm.core.engine.IElementIdentifier#isDataModelElement(Object)
         */
        public virtual bool isDataModelElement(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            return createDMFactory(persistentModelStoreSeed).isDataModelElement(roseElement);
        }

        /**
         * @see com.rational.rose.dm.core.engine.IElementIdentifier#areRelationshipEndItemsDataModelElements(Object)
         */
        public virtual bool areRelationshipEndItemsDataModelElements(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            return createDMFactory(persistentModelStoreSeed).areRelationshipEndItemsDataModelElements(roseElement);
        }

        public virtual bool areViewDependencyEndItemsDataModelElements(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            return createDMFactory(persistentModelStoreSeed).areViewDependencyEndItemsDataModelElements(roseElement);
        }

        /**
         * @see com.rational.rose.dm.core.engine.IElementInstructor#clearKeyIcon(Object)
         */
        public virtual void clearKeyIcon(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            createDMFactory(persistentModelStoreSeed).clearKeyIcon(roseElement);
        }

        /**
         * @see com.rational.rose.dm.core.engine.IElementInstructor#convertElementToTrigger(Object)
         */
        public virtual void convertElementToTrigger(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            createDMFactory(persistentModelStoreSeed).convertElementToTrigger(roseElement);
        }

        /**
         * @see com.rational.rose.dm.core.engine.IElementInstructor#setAttributeAsOID(Object)
         */
        public virtual void setAttributeAsOID(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            // Marking is done through property setters on a fresh OMFactory, with the element as
            // the assigned value; the factory is dropped after the call.
            createOMFactory(persistentModelStoreSeed).AttributeAsOID = roseElement;
        }
        /**
         * @see com.rational.rose.dm.core.engine.IElementInstructor#setAttributeAsNotOID(Object)
         */
        public virtual void setAttributeAsNotOID(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            createOMFactory(persistentModelStoreSeed).AttributeAsNotOID = roseElement;
        }

        public virtual bool isIdentifyingRelationship(object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            return createDMFactory(persistentModelStoreSeed).isIdentifyingRelationship(roseElement);
        }

        /// <summary>
        /// A new factory is built on every call and never cached, so factories are not shared
        /// between methods or calls.
        /// </summary>
        private IOMFactory createOMFactory(IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            return new OMFactory(persistentModelStoreSeed);
        }

        private IDMFactory createDMFactory(IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            return new DMFactory(persistentModelStoreSeed);
        }
    }
}
