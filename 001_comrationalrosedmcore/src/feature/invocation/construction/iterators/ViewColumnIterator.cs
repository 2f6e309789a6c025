/*
 * Wraps the columns of a view, or of a list supplied by the caller, in view column transitory
 * adapters one at a time. hasMore advances the enumerator and next reads it, so one hasMore call
 * precedes each next.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using System;
	using System.Collections;

    public class ViewColumnIterator : IViewColumnIterator, IElementIterator
    {
        internal ArrayList m_viewColumnVector = null;
        internal IEnumerator m_viewColumnEnumeration = null;
        internal IModelStoreInteractionAdvisor m_advisor = null;
        internal IUserInteractionConnection m_userInteractionConnection = null;


        public ViewColumnIterator(IView view, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
        {
            m_advisor = advisor;
            m_viewColumnVector = new ArrayList(10);
            m_userInteractionConnection = userInteractionConnection;

            // The view's column array is copied into the list in array order. An empty array gives
            // an iterator whose first hasMore returns false.
            IViewColumn[] viewColumns = view.ViewColumns;
            for (int i = 0; i < viewColumns.Length; i++)
                m_viewColumnVector.Add(viewColumns[i]);

            m_viewColumnEnumeration = m_viewColumnVector.GetEnumerator();
        }

        /// <summary>
        /// Uses the caller's list directly. The advisor and connection stay null and are passed to
        /// every adapter as null.
        /// </summary>
        public ViewColumnIterator(ArrayList viewColumnVector)
        {
            m_viewColumnVector = viewColumnVector;
            m_viewColumnEnumeration = viewColumnVector.GetEnumerator();
        }

        public virtual bool hasMore()
        {
            return m_viewColumnEnumeration.MoveNext();
        }

        public virtual IViewColumnInteraction next()
        {
            try
            {
                IViewColumn viewColumn = (IViewColumn)m_viewColumnEnumeration.Current;
                // A new adapter is created on every call.
                ViewColumnInteractionTransitoryAdapter viewColumnInteractionAdapter = new ViewColumnInteractionTransitoryAdapter(viewColumn, m_advisor, m_userInteractionConnection);
                return viewColumnInteractionAdapter;
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }
    }
}
