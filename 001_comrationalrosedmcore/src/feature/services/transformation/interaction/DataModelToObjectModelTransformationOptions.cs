/*
 * Holds the user's choices for turning a data model into an object model: whether primary keys are
 * included, the prefix put before generated class names, and whether extra elements in the
 * destination are deleted. The constructor starts with primary keys excluded and the prefix "OM_",
 * and the delete flag keeps the bool default of false.
 */
using System;

namespace com.rational.rose.dm.core.feature.services.transformation.interaction
{

    /// <summary> This class implements the {@link IDataModelToObjectModelTransformationOptions}
    /// interface. It represents the User Options when a Data Model is being transformed
    /// into an Object Model.
    /// </summary>
    public class DataModelToObjectModelTransformationOptions : IDataModelToObjectModelTransformationOptions
    {
        public virtual bool PrimaryKeysIncluded
        {
            get
            {
                return m_primaryKeysInclude;
            }

            set
            {
                m_primaryKeysInclude = value;
            }

        }
        public virtual System.String ClassNamePrefix
        {
            get
            {
                return m_classNamePrefix;
            }

            set
            {
                m_classNamePrefix = value;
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

        /// <summary>
        /// Default class name prefix; the data-model-to-object-model GUI interactor joins it with
        /// the source schema name to name its default destination package, so a schema "SALES"
        /// gives the package "OM_SALES".
        /// </summary>
        private const System.String OM_PREFIX = "OM_";

        private bool m_primaryKeysInclude;
        private System.String m_classNamePrefix;
        private bool m_deleteExtraElementsInDest;

        /// <summary> Constructor.</summary>
        internal DataModelToObjectModelTransformationOptions()
        {
            m_primaryKeysInclude = false;
            m_classNamePrefix = OM_PREFIX;
        }
    }
}
