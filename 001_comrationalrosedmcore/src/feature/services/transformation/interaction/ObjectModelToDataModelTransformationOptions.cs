/*
 * Holds the user's choices for turning an object model into a data model: whether primary keys are
 * clustered, whether foreign keys get indexes, the generalization and roll-up rules, the table
 * name prefix and whether extra destination elements are deleted. The constructor leaves the
 * prefix null; the object-model-to-data-model GUI interactor fills it from the target database's
 * prefix.
 */
using System;

namespace com.rational.rose.dm.core.feature.services.transformation.interaction
{

    /// <summary> This class implements the {@link IObjectModelToDataModelTransformationOptions}
    /// interface. It represents the User Options when an Object Model is being transformed
    /// into a Data Model.
    /// </summary>
    public class ObjectModelToDataModelTransformationOptions : IObjectModelToDataModelTransformationOptions
    {
        /// <summary>
        /// Read-only here, and this class only ever sets it to false.
        /// </summary>
        public virtual bool ClusteredPrimaryKeys
        {
            get
            {
                return m_createClusteredPrimaryKeys;
            }

        }
        /// <summary>
        /// Defaults to true, so foreign key indexes are created unless the user turns them off.
        /// </summary>
        public virtual bool CreateForeignKeyIndexes
        {
            get
            {
                return m_createForeignKeyIndexes;
            }

            set
            {
                m_createForeignKeyIndexes = value;
            }

        }
        public virtual int RollUpRule
        {
            get
            {
                return m_rollUpRule;
            }

            set
            {
                m_rollUpRule = value;
            }

        }
        public virtual int GeneralizationTransformationRule
        {
            get
            {
                return m_generalizationTransformationRule;
            }

            set
            {
                m_generalizationTransformationRule = value;
            }

        }
        public virtual System.String TableNamePrefix
        {
            get
            {
                return m_tableNamePrefix;
            }

            set
            {
                m_tableNamePrefix = value;
            }

        }
        public virtual bool DeleteExtraElementsInDest
        {
            get
            {
                return m_deleteExtraElementsInDest;
            }

            set
            {
                m_deleteExtraElementsInDest = value;
            }

        }

        private bool m_createClusteredPrimaryKeys;
        private bool m_createForeignKeyIndexes;
        private int m_generalizationTransformationRule;
        private int m_rollUpRule;
        /// <summary>
        /// Stays null until it is set; the GUI interactor assigns it right after constructing the
        /// options.
        /// </summary>
        private System.String m_tableNamePrefix;
        private bool m_deleteExtraElementsInDest;

        /// <summary> Constructor.</summary>
        internal ObjectModelToDataModelTransformationOptions()
        {
            m_createClusteredPrimaryKeys = false;
            m_createForeignKeyIndexes = true;
            // The generalization rule starts at 1; the GUI interactor reads and writes it as a
            // plain int.
            m_generalizationTransformationRule = 1;
            // The roll-up rule starts as the mediator's TYPE_COLUMN constant, and the delete flag
            // keeps the bool default of false.
            m_rollUpRule = ObjectModelToDataModelTransformationMediator.rollUpType_Fields.TYPE_COLUMN;
        }
    }
}
