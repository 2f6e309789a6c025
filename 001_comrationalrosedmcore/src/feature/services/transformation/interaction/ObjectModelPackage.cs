using System;

using com.rational.rose.dm.core.feature.invocation.construction;
namespace com.rational.rose.dm.core.feature.services.transformation.interaction
{

    /// <summary> Class which implements the {@link IObjectModelPackage} interface.
    /// It represents a Object Model Package .
    /// </summary>
    public class ObjectModelPackage : IObjectModelPackage
    {
        public virtual System.String Name
        {
            get
            {
                return m_packageName;
            }

            set
            {
                this.m_packageName = value;
            }

        }
        private System.String m_packageName = null;
        /// <summary> Constructor.</summary>
        public ObjectModelPackage()
        {
            // Starts with an empty name rather than null.
            m_packageName = (new System.Text.StringBuilder()).ToString();
        }

        /// <summary> Constructor.</summary>
        /// <param name="name">     The name of Package.</param>
        public ObjectModelPackage(System.String name)
        {
            // The name is stored as given; null is not rejected here.
            m_packageName = name;
        }
    }
}
