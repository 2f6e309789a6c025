/*
 * Walks a caller-supplied list of object-model packages and returns each one wrapped in a new
 * package interaction adapter.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
    public class ObjectModelPackageIterator : com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IOMPackageIterator, com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator
    {
        private System.Collections.ArrayList m_packageVector = null;
        private System.Collections.IEnumerator m_packageEnumeration = null;

        public ObjectModelPackageIterator(System.Collections.ArrayList packageVector)
        {
            // The enumerator runs over the caller's list, so the caller must not modify that list
            // during iteration, or MoveNext throws InvalidOperationException.
            m_packageEnumeration = packageVector.GetEnumerator();
        }

        public virtual bool hasMore()
        {
            // Advances on each call, so call it once before each next.
            return (m_packageEnumeration.MoveNext());
        }

        public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IOMPackageInteraction next()
        {
            // Each element must be an ObjectModelPackage; anything else throws
            // InvalidCastException.
            com.rational.rose.dm.core.feature.services.transformation.interaction.ObjectModelPackage nextPackage = (com.rational.rose.dm.core.feature.services.transformation.interaction.ObjectModelPackage)m_packageEnumeration.Current;
            com.rational.rose.dm.core.feature.invocation.construction.adapters.ObjectModelPackageInteractionAdapter interactionOMP = new 
                com.rational.rose.dm.core.feature.invocation.construction.adapters.ObjectModelPackageInteractionAdapter(nextPackage);
            return interactionOMP;
        }

    }
}
