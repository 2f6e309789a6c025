/*
 * Lists a schema's views as view interactions, either all of them or all except those named like a
 * filter view. Each constructor walks the schema once through a view consumer that appends to a
 * shared list, then takes one enumerator over that list. hasMore advances the enumerator and next
 * wraps the current view in a new adapter.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	
	using IElementIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IElementIterator;
	using IViewIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IViewIterator;
	using ISchema = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ISchema;
	using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
	using IViewConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewConsumer;
	using DefaultViewInteraction = com.rational.rose.dm.core.feature.invocation.construction.adapters.ViewInteractionTransitoryAdapter;
	
	public class ViewIterator : IViewIterator, IElementIterator
	{
		/// <summary>
		/// Filled only while a constructor runs, through the consumer callbacks, before
		/// m_viewEnumeration is created over it.
		/// </summary>
		internal System.Collections.ArrayList m_viewVector = null;
		internal System.Collections.IEnumerator m_viewEnumeration = null;
		internal IModelStoreInteractionAdvisor m_advisor = null;
		internal IUserInteractionConnection m_userInteractionConnection = null;
		
		public ViewIterator(ISchema schema, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_viewVector = new System.Collections.ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			// enumerateViews must finish adding views before the enumerator is taken on the next
			// line.
			schema.enumerateViews(new AnonymousClassIViewConsumer(this));
			m_viewEnumeration = m_viewVector.GetEnumerator();
		}
		
		public ViewIterator(ISchema schema, IView filterView, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_viewVector = new System.Collections.ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			schema.enumerateViews(new AnonymousClassIViewConsumer1(filterView, this));
			m_viewEnumeration = m_viewVector.GetEnumerator();
		}
		
		/// <summary>
		/// Each call moves forward one view, so two calls in a row skip a view; call it exactly
		/// once before every next.
		/// </summary>
		public virtual bool hasMore()
		{
			return m_viewEnumeration.MoveNext();
		}
		
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction next()
		{
			try
			{
				// Reads the view the latest hasMore moved onto; each call builds a fresh adapter,
				// so repeated calls yield distinct adapters for the same view.
				IView vi = (IView) m_viewEnumeration.Current;
				DefaultViewInteraction adapter = new DefaultViewInteraction(vi, m_advisor, m_userInteractionConnection, false);
				return adapter;
			}
			catch (System.ArgumentOutOfRangeException)
			{
				return null;
			}
		}
		/// <summary>
		/// Keeps every view the schema hands over, with no filtering.
		/// </summary>
		private class AnonymousClassIViewConsumer : IViewConsumer
		{
			public AnonymousClassIViewConsumer(ViewIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ViewIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private ViewIterator enclosingInstance;
			public ViewIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeView(IView view)
			{
				Enclosing_Instance.m_viewVector.Add(view);
			}
		}
		private class AnonymousClassIViewConsumer1 : IViewConsumer
		{
			private IView filterView;
			public AnonymousClassIViewConsumer1(IView filterView, ViewIterator enclosingInstance)
			{
				InitBlock(filterView, enclosingInstance);
			}
			private void  InitBlock(IView filterView, ViewIterator enclosingInstance)
			{
				this.filterView = filterView;
				this.enclosingInstance = enclosingInstance;
			}
			private ViewIterator enclosingInstance;
			public ViewIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  consumeView(IView view)
			{
				// Both names are lowercased before comparing, so for a filter named Orders the
				// views named orders and ORDERS are both left out.
				if (!view.getName().ToLower().Equals(filterView.getName().ToLower()))
					Enclosing_Instance.m_viewVector.Add(view);
			}
		}
	}
}
