using System.Collections;
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.services.transformation.interaction
{
    /// <summary> This class implements the {@link IObjectModelPackageEnumerable} interface.
    /// It contains the collection of available packages.
    /// </summary>
    public class ObjectModelPackageEnumerable : IObjectModelPackageEnumerable
    {
        /// <summary> Constructor.
        /// Creates a new instance.
        /// </summary>
        /// <param name="objectModelPackages">  The collection of available packages.</param>
        public ObjectModelPackageEnumerable(System.Collections.ArrayList objectModelPackages)
        {
            // The list is kept by reference, so later changes to it show up in enumerate.
            m_objectModelPackageVector = objectModelPackages;
        }
        private System.Collections.ArrayList m_objectModelPackageVector = null;
        public virtual void enumerate(IObjectModelPackageConsumer consumer)
        {
            System.Collections.IEnumerator mops = m_objectModelPackageVector.GetEnumerator();
            while (mops.MoveNext())
                consumer.consumeObjectModelPackage((ObjectModelPackage)mops.Current);
        }
    }
}
