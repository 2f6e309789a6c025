using System;
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.services.transformation.interaction
{

    /// <summary> This class implements the {@link DataModelSchema} interface, and represents a Schema object. </summary>
    public class DataModelSchema : IDataModelSchema
    {
        public virtual string Name
        {
            get
            {
                return m_schemaName;
            }

            set
            {
                this.m_schemaName = value;
            }

        }
        private System.String m_schemaName = null;

        /// <summary> Constructor.</summary>
        public DataModelSchema()
        {
            // Starts with an empty name rather than null, so callers can read Name.Length without
            // a null check.
            m_schemaName = (new System.Text.StringBuilder()).ToString();
        }

        /// <summary> Constructor.</summary>
        /// <param name="name">     The name of schema object. </param>
        public DataModelSchema(System.String name)
        {
            // The name is stored as given; null is not rejected here.
            m_schemaName = name;
        }
    }
}
