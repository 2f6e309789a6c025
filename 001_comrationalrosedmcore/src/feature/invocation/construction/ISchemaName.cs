using ISchemaInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaInteraction;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// A schema offered by name (for example one found in a database); the schema-name iterator
	/// hands it out as a schema interaction.
	/// </summary>
	public interface ISchemaName : ISchemaInteraction
	{
	}
}
