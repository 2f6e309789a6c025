using ISchemaInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaInteraction;

namespace com.rational.rose.dm.core.user.schema
{
	/// <summary>
	/// Tells that the schema's database was changed on its General page.
	/// </summary>
	public class SchemaChangeEvent : System.EventArgs
	{
		private ISchemaInteraction m_schema;
		
		public virtual ISchemaInteraction Schema
		{
			get
			{
				return m_schema;
			}
		}
		
		public SchemaChangeEvent(ISchemaInteraction schema)
		{
			m_schema = schema;
		}
	}
}
