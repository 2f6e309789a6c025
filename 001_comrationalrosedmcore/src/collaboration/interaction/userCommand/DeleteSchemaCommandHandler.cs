/// <summary>
/// Command handler for the {@link UserCommandService#DELETE_SCHEMA_COMMAND}
/// command.
/// </summary>
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Binds the shared delete handling to schema elements.
	/// </summary>
	internal class DeleteSchemaCommandHandler : AbstractDeleteCommandHandler
	{
		public DeleteSchemaCommandHandler()
			: base(DataModeler.SCHEMA_ELEMENT) 
		{
		}
	}
}
