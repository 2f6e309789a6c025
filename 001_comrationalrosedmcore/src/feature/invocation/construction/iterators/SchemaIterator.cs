/*
 * Produces schema adapters from one of two sources: the schemata of a database, collected through
 * a callback consumer, or a list supplied by the caller. A list may come with a view that acts as
 * a filter. Each next wraps the current schema, and when a filter view is set the adapter's
 * filtering constructor receives it. hasMore advances the shared enumerator and must be called
 * once before each next.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using System;
	using System.Collections;
	
	public class SchemaIterator : ISchemaIterator, IElementIterator
	{
		internal ArrayList m_schemaVector = null;
		internal IEnumerator m_schemaEnumeration = null;
		internal IModelStoreInteractionAdvisor m_advisor = null;
		internal IUserInteractionConnection m_userInteractionConnection = null;

        /// <summary>
        /// Set only by the constructor that takes a list and a view. When it is null, next builds
        /// the adapter without a filter.
        /// </summary>
        internal IView m_filterView = null;
		
		/// <summary>
		/// Appends each schema the database reports to the enclosing iterator's list.
		/// </summary>
		private class SchemaConsumer:ISchemaConsumer
		{
			private void  InitBlock(SchemaIterator enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public SchemaIterator Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private SchemaIterator enclosingInstance;
			
			public SchemaConsumer(SchemaIterator enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			virtual public void  consumeSchema(ISchema schema)
			{
				Enclosing_Instance.m_schemaVector.Add(schema);
			}
		}
		
		public SchemaIterator(IDatabase database, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection)
		{
			m_advisor = advisor;
			m_schemaVector = new ArrayList(10);
			m_userInteractionConnection = userInteractionConnection;
			
			SchemaIterator.SchemaConsumer aSchemaConsumer = new SchemaIterator.SchemaConsumer(this);
			// A failure during enumeration is printed, and the schemata collected so far are still
			// iterated.
			try
			{
				database.enumerateSchemata(aSchemaConsumer);
			}
			catch (System.Exception e)
			{
                Console.Out.WriteLine(e.ToString());
			}
			m_schemaEnumeration = m_schemaVector.GetEnumerator();
		}
		
		/// <summary>
		/// Uses the caller's list directly, so the list must not change while it is being iterated.
		/// The advisor and the connection stay null here, and next passes them to every adapter as
		/// null.
		/// </summary>
		public SchemaIterator(ArrayList schemaVector)
		{
			m_schemaVector = schemaVector;
			m_schemaEnumeration = schemaVector.GetEnumerator();
		}
		
		public SchemaIterator(ArrayList schemaVector, IView filterView)
		{
			m_schemaVector = schemaVector;
			m_schemaEnumeration = schemaVector.GetEnumerator();
			m_filterView = filterView;
		}
		
		public virtual bool hasMore()
		{
			return m_schemaEnumeration.MoveNext();
		}
		
		public virtual ISchemaInteraction next()
		{
            try
            {
                ISchema schema = (ISchema)m_schemaEnumeration.Current;
                SchemaInteractionTransitoryAdapter schemaInteractionAdapter;

                // For example, an iterator built from a list and a view passes that view to the
                // adapter for every schema.
                if (m_filterView == null)
                    schemaInteractionAdapter = new SchemaInteractionTransitoryAdapter(schema, m_advisor, m_userInteractionConnection);
                else
                    schemaInteractionAdapter = new SchemaInteractionTransitoryAdapter(schema, m_filterView, m_advisor, m_userInteractionConnection);
                return schemaInteractionAdapter;
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
		}
	}
}
