using System;

namespace com.rational.rose.dm.core.feature.services.transformation
{

    /// <summary> This class implements the {@link IDataModelElement} interface.  It is a class to store needed
    /// information for a 'Data Model Element' in the transformation and synchronization.</summary>
    public class DataModelElement : IDataModelElement
    {
        public virtual int ElementType
        {

            get
            {
                return m_elementType;
            }

        }
        public virtual System.String ParentUid
        {

            get
            {
                return m_parentUid;
            }

        }
        private int m_elementType;
        private System.String m_parentUid = null;

        /// <summary> Constructor.</summary>
        /// <param name="elementType">  The Data Model Element type.</param>
        /// <param name="parentUid">    The parent Unique Identifier.</param>
        internal DataModelElement(int elementType, System.String parentUid)
        {
            // The type code is stored as given; the visitor uses 1 for tables, 2 for columns and 4
            // for relationships.
            m_elementType = elementType;
            // An empty parent id is used for elements without a parent table.
            m_parentUid = parentUid;
        }

    }
}
