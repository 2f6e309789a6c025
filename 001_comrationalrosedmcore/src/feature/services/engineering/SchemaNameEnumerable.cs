/*
 * Copies the items of a SchemaNameHashMap into a list once, then hands them to a consumer on each
 * enumerate call; later changes to the map are not seen.
 */
namespace com.rational.rose.dm.core.feature.services.engineering
{
	using System.Collections;
	using ISchemaName = com.rational.rose.dm.core.feature.invocation.construction.ISchemaName;
	using ISchemaNameConsumer = com.rational.rose.dm.core.feature.invocation.construction.ISchemaNameConsumer;
	using ISchemaNameEnumerable = com.rational.rose.dm.core.feature.invocation.construction.ISchemaNameEnumerable;
	
	public class SchemaNameEnumerable:ISchemaNameEnumerable
	{
		private void  InitBlock()
		{
			vSchemaNames = new ArrayList(10);
		}
		
		public SchemaNameEnumerable(SchemaNameHashMap schemaNames)
		{
			InitBlock();
			// An item that is not an ISchemaName is still accepted here, and only fails later in
			// enumerate with an InvalidCastException.
			System.Collections.IEnumerator it = schemaNames.elements();
			while (it.MoveNext())
				vSchemaNames.Add(it.Current);
		}
		
		public virtual void  enumerate(ISchemaNameConsumer schemaNameConsumer)
		{
			System.Collections.IEnumerator iter = vSchemaNames.GetEnumerator();
			while (iter.MoveNext())
				schemaNameConsumer.consumeSchemaName((ISchemaName) iter.Current);
		}
		private System.Collections.ArrayList vSchemaNames;
	}
}
