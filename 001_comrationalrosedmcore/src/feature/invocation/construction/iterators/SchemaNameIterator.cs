/*
 * Collects schema name objects from an enumerable source through a consumer that keeps its own
 * list. Each name is then returned as the schema interaction itself, without an adapter. The
 * iterator keeps only the enumerator over the consumer's list. hasMore advances it and next reads
 * it, so the two must alternate.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.iterators
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
	using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
	using com.rational.rose.dm.core.feature.invocation.construction.adapters;
	using System;
	using System.Collections;
	
	public class SchemaNameIterator : ISchemaIterator, IElementIterator
	{
		private IEnumerator m_schemaNameEnumeration = null;


        /// <summary>
        /// This consumer stores the names in its own list instead of in a field of the enclosing
        /// iterator. The iterator reads that list through SchemaName after enumeration ends.
        /// </summary>
        private class SchemaNameConsumer : ISchemaNameConsumer
        {
            public SchemaNameConsumer(SchemaNameIterator enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }
            private void InitBlock(SchemaNameIterator enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
                vSchemaNames = new ArrayList(10);
            }
            public virtual ArrayList SchemaName
            {
                get
                {
                    return vSchemaNames;
                    
                }
                
            }
            public SchemaNameIterator Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            private SchemaNameIterator enclosingInstance;
            private ArrayList vSchemaNames;

            public virtual void consumeSchemaName(ISchemaName schemaName)
            {
                vSchemaNames.Add(schemaName);
            }
        }
		
		public SchemaNameIterator(ISchemaNameEnumerable schemaNameEnumerable)
		{
			SchemaNameIterator.SchemaNameConsumer aSchemaNameConsumer = new SchemaNameIterator.SchemaNameConsumer(this);
			
			// There is no try block, so an exception thrown by the source escapes the constructor
			// instead of giving an empty iterator.
			schemaNameEnumerable.enumerate(aSchemaNameConsumer);
			m_schemaNameEnumeration = aSchemaNameConsumer.SchemaName.GetEnumerator();
		}
		
		public virtual bool hasMore()
		{
			return m_schemaNameEnumeration.MoveNext();
		}
		
		public virtual ISchemaInteraction next()
		{
            try
            {
                // The stored object is returned unchanged. This compiles only because ISchemaName
                // is assignable to ISchemaInteraction.
                ISchemaName schemaNames = (ISchemaName)m_schemaNameEnumeration.Current;
                return schemaNames;
            }
            catch (ArgumentOutOfRangeException e)
            {
                // The exception is printed before null is returned; other exception types
                // propagate.
                Console.WriteLine(((Exception)e).ToString());
                return null;
            }
		}
	}
}
