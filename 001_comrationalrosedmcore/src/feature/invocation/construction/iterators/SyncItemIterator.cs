/*
 * Wraps each sync item of a caller-supplied list in an interaction adapter as it is read. hasMore
 * advances and next reads.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.model.core.@extension.compare;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using System.Collections;
	
	public class SyncItemIterator : ISyncItemIterator, IElementIterator
	{
		private IEnumerator m_syncItemEnumeration = null;
		
		public SyncItemIterator(ArrayList syncItemVector)
		{
			// The caller's list is enumerated directly and not copied, so it must not change while
			// iterating.
			m_syncItemEnumeration = syncItemVector.GetEnumerator();
		}
		
		public virtual bool hasMore()
		{
			return m_syncItemEnumeration.MoveNext();
		}

		public virtual ISyncItemInteraction next()
		{
			// There is no exception handling here. Reading before the first hasMore, or after
			// hasMore has returned false, lets the list enumerator's InvalidOperationException
			// escape.
			SyncItemInteractionAdapter syncItemInteractionAdapter = new SyncItemInteractionAdapter((ISyncItem) m_syncItemEnumeration.Current);
			return syncItemInteractionAdapter;
		}
	}
}
