namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// A schema found in a database, as the engineering wizards list it for the user to pick.
	/// </summary>
	public interface ISchemaName : com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaInteraction
	{
	}
}
